/*
 * Stored audit row, tied to a system through SystemId, with its date and free-text notes.
 */
using System;

namespace Selronex.Toolkit.Addins.Audit.DbHelper
{
    public class Audit
    {
        public Guid Id { get; set; }
        public Guid SystemId { get; set; }
        public DateTime AuditDate { get; set; }
        public string Comment { get; set; }
        public string Description { get; set; }
    }
}
