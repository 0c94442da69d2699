/*
 * Pairs an address with a list of compatible drive firmware numbers. The constructor trims the
 * address and hands the number string to a write-only setter, which splits it on commas and
 * appends each trimmed piece to the list. Callers can also replace the list outright through
 * CompatibleDriveFirmwareList, and XML output is shaped by the XmlElement names on the readable
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    [Serializable()]
    public class CompatibleDriveFirmware
    {
        /// <summary>
        /// Creates a new instance of the CompatibleDriveFirmware object
        /// </summary>
        /// 
        #region >----- Variable Declarations -----<
        ///<summary> Class private member variable</summary>
        [NonSerialized()]
        private List<string> _CompatibleDriveFirmwareNumbers = new List<string>();
        [NonSerialized()]
        private string _CompatibleDriveFirmwareAddress = string.Empty;
        #endregion   //-- End of Member Variable Region --//

        public CompatibleDriveFirmware()
        {
        }

        public CompatibleDriveFirmware(string Address, string CompatibleDriveFirmwareNumbers)
        {
            _CompatibleDriveFirmwareAddress = Address.Trim();
            this.CompatibleDriveFirmwareNumbers = CompatibleDriveFirmwareNumbers.Trim();
        }


        #region >---------- Properties ----------<

        [XmlElement("Address")]
        public string Address
        {
            get { return _CompatibleDriveFirmwareAddress; }
            set { _CompatibleDriveFirmwareAddress = value.Trim(); }
        }

        /// <summary>
        /// The element name is CompatibleDriveFirmware, without the List suffix. The setter keeps
        /// the given list reference, so later appends through CompatibleDriveFirmwareNumbers land
        /// in that same list.
        /// </summary>
        [XmlElement("CompatibleDriveFirmware")]
        public List<string> CompatibleDriveFirmwareList
        {
            get { return _CompatibleDriveFirmwareNumbers; }
            set { _CompatibleDriveFirmwareNumbers = value; }
        }

        public string CompatibleDriveFirmwareNumbers
        {
            set
            {
                // Pieces are added in input order and duplicates are kept. For example, "F1,F1"
                // adds F1 twice.
                foreach (string s in value.Split(','))
                    _CompatibleDriveFirmwareNumbers.Add(s.Trim());
            }
        }
        #endregion        // End of Properties Region

    }
}
