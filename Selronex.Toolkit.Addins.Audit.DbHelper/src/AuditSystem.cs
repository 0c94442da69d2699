/*
 * Stored system row: a Guid key plus its serial number text.
 */
using System;

namespace Selronex.Toolkit.Addins.Audit.DbHelper
{
    public class AuditSystem
    {
        public Guid Id { get; set; }
        public string SerialNumber { get; set; }
    }
}
