/*
 * Passes audit-data records (AuditDataAuditData) through to AuditDataBaseApi in the same pattern
 * as AuditBL. The lookups and the update catch every exception and hand back their starting value.
 * The delete and create methods let exceptions propagate.
 */
using Selronex.Toolkit.Addins.Audit.DataObjects;
using Selronex.Toolkit.Addins.Audit.DbHelper;
using System;
using System.Collections.Generic;


namespace Selronex.Toolkit.Addins.Audit.Business
{
    public static class AuditDataBL
    {
        /// <summary>
        /// If GetAuditdataByAuditId throws, the caller receives an empty list rather than an error.
        /// </summary>
        public static List<AuditDataAuditData> GetAuditDatabyAuditID(Guid auditId)
        {
            List<AuditDataAuditData> auditDatas = new List<AuditDataAuditData>();

            try
            {
                auditDatas = AuditDataBaseApi.GetAuditdataByAuditId(auditId);
            }
            catch
            {
            }

            return auditDatas;
        }

        public static AuditDataAuditData GetAuditDataByID(Guid id)
        {
            AuditDataAuditData auditDatas = new AuditDataAuditData();
            try
            {
                auditDatas = AuditDataBaseApi.GetAuditDataById(id);
            }
            catch 
            {
            }
            return auditDatas;
        }

        public static bool DeleteAuditDataByID(Guid id)
        {
            return AuditDataBaseApi.DeleteAuditDataById(id);
        }

        /// <summary>
        /// The eight arguments go into the AuditDataAuditData constructor in the same order. The
        /// Guid returned by CreateAuditData is passed back unchanged.
        /// </summary>
        public static Guid CreateAuditData(Guid auditId, string name, string variant, int generation, int deviceBaseId, string configurationId, string dataDescription, string data)
        {
            AuditDataAuditData auditData = new AuditDataAuditData(auditId, name, variant, generation, deviceBaseId, configurationId, dataDescription, data);
            return AuditDataBaseApi.CreateAuditData(auditData);
        }


        /// <summary>
        /// Takes an AuditDataAudit and calls UpdateAuditById, exactly as AuditBL.UpdateAudit does.
        /// The result is Guid.Empty when that call throws.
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
