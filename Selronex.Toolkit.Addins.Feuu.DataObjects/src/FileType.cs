/*
 * Holds one file type record (an identifier, a type string and a timestamp). It can be built
 * through its constructors, filled from a database record by HydrateObject, or written to and read
 * from XML through its public properties.
 */
using System;
using System.Xml.Serialization;
using Selronex.Toolkit.DataAccess.Converter;
using System.Data;

namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    [Serializable()]
    public class FileType : IDataFiller
    {
        #region private variables

        /// <summary>
        /// NonSerialized affects only runtime serialization. XmlSerializer ignores it and reads and
        /// writes the public properties below.
        /// </summary>
        [System.NonSerialized]
        private Guid _ID;
        [System.NonSerialized]
        private String _Type;
        [System.NonSerialized]
        private DateTime _TimeStamp;

        #endregion
        #region properties

        /// <summary>
        /// This is ID Property
        /// </summary>
        [System.Xml.Serialization.XmlElement("FileTypeGuid")]
        public Guid ID
        {
            // The XmlElement attribute maps this property to the element FileTypeGuid rather than
            // ID, so XML read into this class must use that name.
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// This is Type Property
        /// </summary>
        [System.Xml.Serialization.XmlElement("Type")]
        public String Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// This is TimeStamp Property
        /// </summary>
        [System.Xml.Serialization.XmlElement("TimeStamp")]
        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }

        #endregion
        #region constructors
        /// <summary>
        /// Leaves ID as Guid.Empty, Type null and TimeStamp at DateTime.MinValue. XmlSerializer
        /// needs a public parameterless constructor to create the object when reading XML.
        /// </summary>
        public FileType()
        { 
        }

        /// <summary>
        /// This is the constructor for Type
        /// </summary>
        /// <param name="Type">This is Type variable to constructor</param>
        public FileType(String Type)
        {
            // Only ID and Type are set here; TimeStamp stays at DateTime.MinValue.
            _ID = Guid.Empty;
            _Type = Type;
        }

        public FileType(Guid ID, String Type)
        {
            _ID = ID;
            _Type = Type;
        }

        public FileType(Guid ID, String Type, DateTime TimeStamp)
        {
            _ID = ID;
            _Type = Type;
            _TimeStamp = TimeStamp;
        }
        #endregion
        #region IDataFiller Members

        /// <summary>
        /// Method to populate object
        /// </summary>
        /// <param name="Row">Data row</param>
        public void HydrateObject(IDataRecord Row)
        {
            // Column names are matched as written: the type string comes from the lower-case
            // column "type". Every field is overwritten, so a reused object keeps nothing from its
            // previous row.
            _ID = Helper.GetField<Guid>(Row, "ID");
            _Type = Helper.GetField<String>(Row, "type");
            _TimeStamp = Helper.GetField<DateTime>(Row, "TimeStamp");

        }
        #endregion IDataFiller Members
    }
}
