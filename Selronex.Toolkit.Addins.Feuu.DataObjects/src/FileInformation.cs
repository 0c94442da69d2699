/*
 * Carries a file's name, number and CRC as plain strings for XML serialization. Each value starts
 * as an empty string and is read and written through a matching property.
 */
using System;
using System.Xml.Serialization;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    [Serializable()]
    public class FileInformation
    {
        /// <summary>
        /// Creates a new instance of the FileInformation object
        /// </summary>
        /// 
        #region >----- Variable Declarations -----<
        ///<summary> Class private member variable</summary>
        [NonSerialized()]
        private string _FileName = string.Empty;
        [NonSerialized()]
        private string _FileNumber = string.Empty;
        [NonSerialized()]
        private string _FileCRC = string.Empty;
        #endregion   //-- End of Member Variable Region --//

        public FileInformation()
        {

        }

        /// <summary>
        /// The three values are stored exactly as given, with no trimming or null check, so a null
        /// argument replaces the empty-string default.
        /// </summary>
        public FileInformation(string FileName, string FileNumber, string FileCRC)
        {
            _FileName = FileName;
            _FileNumber = FileNumber;
            _FileCRC = FileCRC;

        }

        [XmlElement("FileName")]
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        [XmlElement("FileNumber")]
        public string FileNumber
        {
            get { return _FileNumber; }
            set { _FileNumber = value; }
        }

        /// <summary>
        /// The CRC is held only as text, and nothing here computes or checks it against any file
        /// content.
        /// </summary>
        [XmlElement("FileCRC")]
        public string FileCRC
        {
            get { return _FileCRC; }
            set { _FileCRC = value; }
        }

    }
}
