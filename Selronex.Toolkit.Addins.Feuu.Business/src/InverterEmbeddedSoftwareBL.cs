/*
 * Passes each inverter embedded-software database operation through to DBHelper.DatabaseAPI as a
 * static call, so callers never create an instance. Every method except the timestamp insert
 * catches any exception from the data layer and returns a fixed fallback: an empty list, a freshly
 * constructed object, false or Guid.Empty. Callers that must tell failure apart have to check for
 * these values. The class has no fields, so its methods can be called in any order.
 */
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    public class InverterEmbeddedSoftwareBL
    {
        public static List<InverterEmbeddedSoftware> GetInverterEmbeddedSoftwareList()
        {
            // Starts as an empty list so that a caller gets an empty list rather than an exception
            // if the query throws; on success it is replaced by whatever list the data layer
            // returns.
            List<InverterEmbeddedSoftware> tblInverterEmbeddedSoftware = new List<InverterEmbeddedSoftware>();

            try
            {
                tblInverterEmbeddedSoftware = DBHelper.DatabaseAPI.GetInverterEmbeddedSoftwareList();
            }
            catch
            {

            }

            return tblInverterEmbeddedSoftware;
        }

        /// <summary>
        /// Same fallback rule as the full list: if the lookup for this DNumberID throws, the empty
        /// list created first is returned.
        /// </summary>
        public static List<InverterEmbeddedSoftware> GetInverterEmbeddedSoftwareListByDNumberID(Guid DNumberID)
        {
            List<InverterEmbeddedSoftware> tblInverterEmbeddedSoftware = new List<InverterEmbeddedSoftware>();

            try
            {
                tblInverterEmbeddedSoftware = DBHelper.DatabaseAPI.GetInverterEmbeddedSoftwareByDNumberID(DNumberID);
            }
            catch
            {

            }

            return tblInverterEmbeddedSoftware;
        }

        public static InverterEmbeddedSoftware GetInverterEmbeddedSoftwareByID(Guid ID)
        {
            // On failure this default-constructed object is returned, not null, so null is not a
            // reliable way for a caller to detect a failed lookup.
            InverterEmbeddedSoftware tblInverterEmbeddedSoftware = new InverterEmbeddedSoftware();

            try
            {
                tblInverterEmbeddedSoftware = DBHelper.DatabaseAPI.GetInverterEmbeddedSoftwareByID(ID);
            }
            catch
            {

            }

            return tblInverterEmbeddedSoftware;
        }

        public static Boolean DeleteInverterEmbeddedSoftwareByID(Guid ID)
        {
            // Stays false if the data layer throws, so false means either the data layer reported
            // an unsuccessful delete or the call raised an exception.
            Boolean deleteSuccess = false;

            try
            {
                deleteSuccess = DBHelper.DatabaseAPI.DeleteInverterEmbeddedSoftwareByID(ID);
            }
            catch
            {

            }

            return deleteSuccess;
        }

        public static Guid CreateInverterEmbeddedSoftware(Guid ID, Guid DNumberID, string Name, string Description, string FirmwareNumber, string FirmwareName, string GeneratedBy, string GeneratedOn, string CompatibleProcessorBoardListXML, string CompatibleBootLoaderListXML, string CompatibleDriveFirmwareListXML, string CompatibleDriveModuleListXML, string FileInformationListXML, string FileCRC, Boolean ReleaseVersion, Boolean CurrentReleaseVersion, Guid HeaderFileLink, Guid BinFileLink, Guid DatFileLink)
        {
            Guid ID_new = Guid.Empty;

            try
            {
                // The entity is built inside the try, so an exception from the constructor is also
                // caught and turns into a Guid.Empty result.
                InverterEmbeddedSoftware tblInverterEmbeddedSoftware = new InverterEmbeddedSoftware(DNumberID, Name, Description, FirmwareNumber, FirmwareName, GeneratedBy, GeneratedOn, CompatibleProcessorBoardListXML, CompatibleBootLoaderListXML, CompatibleDriveFirmwareListXML, CompatibleDriveModuleListXML, FileInformationListXML, FileCRC, ReleaseVersion, CurrentReleaseVersion, HeaderFileLink, BinFileLink, DatFileLink);
                ID_new = DBHelper.DatabaseAPI.CreateInverterEmbeddedSoftware(tblInverterEmbeddedSoftware);
            }
            catch
            {

            }

            return ID_new;
        }

        public static Guid UpdateInverterEmbeddedSoftwareByID(InverterEmbeddedSoftware UpdateInverterEmbeddedSoftware)
        {
            // Guid.Empty is the failure value here, so callers should compare the result with
            // Guid.Empty before using it as an ID.
            Guid ID_update = Guid.Empty;

            try
            {
                ID_update = DBHelper.DatabaseAPI.UpdateInverterEmbeddedSoftwareByID(UpdateInverterEmbeddedSoftware);
            }
            catch
            {
                ID_update = Guid.Empty;
            }

            return ID_update;
        }

        public static Guid InsertInverterEmbeddedSoftwareWithTimeStampSet(InverterEmbeddedSoftware UpdateInverterEmbeddedSoftware)
        {
            Guid ID_update = Guid.Empty;

            try
            {
                ID_update = DBHelper.DatabaseAPI.InsertInverterEmbeddedSoftwareWithTimeStampSet(UpdateInverterEmbeddedSoftware);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one lets the exception reach the caller, so a
                // failed timestamped insert must be handled by the caller.
                throw ex;
            }

            return ID_update;
        }
    }
}
