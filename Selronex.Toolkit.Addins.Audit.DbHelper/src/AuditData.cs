/*
 * Stored data row belonging to one audit through AuditId, with naming, device and configuration
 * fields plus a Data string, copied field-for-field to and from AuditDataAuditData.
 */
using System;

namespace Selronex.Toolkit.Addins.Audit.DbHelper
{
    public class AuditData
    {
        public Guid Id { get; set; }
        public Guid AuditId { get; set; }
        public string Name { get; set; }
        public string Variant { get; set; }
        public int Generation { get; set; }
        public int DeviceBaseId { get; set; }
        public string ConfigurationId { get; set; }
        public string DataDescription { get; set; }
        public string Data { get; set; }
    }
}
