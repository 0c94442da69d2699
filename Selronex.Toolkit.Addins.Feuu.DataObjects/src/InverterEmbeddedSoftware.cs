/*
 * Describes one inverter embedded-software release: identifiers, naming and generation details, a
 * file checksum, two release flags, links to header, bin and dat files, and five lists of
 * compatible items and file information. Each of the five lists has two faces: the typed list
 * property, and a companion string property that serializes the list to XML on every read and, on
 * a non-empty write, deserializes XML into a new list. HydrateObject fills the object from a
 * database record and reads the lists as XML text through those companion setters; the XML-text
 * constructors use the same path. The private CreateXMLData overloads and GetStringFromStream do
 * the list-to-text work and turn any serialization error into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Selronex.Toolkit.DataAccess.Converter;
using System.Xml;
using System.Xml.Schema;
using System.Data;

namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    /// <summary>
    /// Every scalar property is a plain pass-through to its field, declared at the end of the
    /// class; only the five ...ListXML properties compute their values.
    /// </summary>
    public class InverterEmbeddedSoftware : IDataFiller
    {
        #region constructors
        /// <summary>
        /// Leaves every field at its default: lists null, Guids empty, flags false, TimeStamp at
        /// DateTime.MinValue. XmlSerializer needs this public parameterless constructor to build
        /// the object when reading XML.
        /// </summary>
        public InverterEmbeddedSoftware()
        {

        }

        /// <summary>
        /// Stores the given list references as they are, not copies. Later changes a caller makes
        /// to those lists therefore show through this object and through the next read of each
        /// ...ListXML property.
        /// </summary>
        public InverterEmbeddedSoftware(Guid ID,
                                        Guid DNumberID,
                                        String Name,
                                        String Description,
                                        String FirmwareNumber,
                                        String FirmwareName,
                                        String GeneratedBy,
                                        String GeneratedOn,
                                        List<CompatibleProcessorBoard> CompatibleProcessorBoardList,
                                        List<CompatibleBootLoader> CompatibleBootLoaderList,
                                        List<CompatibleDriveFirmware> CompatibleDriveFirmwareList,
                                        List<CompatibleDriveModule> CompatibleDriveModuleList,
                                        List<FileInformation> FileInformationList,
                                        String FileCRC,
                                        bool ReleaseVersion,
                                        bool CurrentReleaseVersion,
                                        Guid HeaderFileLink,
                                        Guid BinFileLink,
                                        Guid DatFileLink,
                                        DateTime TimeStamp)
        {
            _ID = ID;
            _DNumberID = DNumberID;
            _Name = Name;
            _Description = Description;
            _FirmwareNumber = FirmwareNumber;
            _FirmwareName = FirmwareName;
            _GeneratedBy = GeneratedBy;
            _GeneratedOn = GeneratedOn;
            _CompatibleProcessorBoardList = CompatibleProcessorBoardList;
            _CompatibleBootLoaderList = CompatibleBootLoaderList;
            _CompatibleDriveFirmwareList = CompatibleDriveFirmwareList;
            _CompatibleDriveModuleList = CompatibleDriveModuleList;
            _fileInformationList = FileInformationList;
            _FileCRC = FileCRC;
            _ReleaseVersion = ReleaseVersion;
            _CurrentReleaseVersion = CurrentReleaseVersion;
            _HeaderFileLink = HeaderFileLink;
            _BinFileLink = BinFileLink;
            _DatFileLink = DatFileLink;
            _TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Same as the full typed-list constructor but without ID and TimeStamp, which stay
        /// Guid.Empty and DateTime.MinValue until set through their properties or by HydrateObject.
        /// </summary>
        public InverterEmbeddedSoftware(Guid DNumberID,
                                        String Name,
                                        String Description,
                                        String FirmwareNumber,
                                        String FirmwareName,
                                        String GeneratedBy,
                                        String GeneratedOn,
                                        List<CompatibleProcessorBoard> CompatibleProcessorBoardList,
                                        List<CompatibleBootLoader> CompatibleBootLoaderList,
                                        List<CompatibleDriveFirmware> CompatibleDriveFirmwareList,
                                        List<CompatibleDriveModule> CompatibleDriveModuleList,
                                        List<FileInformation> FileInformationList,
                                        String FileCRC,
                                        bool ReleaseVersion,
                                        bool CurrentReleaseVersion,
                                        Guid HeaderFileLink,
                                        Guid BinFileLink,
                                        Guid DatFileLink)
        {
            _DNumberID = DNumberID;
            _Name = Name;
            _Description = Description;
            _FirmwareNumber = FirmwareNumber;
            _FirmwareName = FirmwareName;
            _GeneratedBy = GeneratedBy;
            _GeneratedOn = GeneratedOn;
            _CompatibleProcessorBoardList = CompatibleProcessorBoardList;
            _CompatibleBootLoaderList = CompatibleBootLoaderList;
            _CompatibleDriveFirmwareList = CompatibleDriveFirmwareList;
            _CompatibleDriveModuleList = CompatibleDriveModuleList;
            _fileInformationList = FileInformationList;
            _FileCRC = FileCRC;
            _ReleaseVersion = ReleaseVersion;
            _CurrentReleaseVersion = CurrentReleaseVersion;
            _HeaderFileLink = HeaderFileLink;
            _BinFileLink = BinFileLink;
            _DatFileLink = DatFileLink;
        }
        /// <summary>
        /// Takes the five lists as XML text and hands each string to its ...ListXML property
        /// setter, which deserializes non-empty text into a new list. A null or empty string leaves
        /// that list null; malformed XML makes XmlSerializer throw InvalidOperationException out of
        /// this constructor.
        /// </summary>
        public InverterEmbeddedSoftware(Guid DNumberID,
                                        String Name,
                                        String Description,
                                        String FirmwareNumber,
                                        String FirmwareName,
                                        String GeneratedBy,
                                        String GeneratedOn,
                                        String CompatibleProcessorBoardListXMLData,
                                        String CompatibleBootLoaderListXMLData,
                                        String CompatibleDriveFirmwareListXMLData,
                                        String CompatibleDriveModuleListXMLData,
                                        String FileInformationListXMLData,
                                        String FileCRC,
                                        bool ReleaseVersion,
                                        bool CurrentReleaseVersion,
                                        Guid HeaderFileLink,
                                        Guid BinFileLink,
                                        Guid DatFileLink)
        {
            _DNumberID = DNumberID;
            _Name = Name;
            _Description = Description;
            _FirmwareNumber = FirmwareNumber;
            _FirmwareName = FirmwareName;
            _GeneratedBy = GeneratedBy;
            _GeneratedOn = GeneratedOn;
            // These parameter names end in Data, so the bare names here reach the properties
            // without needing this.
            CompatibleProcessorBoardListXML = CompatibleProcessorBoardListXMLData;
            CompatibleBootLoaderListXML = CompatibleBootLoaderListXMLData;
            CompatibleDriveFirmwareListXML = CompatibleDriveFirmwareListXMLData;
            CompatibleDriveModuleListXML = CompatibleDriveModuleListXMLData;
            FileInformationListXML = FileInformationListXMLData;
            _FileCRC = FileCRC;
            _ReleaseVersion = ReleaseVersion;
            _CurrentReleaseVersion = CurrentReleaseVersion;
            _HeaderFileLink = HeaderFileLink;
            _BinFileLink = BinFileLink;
            _DatFileLink = DatFileLink;
        }

        /// <summary>
        /// Same as the XML-text constructor above, plus ID and TimeStamp.
        /// </summary>
        public InverterEmbeddedSoftware(Guid ID,
                                        Guid DNumberID,
                                        String Name,
                                        String Description,
                                        String FirmwareNumber,
                                        String FirmwareName,
                                        String GeneratedBy,
                                        String GeneratedOn,
                                        String CompatibleProcessorBoardListXML,
                                        String CompatibleBootLoaderListXML,
                                        String CompatibleDriveFirmwareListXML,
                                        String CompatibleDriveModuleListXML,
                                        String FileInformationListXML,
                                        String FileCRC,
                                        bool ReleaseVersion,
                                        bool CurrentReleaseVersion,
                                        Guid HeaderFileLink,
                                        Guid BinFileLink,
                                        Guid DatFileLink,
                                        DateTime TimeStamp)
        {
            _ID = ID;
            _DNumberID = DNumberID;
            _Name = Name;
            _Description = Description;
            _FirmwareNumber = FirmwareNumber;
            _FirmwareName = FirmwareName;
            _GeneratedBy = GeneratedBy;
            _GeneratedOn = GeneratedOn;
            // These parameters share the properties' names, so this. is what reaches the
            // properties. Without it each parameter would be assigned to itself and the lists
            // would stay null.
            this.CompatibleProcessorBoardListXML = CompatibleProcessorBoardListXML;
            this.CompatibleBootLoaderListXML = CompatibleBootLoaderListXML;
            this.CompatibleDriveFirmwareListXML = CompatibleDriveFirmwareListXML;
            this.CompatibleDriveModuleListXML = CompatibleDriveModuleListXML;
            this.FileInformationListXML = FileInformationListXML;
            _FileCRC = FileCRC;
            _ReleaseVersion = ReleaseVersion;
            _CurrentReleaseVersion = CurrentReleaseVersion;
            _HeaderFileLink = HeaderFileLink;
            _BinFileLink = BinFileLink;
            _DatFileLink = DatFileLink;
            _TimeStamp = TimeStamp;
        }
        #endregion

        #region properties
        /// <summary>
        /// Scalar properties carry XmlElement attributes whose names match the property names, so
        /// the XML element names here equal the C# names.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ID")]
        public Guid ID
        {
            get { return _ID; }
            set{ _ID = value; }
        }

        [System.Xml.Serialization.XmlElement("DNumberID")]
        public Guid DNumberID
        {
            get{ return _DNumberID; }
            set{ _DNumberID = value; }
        }

        [System.Xml.Serialization.XmlElement("Name")]
        public String Name
        {
            get{ return _Name; }
            set{ _Name = value; }
        }

        [System.Xml.Serialization.XmlElement("Description")]
        public String Description
        {
            get{ return _Description; }
            set{ _Description = value; }
        }

        [System.Xml.Serialization.XmlElement("FirmwareNumber")]
        public String FirmwareNumber
        {
            get{ return _FirmwareNumber; }
            set{ _FirmwareNumber = value; }
        }
        [System.Xml.Serialization.XmlElement("FirmwareName")]
        public String FirmwareName
        {
            get{ return _FirmwareName; }
            set {_FirmwareName= value; }
        }

        [System.Xml.Serialization.XmlElement("GeneratedBy")]
        public String GeneratedBy
        {
            get{ return _GeneratedBy; }
            set{ _GeneratedBy= value; }
        }

        [System.Xml.Serialization.XmlElement("GeneratedOn")]
        public String GeneratedOn
        {
            get{ return _GeneratedOn; }
            set{ _GeneratedOn= value; }
        }

        /// <summary>
        /// There is no XmlElement attribute here, but as a public read/write property it is still
        /// written by XmlSerializer under its own name, alongside the text form in
        /// CompatibleProcessorBoardListXML.
        /// </summary>
        public List<CompatibleProcessorBoard> CompatibleProcessorBoardList
        {
            get{ return _CompatibleProcessorBoardList; }
            set{ _CompatibleProcessorBoardList= value; }
        }

        public List<CompatibleBootLoader> CompatibleBootLoaderList
        {
            get { return _CompatibleBootLoaderList; }
            set { _CompatibleBootLoaderList = value; }
        }

        public List<CompatibleDriveFirmware> CompatibleDriveFirmwareList
        {
            get { return _CompatibleDriveFirmwareList; }
            set { _CompatibleDriveFirmwareList = value; }
        }

        public List<CompatibleDriveModule> CompatibleDriveModuleList
        {
            get { return _CompatibleDriveModuleList; }
            set { _CompatibleDriveModuleList = value; }
        }

        /// <summary>
        /// Holds the data that FileInformationListXML exposes as text; replacing this list changes
        /// what the next read of that property returns.
        /// </summary>
        public List<FileInformation> FileInformationList
        {
            get { return _fileInformationList; }
            set { _fileInformationList = value; }
        }

        [System.Xml.Serialization.XmlElement("FileCRC")]
        public String FileCRC
        {
            get{ return _FileCRC; }
            set{ _FileCRC= value; }
        }

        [System.Xml.Serialization.XmlElement("ReleaseVersion")]
        public bool ReleaseVersion
        {
            get { return _ReleaseVersion; }
            set { _ReleaseVersion = value; }
        }

        /// <summary>
        /// Nothing in this class ties this flag to ReleaseVersion; the two are stored and read
        /// independently.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CurrentReleaseVersion")]
        public bool CurrentReleaseVersion
        {
            get { return _CurrentReleaseVersion; }
            set { _CurrentReleaseVersion= value; }
        }

        /// <summary>
        /// HeaderFileLink, BinFileLink and DatFileLink are filled by HydrateObject from the columns
        /// HeaderFileID, BinFileID and DatFileID.
        /// </summary>
        [System.Xml.Serialization.XmlElement("HeaderFileLink")]
        public Guid HeaderFileLink
        {
            get{ return _HeaderFileLink; }
            set{ _HeaderFileLink= value; }
        }

        [System.Xml.Serialization.XmlElement("BinFileLink")]
        public Guid BinFileLink
        {
            get{ return _BinFileLink; }
            set{ _BinFileLink = value; }
        }

        [System.Xml.Serialization.XmlElement("DatFileLink")]
        public Guid DatFileLink
        {
            get{ return _DatFileLink; }
            set{ _DatFileLink= value; }
        }

        [System.Xml.Serialization.XmlElement("TimeStamp")]
        public DateTime TimeStamp
        {
            get{ return _TimeStamp; }
            set{ _TimeStamp= value; }
        }

        /// <summary>
        /// Reading rebuilds the XML from _CompatibleProcessorBoardList every time and stores it in
        /// _CompatibleProcessorBoardListXML before returning it. The string therefore always
        /// reflects the list as it is at that moment, never an older value.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CompatibleProcessorBoardListXML")]
        public String CompatibleProcessorBoardListXML
        {
            get
            {
            	// For a list of two boards, the result is one ArrayOfCompatibleProcessorBoard
            	// document holding two CompatibleProcessorBoard elements. If serialization throws,
            	// CreateXMLData returns String.Empty instead.
            	_CompatibleProcessorBoardListXML = CreateXMLData(_CompatibleProcessorBoardList);
                return _CompatibleProcessorBoardListXML;
            }
            set
            {
                // A null or empty value is ignored and keeps the current list rather than clearing
                // it. Writing back the empty string that a failed serialization produces therefore
                // changes nothing.
                if (!String.IsNullOrEmpty(value))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<CompatibleProcessorBoard>));
                    // The deserialized list is a new instance. References anyone still holds to
                    // the old list no longer track this object.
                    _CompatibleProcessorBoardList = (List<CompatibleProcessorBoard>)xs.Deserialize(new StringReader(value));
                }
            }
        }

        [System.Xml.Serialization.XmlElement("CompatibleBootLoaderListXML")]
        public String CompatibleBootLoaderListXML
        {
            get
            {
            	// Same read-side rebuild as CompatibleProcessorBoardListXML, for the boot loader
            	// list.
            	_CompatibleBootLoaderListXML = CreateXMLData(_CompatibleBootLoaderList);
                return _CompatibleBootLoaderListXML;
            }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<CompatibleBootLoader>));
                    // Goes through the CompatibleBootLoaderList property rather than the field;
                    // that setter only stores the value, so the effect matches the other setters
                    // that write the field directly.
                    CompatibleBootLoaderList = (List<CompatibleBootLoader>)xs.Deserialize(new StringReader(value));
                }
            }
        }

        [System.Xml.Serialization.XmlElement("CompatibleDriveFirmwareListXML")]
        public String CompatibleDriveFirmwareListXML
        {
            get
            {
            	// Same read-side rebuild, for the drive firmware list.
            	_CompatibleDriveFirmwareListXML = CreateXMLData(_CompatibleDriveFirmwareList);
                return _CompatibleDriveFirmwareListXML;
            }
            set
            {
                // As in the other XML setters, empty or null input leaves
                // _CompatibleDriveFirmwareList untouched, and bad XML throws
                // InvalidOperationException.
                if (!String.IsNullOrEmpty(value))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<CompatibleDriveFirmware>));
                    _CompatibleDriveFirmwareList = (List<CompatibleDriveFirmware>)xs.Deserialize(new StringReader(value));
                }
            }
        }

        [System.Xml.Serialization.XmlElement("CompatibleDriveModuleListXML")]
        public String CompatibleDriveModuleListXML
        {
            get
            {
            	// Same read-side rebuild, for the drive module list.
            	_CompatibleDriveModuleListXML = CreateXMLData(_CompatibleDriveModuleList);
                return _CompatibleDriveModuleListXML;
            }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<CompatibleDriveModule>));
                    _CompatibleDriveModuleList= (List<CompatibleDriveModule>)xs.Deserialize(new StringReader(value));
                }
            }
        }

        [System.Xml.Serialization.XmlElement("FileInformationListXML")]
        public String FileInformationListXML
        {
            get
            {
            	// Same read-side rebuild, for the file information list.
            	_fileInformationListXML = CreateXMLData(_fileInformationList);
                return _fileInformationListXML;
            }
            set
            {
                // Empty or null input keeps _fileInformationList as it is; otherwise the list is
                // replaced by a newly deserialized one.
                if (!String.IsNullOrEmpty(value))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<FileInformation>));
                    _fileInformationList = (List<FileInformation>)xs.Deserialize(new StringReader(value));
                }
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Serializes one list to XML text in memory and swallows any exception, returning
        /// String.Empty. An empty list still produces a root element, so an empty result means
        /// serialization failed rather than that the list had no items.
        /// </summary>
        private string CreateXMLData(List<CompatibleProcessorBoard> XmlData)
        {
            String _XMLData = String.Empty;
            try
            {
                // A new XmlSerializer is constructed per call; the constructor that takes only a
                // Type reuses the serialization code it generated for that type within the
                // process.
                XmlSerializer xs = new XmlSerializer(typeof(List<CompatibleProcessorBoard>));
                MemoryStream ms = new MemoryStream();
                xs.Serialize(ms, XmlData);
                // GetStringFromStream disposes its reader and with it this stream, so ms is
                // already closed when Close runs on the next line; closing a MemoryStream again
                // does not throw.
                _XMLData = GetStringFromStream(ms);
                ms.Close();
            }
            catch (Exception)
            {
            }
            return _XMLData;
        }

        /// <summary>
        /// Same as the CompatibleProcessorBoard overload, for the boot loader list, with
        /// String.Empty again meaning failure.
        /// </summary>
        private string CreateXMLData(List<CompatibleBootLoader> XmlData)
        {
            String _XMLData = String.Empty;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(List<CompatibleBootLoader>));
                MemoryStream ms = new MemoryStream();
                xs.Serialize(ms, XmlData);
                _XMLData = GetStringFromStream(ms);
                ms.Close();
            }
            catch (Exception)
            {
            }
            return _XMLData;
        }

        /// <summary>
        /// Same as the CompatibleProcessorBoard overload, for the drive firmware list.
        /// </summary>
        private string CreateXMLData(List<CompatibleDriveFirmware> XmlData)
        {
            String _XMLData = String.Empty;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(List<CompatibleDriveFirmware>));
                MemoryStream ms = new MemoryStream();
                xs.Serialize(ms, XmlData);
                _XMLData = GetStringFromStream(ms);
                ms.Close();
            }
            catch (Exception)
            {
            }
            return _XMLData;
        }

        /// <summary>
        /// Same as the CompatibleProcessorBoard overload, for the drive module list.
        /// </summary>
        private string CreateXMLData(List<CompatibleDriveModule> XmlData)
        {
            String _XMLData = String.Empty;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(List<CompatibleDriveModule>));
                MemoryStream ms = new MemoryStream();
                xs.Serialize(ms, XmlData);
                _XMLData = GetStringFromStream(ms);
                ms.Close();
            }
            catch (Exception)
            {
            }
            return _XMLData;
        }

        /// <summary>
        /// Same as the CompatibleProcessorBoard overload, for the file information list.
        /// </summary>
        private string CreateXMLData(List<FileInformation> XmlData)
        {
            String _XMLData = String.Empty;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(List<FileInformation>));
                MemoryStream ms = new MemoryStream();
                xs.Serialize(ms, XmlData);
                _XMLData = GetStringFromStream(ms);
                ms.Close();
            }
            catch (Exception)
            {
            }
            return _XMLData;
        }

        /// <summary>
        /// Returns the whole stream as text from its start. StreamReader decodes it as UTF-8 unless
        /// a byte-order mark says otherwise, and disposing the reader also closes the stream passed
        /// in.
        /// </summary>
        private String GetStringFromStream(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream))
            {
                // Serialize leaves the position at the end of the written data, so without this
                // rewind ReadToEnd would return an empty string. The rewind comes before any read,
                // so the reader has buffered nothing and sees the stream from byte zero.
                stream.Position = 0;
                return reader.ReadToEnd();
            }
        } 
        #endregion

        #region IDataFiller Members
        /// <summary>
        /// Fills every field from the record, and column names differ from property names in
        /// several places. The list XML comes from the columns CompatibleProcessorBoard,
        /// CompatibleBootLoader, CompatibleDriveFirmware, CompatibleDriveModule and
        /// FileInformation, and the three file links come from HeaderFileID, BinFileID and
        /// DatFileID.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            _ID = Helper.GetField<Guid>(Row, "ID");
            _DNumberID = Helper.GetField<Guid>(Row, "DNumberID");
            _Name = Helper.GetField<String>(Row, "Name");
            _Description = Helper.GetField<String>(Row, "Description");
            // FirmwareName is read before FirmwareNumber here, the reverse of the constructors;
            // each field is set independently, so the order has no effect.
            _FirmwareName= Helper.GetField<String>(Row, "FirmwareName");
            _FirmwareNumber = Helper.GetField<String>(Row, "FirmwareNumber");
            _GeneratedBy = Helper.GetField<String>(Row, "GeneratedBy");
            _GeneratedOn = Helper.GetField<String>(Row, "GeneratedOn");
            // The lists are set through the XML properties, which deserialize right here. If a
            // column gives null or empty text, that list keeps whatever value the object already
            // had, so a reused object can carry a list over from an earlier row. Malformed XML
            // throws before FileCRC and the later fields are filled.
            CompatibleProcessorBoardListXML = Helper.GetField<String>(Row, "CompatibleProcessorBoard");
            CompatibleBootLoaderListXML = Helper.GetField<String>(Row, "CompatibleBootLoader");
            CompatibleDriveFirmwareListXML = Helper.GetField<String>(Row, "CompatibleDriveFirmware");
            CompatibleDriveModuleListXML = Helper.GetField<String>(Row, "CompatibleDriveModule");
            FileInformationListXML = Helper.GetField<String>(Row, "FileInformation");
            // From here on, plain values are again written straight to fields.
            _FileCRC = Helper.GetField<String>(Row, "FileCRC");
            _ReleaseVersion = Helper.GetField<bool>(Row, "ReleaseVersion");
            _CurrentReleaseVersion = Helper.GetField<bool>(Row, "CurrentReleaseVersion");
            _HeaderFileLink = Helper.GetField<Guid>(Row, "HeaderFileID");
            _BinFileLink = Helper.GetField<Guid>(Row, "BinFileID");
            _DatFileLink = Helper.GetField<Guid>(Row, "DatFileID");
            _TimeStamp = Helper.GetField<DateTime>(Row, "TimeStamp");

        }
        #endregion IDataFiller Members

        #region private variables

        /// <summary>
        /// NonSerialized affects only runtime serialization; XmlSerializer ignores it and goes
        /// through the public properties. These fields are declared after the methods, which
        /// changes nothing in C#.
        /// </summary>
        [System.NonSerialized]
        private Guid _ID;
        [System.NonSerialized]
        private Guid _DNumberID;
        [System.NonSerialized]
        private String _Name;
        [System.NonSerialized]
        private String _Description;
        [System.NonSerialized]
        private String _FirmwareNumber;
        [System.NonSerialized]
        private String _FirmwareName;
        [System.NonSerialized]
        private String _GeneratedBy;
        [System.NonSerialized]
        private String _GeneratedOn;
        /// <summary>
        /// These list fields are what the ...ListXML getters serialize and their setters replace.
        /// </summary>
        [System.NonSerialized]
        private List<CompatibleProcessorBoard> _CompatibleProcessorBoardList;
        [System.NonSerialized]
        private List<CompatibleBootLoader> _CompatibleBootLoaderList;
        [System.NonSerialized]
        private List<CompatibleDriveFirmware> _CompatibleDriveFirmwareList;
        [System.NonSerialized]
        private List<CompatibleDriveModule> _CompatibleDriveModuleList;
        [System.NonSerialized]
        private List<FileInformation> _fileInformationList;
        /// <summary>
        /// Holds the last XML produced by the CompatibleProcessorBoardListXML getter. The setter
        /// never writes it, and nothing reads it except that getter, right after writing it.
        /// </summary>
        [System.NonSerialized]
        private String _CompatibleProcessorBoardListXML;
        [System.NonSerialized]
        private String _CompatibleBootLoaderListXML;
        [System.NonSerialized]
        private String _CompatibleDriveFirmwareListXML;
        [System.NonSerialized]
        private String _CompatibleDriveModuleListXML;
        /// <summary>
        /// Holds the last text produced by the FileInformationListXML getter; like the other cached
        /// XML strings, it is rewritten on every read.
        /// </summary>
        [System.NonSerialized]
        private String _fileInformationListXML;
        [System.NonSerialized]
        private String _FileCRC;
        [System.NonSerialized]
        private bool _ReleaseVersion;
        [System.NonSerialized]
        private bool _CurrentReleaseVersion;
        [System.NonSerialized]
        private Guid _HeaderFileLink;
        [System.NonSerialized]
        private Guid _BinFileLink;
        [System.NonSerialized]
        private Guid _DatFileLink;
        /// <summary>
        /// Stays at DateTime.MinValue unless set through the property, one of the two constructors
        /// that take it, or HydrateObject.
        /// </summary>
        [System.NonSerialized]
        private DateTime _TimeStamp; 
        #endregion
    }
}
