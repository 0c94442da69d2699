/*
 * Passes inverter parameter-set records to and from DBHelper.DatabaseAPI through static methods
 * that hold no state. Most methods swallow data-layer exceptions and return a fallback value: an
 * empty list, a new object, false or Guid.Empty. DeleteAll is the only one whose Boolean depends
 * just on whether an exception was thrown. The timestamped insert is the exception to this pattern
 * and rethrows.
 */
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    public class InverterParameterInformationBL
    {
        /// <summary>
        /// Returns true whenever the data-layer call completes without throwing, because it ignores
        /// any result from that call. False therefore means only that an exception occurred.
        /// </summary>
        public static Boolean DeleteAll()
        {
            try
            {
                DBHelper.DatabaseAPI.DeleteAllInverterParameterInformation();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static List<InverterParameterInformation> GetInverterParameterInformationList()
        {
            // The empty list is the result if the query throws, so callers iterate it without a
            // null check on the failure path.
            List<InverterParameterInformation> tblInverterParameterInformation = new List<InverterParameterInformation>();

            try
            {
                tblInverterParameterInformation = DBHelper.DatabaseAPI.GetInverterParameterInformationList();
            }
            catch
            {

            }

            return tblInverterParameterInformation;
        }

        /// <summary>
        /// Both the part number and the generation are handed unchanged to the data layer, which
        /// does the filtering. If that call throws, the empty list is returned.
        /// </summary>
        public static List<InverterParameterInformation> GetInverterParameterInformationListByPartNumber(string PartNumber, int generation)
        {
            List<InverterParameterInformation> tblInverterParameterInformation = new List<InverterParameterInformation>();

            try
            {
                tblInverterParameterInformation = DBHelper.DatabaseAPI.GetInverterParameterInformationListByPartNumber(PartNumber, generation);
            }
            catch
            {

            }

            return tblInverterParameterInformation;
        }

        public static InverterParameterInformation GetInverterParameterInformationByID(Guid ID)
        {
            // A new parameterless instance is the fallback if the lookup throws, so a failed
            // lookup does not come back as null.
            InverterParameterInformation tblInverterParameterInformation = new InverterParameterInformation();

            try
            {
                tblInverterParameterInformation = DBHelper.DatabaseAPI.GetInverterParameterInformationByID(ID);
            }
            catch
            {

            }

            return tblInverterParameterInformation;
        }

        public static Boolean DeleteInverterParameterInformationByID(Guid ID)
        {
            // False covers both a delete the data layer reports as unsuccessful and one that
            // threw.
            Boolean deleteSuccess = false;

            try
            {
                deleteSuccess = DBHelper.DatabaseAPI.DeleteInverterParameterInformationByID(ID);
            }
            catch
            {

            }

            return deleteSuccess;
        }

        public static Guid CreateInverterParameterInformation(Guid FileDataID, string ParameterSetNumber, string ParameterSetName, string GeneratedBy, string GeneratedOn, string CompatibleProcessorBoardListXML, string CompatibleDriveFirmwareListXML, string CompatibleDriveModuleListXML, Boolean BoosterInverter, Boolean MainInverter, int GenerationNumber, string PartNumber)
        {
            Guid ID_new = Guid.Empty;

            try
            {
                // The record is built inside the try, so an exception from the constructor is
                // caught too and yields Guid.Empty. The arguments are passed in the same order the
                // method receives them.
                InverterParameterInformation tblInverterParameterInformation = new InverterParameterInformation(FileDataID, ParameterSetNumber, ParameterSetName, GeneratedBy, GeneratedOn, CompatibleProcessorBoardListXML, CompatibleDriveFirmwareListXML, CompatibleDriveModuleListXML, BoosterInverter, MainInverter, GenerationNumber, PartNumber);
                ID_new = DBHelper.DatabaseAPI.CreateInverterParameterInformation(tblInverterParameterInformation);
            }
            catch
            {

            }

            return ID_new;
        }

        public static Guid UpdateInverterParameterInformationByID(InverterParameterInformation UpdateInverterParameterInformation)
        {
            // Callers detect a failed update by comparing the returned Guid with Guid.Empty.
            Guid ID_update = Guid.Empty;

            try
            {
                ID_update = DBHelper.DatabaseAPI.UpdateInverterParameterInformationByID(UpdateInverterParameterInformation);
            }
            catch
            {
                ID_update = Guid.Empty;
            }

            return ID_update;
        }

        public static Guid InsertInverterParameterInformationWithTimeStampSet(InverterParameterInformation UpdateInverterParameterInformation)
        {
            Guid ID_update = Guid.Empty;

            try
            {
                ID_update = DBHelper.DatabaseAPI.InsertInverterParameterInformationWithTimeStampSet(UpdateInverterParameterInformation);
            }
            catch (Exception ex)
            {
                // The exception reaches the caller here, unlike the other methods, so callers of
                // the timestamped insert need their own handling.
                throw ex;
            }

            return ID_update;
        }
    }
}
