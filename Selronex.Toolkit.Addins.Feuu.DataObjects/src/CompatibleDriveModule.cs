/*
 * Keeps an address and a list of compatible drive module numbers. A comma-separated string is
 * turned into list entries by a write-only setter that the constructor uses after trimming. The
 * list can also be read or swapped through CompatibleDriveModulesList, which is what XML
 * serialization sees.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    [Serializable()]
    public class CompatibleDriveModule
    {
        /// <summary>
        /// Creates a new instnce of the CompatibleModule object
        /// </summary>
        /// 
        #region >----- Variable Declarations -----<
        ///<summary> Class private member variable</summary>
        [NonSerialized()]
        private List<string> _CompatibleDriveModules = new List<string>();
        [NonSerialized()]
        private string _CompatibleDriveModuleAddress = string.Empty;
        #endregion   //-- End of Member Variable Region --//

        public CompatibleDriveModule()
        {
        }

        public CompatibleDriveModule(string Address, string DriveModuleNumbers)
        {
            _CompatibleDriveModuleAddress = Address.Trim();
            // This assigns through the CompatibleDriveModules setter, so the string is split
            // rather than stored. The outer Trim removes leading and trailing spaces, and each
            // piece is trimmed again during the split.
            CompatibleDriveModules = DriveModuleNumbers.Trim();
        }


        #region >---------- Properties ----------<
        [XmlElement("Address")]
        public string Address
        {
            get { return _CompatibleDriveModuleAddress; }
            set { _CompatibleDriveModuleAddress = value.Trim(); }
        }

        [XmlElement("CompatibleDriveModulesList")]
        public List<string> CompatibleDriveModulesList
        {
            get { return _CompatibleDriveModules; }
            set { _CompatibleDriveModules = value; }
        }

        public string CompatibleDriveModules
        {
            set
            {
                // Splitting on commas only, "M1 ,M2" yields M1 and M2. Repeated assignments keep
                // adding to the existing list.
                foreach (string s in value.Split(','))
                    _CompatibleDriveModules.Add(s.Trim());
            }
        }
        #endregion        // End of Properties Region
    }

}
