using Selronex.Toolkit.Plf.CommsCore;
using System.Linq;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    /// <summary>
    /// Holds what is known about one connected device. The int defaults of -1 mark values that have
    /// not been read yet, and the string defaults are empty rather than null.
    /// </summary>
    public class DeviceData
    {
        public string BootLoader { get; set; } = string.Empty;
        public string ProcessorBoard { get; set; } = string.Empty;
        public string Module { get; set; } = string.Empty;
        public string ModuleType { get; set; } = string.Empty;
        public string InstalledSoftware { get; set; } = string.Empty;
        public string DefaultSoftware { get; set; } = string.Empty;
        public string SoftwareDescription { get; set; } = string.Empty;
        public int BaseParameterID { get; set; } = -1;
        public int Generation { get; set; } = -1;
        public int ParameterOffset { get; set; } = -1;

        public string Name { get; set; } = string.Empty;
        public DeviceData()
        {
        }

        public ushort FirmWareAddress { get; set; }
        public ushort ModuleAddress { get; set; }
        public ushort BootLoaderAddress { get; set; }
        public ushort ProcessorBoardAddress { get; set; }

        public bool Match { get; set; }
        public bool GotSoftwareVersion { get; set; }
        public AbstractCommsCore ComsCore { get; set; }
        public bool Checked { get; set; }
        /// <summary>
        /// This returns an empty string rather than null when no comms core is attached.
        /// </summary>
        public string ComsName =>  ComsCore == null ? string.Empty: ComsCore.Name;

        /// <summary>
        /// True indicates this is a K70 controller. returnfalse for EIM boards
        /// </summary>
        public bool IsK70Controller { get; set; }

        /// <summary>
        /// True indicates this device is updateable over ftp
        /// </summary>
        public bool FtpCapable { get; set; }

        public string PcaSerialId { get; set; }

        /// <summary>
        /// Check the firmware generateddate against the PCA board production date
        /// 
        /// If the firmware generated date is before the PCA board production date the its deemed obsolete.
        /// If the firmware does not have a generated date its deemed valid
        /// </summary>
        /// <param name="firmware"></param>
        /// <returns><b>true</b> if obsolete,<b>false</b> if not</returns>
        public bool IsFirmwareObsolete(ExecutiveEmbeddedSoftware firmware)
        {
            var firmwareGeneratedDate = firmware?.GeneratedBy ?? string.Empty;

            if (string.IsNullOrEmpty(firmwareGeneratedDate))
            {
                return false;
            }

            int generated;

            if (int.TryParse(firmwareGeneratedDate, out generated))
            {
                // A numeric value below 2000 always counts as obsolete, without looking at the PCA
                // id.
                if (generated < 2000)
                {
                    return true;
                }

                // For example, GeneratedBy "2015" with PcaSerialId "17AB" gives 2017 > 2015, so
                // the firmware is obsolete. With "2018" it is not.
                var year = YearFromPcaId();

                if (year > generated)
                {
                    return true;
                }

                return false;
            }
            return false;
        }

        /// <summary>
        /// The first two characters of PcaSerialId are taken as the year after 2000, so "17..."
        /// gives 2017. A missing id or non-numeric characters give 9999.
        /// </summary>
        private int YearFromPcaId()
        {
            const int UNIQUE_DATE = 9999;
            var year = UNIQUE_DATE;
            if (string.IsNullOrEmpty(PcaSerialId))
            {
                return year;
            }
            try
            {

                int i;
                // A single-character id such as "5" gives 2005, and "-1" parses to -1 and gives
                // 1999.
                if (int.TryParse(new string(PcaSerialId.Take(2).ToArray()), out i))
                {
                    return i + 2000;
                }
            }
            catch { }
            return year;
        }
    }


}
