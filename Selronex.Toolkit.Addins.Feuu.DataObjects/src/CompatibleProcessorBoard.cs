/*
 * Stores an address with the list of processor board numbers it is compatible with. The
 * constructor trims the address and feeds the comma-separated numbers to a write-only setter that
 * appends each trimmed piece. The list property exposes the same list for reading or replacement,
 * and XmlElement attributes name the serialized elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    [Serializable()]
    public class CompatibleProcessorBoard
    {
        /// <summary>
        /// Creates a new instance of the CompatibleProcessorBoard object
        /// </summary>
        /// 
        #region >----- Variable Declarations -----<
        ///<summary> Class private member variable</summary>
        [NonSerialized()]
        private List<string> _CompatibleProcessorBoardNumbers = new List<string>();
        [NonSerialized()]
        private string _CompatibleProcessorBoardAddress = string.Empty;
        #endregion   //-- End of Member Variable Region --//


        public CompatibleProcessorBoard()
        {
        }

        public CompatibleProcessorBoard(string Address, string CompatibleProcessorBoardNumbers)
        {
            // Both arguments must be non-null, because each is trimmed before use.
            _CompatibleProcessorBoardAddress = Address.Trim();
            this.CompatibleProcessorBoardNumbers = CompatibleProcessorBoardNumbers.Trim();
        }


        #region >---------- Properties ----------<

        [XmlElement("Address")]
        public string Address
        {
            get { return _CompatibleProcessorBoardAddress; }
            set { _CompatibleProcessorBoardAddress = value.Trim(); }
        }

        [XmlElement("CompatibleProcessorBoardList")]
        public List<string> CompatibleProcessorBoardList
        {
            get { return _CompatibleProcessorBoardNumbers; }
            set { _CompatibleProcessorBoardNumbers = value; }
        }

        public string CompatibleProcessorBoardNumbers
        {
            set
            {
                // Empty pieces are kept as entries. For example, "P1,,P2" adds P1, an empty string
                // and P2, in that order.
                foreach (string s in value.Split(','))
                    _CompatibleProcessorBoardNumbers.Add(s.Trim());
            }
        }
        #endregion        // End of Properties Region

    }
}
