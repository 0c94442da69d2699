using System;
using System.Collections.Generic;
using Selronex.Toolkit.Addins.Feuu.DBHelper;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    /// <summary>
    /// Static wrapper for executive embedded software releases. All members except the timestamped
    /// insert turn failures into empty or default results.
    /// </summary>
    public class ExecutiveEmbeddedSoftwareBL
    {
        /// <summary>
        /// This function return default Executive Embedded Software
        /// </summary>
        /// <param name="DNumberID"></param>
        /// <returns></returns>
        public static ExecutiveEmbeddedSoftware GetDefaultExecutiveEmbeddedSoftwareByDNumberID(Guid DNumberID)
        {
            ExecutiveEmbeddedSoftware oExecutiveEmbeddedSoftware = new ExecutiveEmbeddedSoftware();
            try
            {
                // If the lookup throws, a newly constructed object is returned, so callers cannot
                // tell "no default" from a read error by a null check.
                oExecutiveEmbeddedSoftware = DatabaseAPI.GetDefaultExecutiveEmbeddedSoftwareByDNumberID(DNumberID);
            }
            catch
            {
            }
            return oExecutiveEmbeddedSoftware;

        }

        /// <summary>
        /// This function return list of executive Embedded SoftWare
        /// </summary>
        /// <returns></returns>
        public static List<ExecutiveEmbeddedSoftware> GetExecutiveEmbeddedSoftwareList()
        {
            List<ExecutiveEmbeddedSoftware> oExecutiveEmbeddedSoftwareList = new List<ExecutiveEmbeddedSoftware>();
            try
            {
                // A failed read gives an empty list.
                oExecutiveEmbeddedSoftwareList = DatabaseAPI.GetExecutiveEmbeddedSoftwareList();
            }
            catch
            {
            }
            return oExecutiveEmbeddedSoftwareList;

        }

        /// <summary>
        /// This function return list of executive Embedded SoftWare
        /// </summary>
        /// <param name="DNumberID"></param>
        /// <returns></returns>
        public static List<ExecutiveEmbeddedSoftware> GetExecutiveEmbeddedSoftwareListByDNumberID(Guid DNumberID)
        {
            List<ExecutiveEmbeddedSoftware> oExecutiveEmbeddedSoftwareList = new List<ExecutiveEmbeddedSoftware>();
            try
            {
                // A failed read or an unknown DNumberID both give an empty list.
                oExecutiveEmbeddedSoftwareList = DatabaseAPI.GetExecutiveEmbeddedSoftwareListByDNumberID(DNumberID);
            }
            catch
            {
            }
            return oExecutiveEmbeddedSoftwareList;

        }

        /// <summary>
        /// This function return Executive Embedded SoftWare based on Executive Embedded SoftWareID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static ExecutiveEmbeddedSoftware GetExecutiveEmbeddedSoftwareByID(Guid ID)
        {
            ExecutiveEmbeddedSoftware oExecutiveEmbeddedSoftware = new ExecutiveEmbeddedSoftware();
            try
            {
                // If the lookup throws, a newly constructed object is returned instead of null.
                oExecutiveEmbeddedSoftware = DatabaseAPI.GetExecutiveEmbeddedSoftwareByID(ID);
            }
            catch
            {
            }
            return oExecutiveEmbeddedSoftware;
        }

        /// <summary>
        /// Delete a particular Executive Embedded SoftWare.
        /// </summary>
        /// <param name="ID">GUID of Executive Embedded SoftWare to be deleted</param>
        /// <returns>Boolean.True: Executive Embedded SoftWare deleted successfully, False: problem in delete.</returns>
        public static bool DeleteExecutiveEmbeddedSoftwareByID(Guid ID)
        {
            bool result = false;
            try
            {
                // A thrown exception and a refused delete both return false.
                result = DatabaseAPI.DeleteExecutiveEmbeddedSoftwareByID(ID);
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Create an entry in Table for a Executive Embedded SoftWare.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Description"></param>
        /// <param name="ExecDNumber"></param>
        /// <param name="ExecFileID"></param>
        /// <param name="GeneratedBy"></param>
        /// <param name="GeneratedOn"></param>
        /// <param name="ReleaseVersion"></param>
        /// <param name="CurrentReleaseVersion"></param>
        /// <returns>ID of newly created entry</returns>
        public static Guid CreateExecutiveEmbeddedSoftware(
                                                string Name,
                                                string Description,
                                                Guid ExecDNumber,
                                                Guid ExecFileID,                                                
                                                string GeneratedBy,
                                                string GeneratedOn,
                                                bool ReleaseVersion,
                                                bool CurrentReleaseVersion)
        {
            Guid result = Guid.Empty;
            try
            {
                // The arguments are passed to the constructor in the same order as the parameters.
                // Reordering either list silently swaps same-typed values such as ExecDNumber and
                // ExecFileID. Guid.Empty means the create failed.
                result = DatabaseAPI.CreateExecutiveEmbeddedSoftware(new ExecutiveEmbeddedSoftware(Name,
                                                                                 Description,
                                                                                 ExecDNumber,
                                                                                 ExecFileID,                                                                  
                                                                                 GeneratedBy,
                                                                                 GeneratedOn,
                                                                                 ReleaseVersion,
                                                                                 CurrentReleaseVersion));

            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Update Executive Embedded SoftWare item
        /// </summary>
        /// <param name="UpdateExecutiveEmbeddedSoftware">Object containing data to Update Executive Embedded Software</param>
        public static Guid UpdateExecutiveEmbeddedSoftwareByID(ExecutiveEmbeddedSoftware UpdateExecutiveEmbeddedSoftware)
        {
            Guid ID = Guid.Empty;
            try
            {
                // Guid.Empty in the return value marks a failed update.
                ID = DatabaseAPI.UpdateExecutiveEmbeddedSoftwareByID(UpdateExecutiveEmbeddedSoftware);
            }
            catch
            { ID = Guid.Empty; }
            return ID;
        }

        /// <summary>
        /// Insert Executive Embedded Software with Create TimeStamp = Update TimeStamp
        /// </summary>
        /// <param name="UpdateExecutiveEmbeddedSoftware"></param>
        /// <returns></returns>
        public static Guid InsertExecutiveEmbeddedSoftwareWithTimeStampSet(ExecutiveEmbeddedSoftware UpdateExecutiveEmbeddedSoftware)
        {
            Guid ID = Guid.Empty;
            try
            {
                // The exception reaches the caller. "throw e" resets its stack trace.
                ID = DatabaseAPI.InsertExecutiveEmbeddedSoftwareWithTimeStampSet(UpdateExecutiveEmbeddedSoftware);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ID;

        }

    }
}
