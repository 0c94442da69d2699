/*
 * Forwards system-record operations to AuditDataBaseApi. GetSystems, GetSystemBySerialNumber,
 * GetSystemByID and UpdateSystem catch any exception and return their starting value: an empty
 * list, a blank AuditDataSystem or Guid.Empty. DeleteSystemByID, CreateSystem and UpdateSystemByID
 * let exceptions through to the caller.
 */
using Selronex.Toolkit.Addins.Audit.DataObjects;
using Selronex.Toolkit.Addins.Audit.DbHelper;
using System;
using System.Collections.Generic;


namespace Selronex.Toolkit.Addins.Audit.Business
{
    public static class AuditSystemBl
    {

        public static List<AuditDataSystem> GetSystems()
        {
            List<AuditDataSystem> auditSystem = new List<AuditDataSystem>();
            try
            {
                auditSystem = AuditDataBaseApi.GetSystems();
            }
            catch 
            {
            }

            return auditSystem;
        }

        public static AuditDataSystem GetSystemBySerialNumber(string serialNumber)
        {
            AuditDataSystem auditSystems = new AuditDataSystem();

            try
            {
                auditSystems = AuditDataBaseApi.GetSystemBySerialNumber(serialNumber);
            }
            catch 
            {
            }

            return auditSystems;
        }

        public static AuditDataSystem GetSystemByID(Guid id)
        {
            AuditDataSystem systemData = new AuditDataSystem();
            try
            {
                systemData = AuditDataBaseApi.GetSystemById(id);
            }
            catch 
            {
            }
            return systemData;
        }

        public static bool DeleteSystemByID(Guid id)
        {
            return AuditDataBaseApi.DeleteSystemById(id);
        }


        /// <summary>
        /// A system is created from its serial string alone. The Guid returned by the API is passed
        /// back unchanged.
        /// </summary>
        public static Guid CreateSystem(string systemSerial)
        {
            AuditDataSystem sys = new AuditDataSystem(systemSerial);
            return AuditDataBaseApi.CreateSystem(sys);
        }


        /// <summary>
        /// Makes the same API call as UpdateSystemByID. Use this method to get Guid.Empty on
        /// failure, or UpdateSystemByID to receive the exception instead.
        /// </summary>
        public static Guid UpdateSystem(AuditDataSystem updatedSystem)
        {
            Guid sysID = Guid.Empty;

            try
            {
                sysID = AuditDataBaseApi.UpdateSystemById(updatedSystem);
            }
            catch 
            {
            }
            return sysID;
        }

        /// <summary>
        /// The repository's Update calls this version, so database errors from an update surface
        /// there rather than being discarded.
        /// </summary>
        public static Guid UpdateSystemByID(AuditDataSystem updatedSystem)
        {
            return AuditDataBaseApi.UpdateSystemById(updatedSystem);
        }
    }
}
