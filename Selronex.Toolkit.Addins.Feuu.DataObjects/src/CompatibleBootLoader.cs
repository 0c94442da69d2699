/*
 * Holds one address together with a list of compatible boot loader numbers. The list can be built
 * from a comma-separated string or assigned whole. The constructor trims both inputs and passes
 * the number string to a write-only splitter, which appends each trimmed piece to the list behind
 * CompatibleBootLoaderList. XML serialization goes through the public properties, whose XmlElement
 * attributes set the element names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    [Serializable()]
    public class CompatibleBootLoader
    {
        /// <summary>
        /// Creates a new instance of the CompatibleBootLoader object
        /// </summary>
        /// 
        #region >----- Variable Declarations -----<
        ///<summary> Class private member variable</summary>
        [NonSerialized()]
        private List<string> _CompatibleBootLoaderNumbers = new List<string>();
        [NonSerialized()]
        private string _CompatibleBootLoaderAddress = string.Empty;
        #endregion   //-- End of Member Variable Region --//

        public CompatibleBootLoader()
        {
        }

        public CompatibleBootLoader(string Address, string CompatibleBootLoaderNumbers)
        {
            // Trim is called on both arguments, so a null Address or number string throws here.
            _CompatibleBootLoaderAddress = Address.Trim();
            this.CompatibleBootLoaderNumbers = CompatibleBootLoaderNumbers.Trim();
        }


        #region >---------- Properties ----------<

        [XmlElement("Address")]
        public string Address
        {
            get { return _CompatibleBootLoaderAddress; }
            set { _CompatibleBootLoaderAddress = value.Trim(); }
        }

        [XmlElement("CompatibleBootLoaderList")]
        public List<string> CompatibleBootLoaderList
        {
            get { return _CompatibleBootLoaderNumbers; }
            set { _CompatibleBootLoaderNumbers = value; }
        }

        public string CompatibleBootLoaderNumbers
        {
            set
            {
                // Each assignment appends to whatever the list already holds and never replaces
                // it. For example, " A1, B2 ,C3" adds A1, B2 and C3, and an empty string adds one
                // empty entry.
                foreach (string s in value.Split(','))
                    _CompatibleBootLoaderNumbers.Add(s.Trim());
            }
        }
        #endregion        // End of Properties Region

    }
}
