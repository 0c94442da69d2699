/*
 * Plain data row exposed as FeuuDataEntities.InverterEmbeddedSoftwares, recording firmware
 * identity, compatibility strings, a CRC string, release flags and three file links.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class InverterEmbeddedSoftware
    {
        public System.Guid ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string FirmwareName { get; set; }
        public string FirmwareNumber { get; set; }
        /// <summary>
        /// DNumberID is a non-nullable Guid, unlike ExecDNumberID and SupportDnumberID, so every
        /// row carries a value here.
        /// </summary>
        public System.Guid DNumberID { get; set; }
        public string GeneratedBy { get; set; }
        public string GeneratedOn { get; set; }
        public string CompatibleProcessorBoard { get; set; }
        public string CompatibleBootLoader { get; set; }
        public string CompatibleDriveFirmware { get; set; }
        public string CompatibleDriveModule { get; set; }
        public string FileInformation { get; set; }
        public string FileCRC { get; set; }
        public bool ReleaseVersion { get; set; }
        public bool CurrentReleaseVersion { get; set; }
        /// <summary>
        /// The header, bin and dat file links are three separate non-nullable Guids, so none of
        /// them can be null.
        /// </summary>
        public System.Guid HeaderFileID { get; set; }
        public System.Guid BinFileID { get; set; }
        public System.Guid DatFileID { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
