/*
 * Wraps the audit-record calls of AuditDataBaseApi in static methods for listing, looking up,
 * creating, updating and deleting audits. The lookup and update methods start from a fallback
 * value: an empty list, a new AuditDataAudit or Guid.Empty. They then call the database API and
 * discard any exception, so the caller gets that fallback instead of an error. DeleteAuditByID and
 * CreateAudit have no such guard, so their exceptions reach the caller. Nothing is kept between
 * calls.
 */
using Selronex.Toolkit.Addins.Audit.DataObjects;
using Selronex.Toolkit.Addins.Audit.DbHelper;
using System;
using System.Collections.Generic;


namespace Selronex.Toolkit.Addins.Audit.Business
{
    public static class AuditBL
    {
        public static List<AuditDataAudit> GetAudits()
        {
            List<AuditDataAudit> auditDatas = new List<AuditDataAudit>();

            try
            {
                auditDatas = AuditDataBaseApi.GetAudits();
            }
            catch 
            {
            }

            return auditDatas;
        }

        public static AuditDataAudit GetAuditByID(Guid id)
        {
            AuditDataAudit auditDatas = new AuditDataAudit();
            try
            {
                auditDatas = AuditDataBaseApi.GetAuditById(id);
            }
            catch
            {
            }
            return auditDatas;
        }


        public static List<AuditDataAudit> GetAuditBySerialID(Guid serialId)
        {

            List<AuditDataAudit> auditDatas = new List<AuditDataAudit>();

            try
            {
                auditDatas = AuditDataBaseApi.GetAuditBySerialId(serialId);
            }
            catch
            {
            }

            return auditDatas;
        }

        /// <summary>
        /// The serialId argument is passed on as the system ID, together with the date. One audit
        /// comes back, or a blank AuditDataAudit if the call throws.
        /// </summary>
        public static AuditDataAudit GetAuditBySystemIDandDate(Guid serialId, DateTime date)
        {

            AuditDataAudit auditDatas = new AuditDataAudit();

            try
            {
                auditDatas = AuditDataBaseApi.GetAuditBySystemIDandDate(serialId, date);
            }
            catch 
            {
            }

            return auditDatas;
        }

        public static bool DeleteAuditByID(Guid id)
        {
            return AuditDataBaseApi.DeleteAuditById(id);
        }


        /// <summary>
        /// Builds a new AuditDataAudit from the four values and returns whatever Guid CreateAudit
        /// gives back.
        /// </summary>
        public static Guid CreateAudit(Guid systemId, DateTime auditDate, string comment, string description)
        {
            AuditDataAudit audit = new AuditDataAudit(systemId, auditDate, comment, description);
            return AuditDataBaseApi.CreateAudit(audit);
        }

        /// <summary>
        /// Returns the ID from UpdateAuditById, or Guid.Empty if the call throws. Callers can
        /// compare against Guid.Empty to detect that case.
        /// </summary>
        public static Guid UpdateAudit(AuditDataAudit updatedAudit)
        {
            Guid auditID = Guid.Empty;

            try
            {
                auditID = AuditDataBaseApi.UpdateAuditById(updatedAudit);
            }
            catch 
            {
            }
            return auditID;
        }
    }
}
