/*
 * Plain data row exposed as FeuuDataEntities.InverterParameterInformations, describing a parameter
 * set with its compatibility strings, a FileDataID link and inverter role flags.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class InverterParameterInformation
    {
        public System.Guid ID { get; set; }
        public System.Guid FileDataID { get; set; }
        public string ParameterSetNumber { get; set; }
        public string ParameterSetName { get; set; }
        public string GeneratedBy { get; set; }
        public string GeneratedOn { get; set; }
        public string CompatibleDriveFirmware { get; set; }
        public string CompatibleDriveModule { get; set; }
        public string CompatibleProcessorBoard { get; set; }
        /// <summary>
        /// BoosterInverter and MainInverter are independent bools; nothing in this class stops both
        /// being true or both false.
        /// </summary>
        public bool BoosterInverter { get; set; }
        public bool MainInverter { get; set; }
        public int GenerationNumber { get; set; }
        public string PartNumber { get; set; }
        public System.DateTime TimeStamp { get; set; }
    }
}
