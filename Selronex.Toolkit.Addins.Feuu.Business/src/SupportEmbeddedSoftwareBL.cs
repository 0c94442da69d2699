/*
 * Passes support embedded-software records between callers and DBHelper.DatabaseAPI through
 * stateless static methods. All methods but the timestamped insert catch data-layer exceptions and
 * return a fallback value instead: an empty list, a default object, false or Guid.Empty. The
 * insert rethrows, so only it can raise an error to its caller.
 */
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    public class SupportEmbeddedSoftwareBL
    {
        public static List<SupportEmbeddedSoftware> GetSupportEmbeddedSoftwareList()
        {
            // If the query throws, this empty list is what the caller receives.
            List<SupportEmbeddedSoftware> tblSupportEmbeddedSoftware = new List<SupportEmbeddedSoftware>();

            try
            {
                tblSupportEmbeddedSoftware = DBHelper.DatabaseAPI.GetSupportEmbeddedSoftwareList();
            }
            catch
            {

            }

            return tblSupportEmbeddedSoftware;
        }
        
        /// <summary>
        /// The DNumberID filter is applied by the data layer. A thrown exception leaves the empty
        /// list as the result.
        /// </summary>
        public static List<SupportEmbeddedSoftware> GetSupportEmbeddedSoftwareByDNumberID(Guid DNumberID)
        {
            List<SupportEmbeddedSoftware> tblSupportEmbeddedSoftware = new List<SupportEmbeddedSoftware>();

            try
            {
                tblSupportEmbeddedSoftware = DBHelper.DatabaseAPI.GetSupportEmbeddedSoftwareByDNumberID(DNumberID);
            }
            catch
            {

            }

            return tblSupportEmbeddedSoftware;
        }

        public static SupportEmbeddedSoftware GetSupportEmbeddedSoftwareByID(Guid ID)
        {
            // Returned as-is when the lookup throws, so a failed lookup yields a default object
            // rather than null.
            SupportEmbeddedSoftware tblSupportEmbeddedSoftware = new SupportEmbeddedSoftware();

            try
            {
                tblSupportEmbeddedSoftware = DBHelper.DatabaseAPI.GetSupportEmbeddedSoftwareByID(ID);
            }
            catch
            {

            }

            return tblSupportEmbeddedSoftware;
        }

        public static Boolean DeleteSupportEmbeddedSoftwareByID(Guid ID)
        {
            // False results both from a delete the data layer reports as failed and from an
            // exception.
            Boolean deleteSuccess = false;

            try
            {
                deleteSuccess = DBHelper.DatabaseAPI.DeleteSupportEmbeddedSoftwareByID(ID);
            }
            catch
            {

            }

            return deleteSuccess;
        }

        public static Guid CreateSupportEmbeddedSoftware(string Name, string Description, Guid SupportDNumber, Guid SupportFileID, string GeneratedBy, string GeneratedOn, Boolean ReleaseVersion, Boolean CurrentReleaseVersion)
        {
            Guid ID_new = Guid.Empty;

            try
            {
                // Constructing inside the try means a constructor exception also produces
                // Guid.Empty. The data layer returns the new record's Guid.
                SupportEmbeddedSoftware tblSupportEmbeddedSoftware = new SupportEmbeddedSoftware(Name, Description, SupportDNumber, SupportFileID, GeneratedBy, GeneratedOn, ReleaseVersion, CurrentReleaseVersion);
                ID_new = DBHelper.DatabaseAPI.CreateSupportEmbeddedSoftware(tblSupportEmbeddedSoftware);
            }
            catch
            {

            }

            return ID_new;
        }

        public static Guid UpdateSupportEmbeddedSoftwareByID(SupportEmbeddedSoftware UpdateSupportEmbeddedSoftware)
        {
            // Guid.Empty signals failure, so check for it before treating the result as a record
            // ID.
            Guid ID_update = Guid.Empty;

            try
            {
                ID_update = DBHelper.DatabaseAPI.UpdateSupportEmbeddedSoftwareByID(UpdateSupportEmbeddedSoftware);
            }
            catch
            {
                ID_update = Guid.Empty;
            }

            return ID_update;
        }

        public static Guid InsertSupportEmbeddedSoftwareWithTimeStampSet(SupportEmbeddedSoftware UpdateSupportEmbeddedSoftware)
        {
            Guid ID_update = Guid.Empty;

            try
            {
                ID_update = DBHelper.DatabaseAPI.InsertSupportEmbeddedSoftwareWithTimeStampSet(UpdateSupportEmbeddedSoftware);
            }
            catch (Exception ex)
            {
                // This is the only method in the class whose exception propagates to the caller.
                throw ex;
            }

            return ID_update;
        }
    }
}
