/*
 * Holds an inverter parameter-set record and moves it between three shapes: typed properties,
 * database rows read by HydrateObject, and XML text for the three compatibility lists. The
 * *ListXML properties link the shapes. Their setters deserialize XML into the list properties, and
 * their getters reserialize the current lists through the CreateXMLData overloads, which rely on
 * GetStringFromStream. HydrateObject fills the fields directly and routes the compatibility
 * columns through those XML setters. It then unpacks a pipe-separated GeneratedOn column into
 * GeneratedOn, InstalledSoftwareVersion and Calibrated. The constructors take the lists either as
 * objects or as XML strings.
 */
using Selronex.Toolkit.DataAccess.Converter;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;

namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    /// <summary>
    /// Each value lives in a private backing field exposed by a public property, and the XmlElement
    /// attributes on those properties set the element names XmlSerializer uses.
    /// </summary>
    public class InverterParameterInformation : IDataFiller
	{
		#region Internal property declarations
		[NonSerialized] private Guid _ID;
		[NonSerialized] private Guid _FileDataID;
        [NonSerialized] private String _ParameterSetNumber;
        [NonSerialized] private String _ParameterSetName;
		[NonSerialized] private String _GeneratedBy;
		[NonSerialized] private String _GeneratedOn;
		[NonSerialized] private List<CompatibleProcessorBoard> _CompatibleProcessorBoardList;
		[NonSerialized] private List<CompatibleDriveFirmware> _CompatibleDriveFirmwareList;
		[NonSerialized] private List<CompatibleDriveModule> _CompatibleDriveModuleList;
        /// <summary>
        /// These cache the last XML produced by the matching getters. The setters never write them,
        /// so they reflect the latest read, not the latest assignment.
        /// </summary>
        [NonSerialized] private String _CompatibleProcessorBoardListXML;
        [NonSerialized] private String _CompatibleDriveFirmwareListXML;
        [NonSerialized] private String _CompatibleDriveModuleListXML;
		/// <summary>
		/// Only the parameterless constructor leaves -1 in place; every other constructor and
		/// HydrateObject overwrite it.
		/// </summary>
		[NonSerialized] private int _GenerationNumber = -1;
		[NonSerialized] private String _PartNumber = String.Empty;
		[NonSerialized] private DateTime _TimeStamp;
		/// <summary>
		/// No constructor sets this. It is filled from the second part of the packed GeneratedOn
		/// column in HydrateObject, or through the property, and the empty default lets the
		/// getter's Replace call run before any value is set.
		/// </summary>
		[NonSerialized] private String _InstalledSoftwareVersion = String.Empty;
		/// <summary>
		/// Defaults to true, so a record whose packed GeneratedOn column has fewer than three parts
		/// counts as calibrated.
		/// </summary>
		[NonSerialized] private Boolean _Calibrated = true;
        [NonSerialized] private Boolean _BoosterInverter;
        [NonSerialized] private Boolean _MainInverter;
        #endregion

        #region Interface functions
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves every field at
        /// its initializer, so the Guids are Guid.Empty, the lists are null and GenerationNumber is
        /// -1.
        /// </summary>
        public InverterParameterInformation()
		{
			// default constructor.
		}

		/// <summary>
		/// Stores the list references as given, so later changes the caller makes to those lists
		/// show through this instance.
		/// </summary>
		public InverterParameterInformation // Generator: 4
			(
			Guid ID,
			System.Guid FileDataID,
			String ParameterSetNumber,
			String ParameterSetName,
			String GeneratedBy,
			String GeneratedOn,
			List<CompatibleProcessorBoard> CompatibleProcessorBoardList,
			List<CompatibleDriveFirmware> CompatibleDriveFirmwareList,
			List<CompatibleDriveModule> CompatibleDriveModuleList,
			Boolean BoosterInverter,
			Boolean MainInverter,
			int GenerationNumber,
			String PartNumber,
			DateTime TimeStamp
			)
		{
			this._ID = ID;
			this._FileDataID = FileDataID;
			this._ParameterSetNumber = ParameterSetNumber;
			this._ParameterSetName = ParameterSetName;
			this._GeneratedBy = GeneratedBy;
			this._GeneratedOn = GeneratedOn;
			this._CompatibleProcessorBoardList = CompatibleProcessorBoardList;
			this._CompatibleDriveFirmwareList = CompatibleDriveFirmwareList;
			this._CompatibleDriveModuleList = CompatibleDriveModuleList;
            this._BoosterInverter = BoosterInverter;
            this._MainInverter = MainInverter;
            this._GenerationNumber = GenerationNumber;
			this._PartNumber = PartNumber;
			this._TimeStamp = TimeStamp;
		}

		/// <summary>
		/// Receives the lists as XML, and each string goes through the matching *ListXML setter.
		/// Null or empty text leaves that list null, and malformed XML throws out of the
		/// constructor.
		/// </summary>
		public InverterParameterInformation // Generator: 4
			(
			Guid ID,
			System.Guid FileDataID,
			String ParameterSetNumber,
			String ParameterSetName,
			String GeneratedBy,
			String GeneratedOn,
			String CompatibleProcessorBoardListXMLData,
			String CompatibleDriveFirmwareListXMLData,
			String CompatibleDriveModuleListXMLData,
			Boolean BoosterInverter,
			Boolean MainInverter,
			int GenerationNumber,
			String PartNumber,
			DateTime Timestamp
			)
		{
			this._ID = ID;
			this._FileDataID = FileDataID;
			this._ParameterSetNumber = ParameterSetNumber;
			this._ParameterSetName = ParameterSetName;
			this._GeneratedBy = GeneratedBy;
			this._GeneratedOn = GeneratedOn;
			this.CompatibleProcessorBoardListXML = CompatibleProcessorBoardListXMLData;
			this.CompatibleDriveFirmwareListXML = CompatibleDriveFirmwareListXMLData;
			this.CompatibleDriveModuleListXML = CompatibleDriveModuleListXMLData;
            this._BoosterInverter = BoosterInverter;
            this._MainInverter = MainInverter;
            this._GenerationNumber = GenerationNumber;
			this._PartNumber = PartNumber;
			this._TimeStamp = Timestamp;
		}

		/// <summary>
		/// Omits ID and TimeStamp, which stay Guid.Empty and DateTime.MinValue until assigned.
		/// </summary>
		public InverterParameterInformation // Generator: 4
			(
			System.Guid FileDataID,
			String ParameterSetNumber,
			String ParameterSetName,
			String GeneratedBy,
			String GeneratedOn,
			List<CompatibleProcessorBoard> CompatibleProcessorBoardList,
			List<CompatibleDriveFirmware> CompatibleDriveFirmwareList,
			List<CompatibleDriveModule> CompatibleDriveModuleList,
			Boolean BoosterInverter,
			Boolean MainInverter,
			int GenerationNumber,
			String PartNumber
			)
		{
			this._FileDataID = FileDataID;
			this._ParameterSetNumber = ParameterSetNumber;
			this._ParameterSetName = ParameterSetName;
			this._GeneratedBy = GeneratedBy;
			this._GeneratedOn = GeneratedOn;
			this._CompatibleProcessorBoardList = CompatibleProcessorBoardList;
			this._CompatibleDriveFirmwareList = CompatibleDriveFirmwareList;
			this._CompatibleDriveModuleList = CompatibleDriveModuleList;
            this._BoosterInverter = BoosterInverter;
            this._MainInverter = MainInverter;
            this._GenerationNumber = GenerationNumber;
			this._PartNumber = PartNumber;
		}

		/// <summary>
		/// XML variant without ID and TimeStamp; the same setter rules apply to the three strings.
		/// </summary>
		public InverterParameterInformation // Generator: 4
			(
			System.Guid FileDataID,
			String ParameterSetNumber,
			String ParameterSetName,
			String GeneratedBy,
			String GeneratedOn,
			String CompatibleProcessorBoardListXMLData,
			String CompatibleDriveFirmwareListXMLData,
			String CompatibleDriveModuleListXMLData,
            Boolean BoosterInverter,
            Boolean MainInverter,
            int GenerationNumber,
			String PartNumber
			)
		{
			this._FileDataID = FileDataID;
			this._ParameterSetNumber = ParameterSetNumber;
			this._ParameterSetName = ParameterSetName;
			this._GeneratedBy = GeneratedBy;
			this._GeneratedOn = GeneratedOn;
			this.CompatibleProcessorBoardListXML = CompatibleProcessorBoardListXMLData;
			this.CompatibleDriveFirmwareListXML = CompatibleDriveFirmwareListXMLData;
			this.CompatibleDriveModuleListXML = CompatibleDriveModuleListXMLData;
            this._BoosterInverter = BoosterInverter;
            this._MainInverter = MainInverter;
            this._GenerationNumber = GenerationNumber;
			this._PartNumber = PartNumber;
		}
		#endregion

		#region External property declarations 
        [XmlElement("ID")] // Generator: 9
        public Guid ID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}

        [XmlElement("ParameterSetNumber")] // Generator: 9
        public String ParameterSetNumber // Generator: 10
		{
			get { return this._ParameterSetNumber; }
			set { this._ParameterSetNumber = value; }
		}

        [XmlElement("ParameterSetName")] // Generator: 9
        public String ParameterSetName // Generator: 10
		{
			get { return this._ParameterSetName; }
			set { this._ParameterSetName = value; }
		}

		[XmlElement("FileDataID")] // Generator: 9
		public Guid FileDataID
		{
			get { return this._FileDataID; }
			set { this._FileDataID = value; }
		}

		[XmlElement("GeneratedBy")] // Generator: 9
		public String GeneratedBy // Generator: 10
		{
			get { return this._GeneratedBy; }
			set { this._GeneratedBy = value; }
		}

		[XmlElement("GeneratedOn")] // Generator: 9
		public String GeneratedOn // Generator: 10
		{
			get { return this._GeneratedOn; }
            set { this._GeneratedOn = value; }
		}

		/// <summary>
		/// Reads return the stored text with each underscore turned into a space, so a stored
		/// "V1_2" reads as "V1 2". Writes store the value unchanged, so reading and writing back
		/// does not restore the underscores.
		/// </summary>
		public String InstalledSoftwareVersion
		{
			get { return this._InstalledSoftwareVersion.Replace("_", " "); }
			set { this._InstalledSoftwareVersion = value; }
		}

		public Boolean Calibrated
		{
			get { return this._Calibrated; }
			set { this._Calibrated = value; }
		}

		[XmlElement("CompatibleProcessorBoardList")] // Generator: 9
		public List<CompatibleProcessorBoard> CompatibleProcessorBoardList
		{
			get { return this._CompatibleProcessorBoardList; }
			set { this._CompatibleProcessorBoardList = value; }
		}

		[XmlElement("CompatibleDriveFirmwareList")] // Generator: 9
		public List<CompatibleDriveFirmware> CompatibleDriveFirmwareList
		{
			get { return this._CompatibleDriveFirmwareList; }
			set { this._CompatibleDriveFirmwareList = value; }
		}

		[XmlElement("CompatibleDriveModuleList")] // Generator: 9
		public List<CompatibleDriveModule> CompatibleDriveModuleList
		{
			get { return this._CompatibleDriveModuleList; }
            set { this._CompatibleDriveModuleList = value; }
		}

        [XmlElement("BoosterInverter")] // Generator: 9
        public Boolean BoosterInverter
        {
            get { return this._BoosterInverter; }
            set { this._BoosterInverter = value; }
        }

        [XmlElement("MainInverter")] // Generator: 9
        public Boolean MainInverter
        {
            get { return this._MainInverter; }
            set { this._MainInverter = value; }
        }

        [XmlElement("GenerationNumber")] // Generator: 9
        public int GenerationNumber // Generator: 10
		{
			get { return this._GenerationNumber; }
			set { this._GenerationNumber = value; }
		}

        [XmlElement("PartNumber")] // Generator: 9
        public String PartNumber // Generator: 10
		{
			get { return this._PartNumber; }
			set { this._PartNumber = value; }
		}

		[XmlElement("TimeStamp")] // Generator: 9
		public DateTime TimeStamp
		{
			get { return this._TimeStamp; }
			set { this._TimeStamp = value; }
		}

        /// <summary>
        /// Each read serializes the current list again, so the text always matches
        /// CompatibleProcessorBoardList. A serialization failure yields an empty string instead of
        /// an exception.
        /// </summary>
        public String CompatibleProcessorBoardListXML
		{
			get
			{
				this._CompatibleProcessorBoardListXML = this.CreateXMLData(this._CompatibleProcessorBoardList); 
                return this._CompatibleProcessorBoardListXML;
			}

			// Null or empty text is ignored and keeps the current list. Other text replaces the
			// list with the deserialized one, and malformed XML throws to the caller.
			set
			{
                if (!String.IsNullOrEmpty(value))
                {
                    XmlSerializer xRead = new XmlSerializer(typeof(List<CompatibleProcessorBoard>));
                    StringReader sRead = new StringReader(value);
                    CompatibleProcessorBoardList = (List<CompatibleProcessorBoard>)xRead.Deserialize(sRead);
                }
			}
		}

        /// <summary>
        /// Same read and write rules as CompatibleProcessorBoardListXML, applied to the drive
        /// firmware list.
        /// </summary>
        public String CompatibleDriveFirmwareListXML
		{
			get
			{
				this._CompatibleDriveFirmwareListXML = CreateXMLData(this._CompatibleDriveFirmwareList);
                return this._CompatibleDriveFirmwareListXML;
			}

			set
			{
                if (!String.IsNullOrEmpty(value))
                {
                    XmlSerializer xRead = new XmlSerializer(typeof(List<CompatibleDriveFirmware>));
                    StringReader sRead = new StringReader(value);
                    CompatibleDriveFirmwareList = (List<CompatibleDriveFirmware>)xRead.Deserialize(sRead);
                }
			}
		}

		/// <summary>
		/// Same read and write rules as CompatibleProcessorBoardListXML, applied to the drive
		/// module list.
		/// </summary>
		public String CompatibleDriveModuleListXML
		{
			get
			{
				this._CompatibleDriveModuleListXML = CreateXMLData(this._CompatibleDriveModuleList);
                return this._CompatibleDriveModuleListXML;
			}

			set
			{
                if (!String.IsNullOrEmpty(value))
                {
                    XmlSerializer xRead = new XmlSerializer(typeof(List<CompatibleDriveModule>));
                    StringReader sRead = new StringReader(value);
                    CompatibleDriveModuleList = (List<CompatibleDriveModule>)xRead.Deserialize(sRead);
                }
			}
		}
		#endregion

		#region Internal functions 
		/// <summary>
		/// Serializes the list into a memory stream and reads it back as text. Any exception is
		/// swallowed, so failure returns String.Empty.
		/// </summary>
		public String CreateXMLData(List<CompatibleProcessorBoard> XmlData)
		{
			String result = String.Empty;
			try
			{
				XmlSerializer xWrite = new XmlSerializer(typeof(List<CompatibleProcessorBoard>));
				MemoryStream sWrite = new MemoryStream();
				xWrite.Serialize(sWrite, XmlData);
				result = this.GetStringFromStream(sWrite);
				// GetStringFromStream has already closed the stream through its reader, and
				// closing a closed MemoryStream again does nothing.
				sWrite.Close();
			}
			catch(Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Same pattern as the other overloads; they differ only in the element type handed to
		/// XmlSerializer.
		/// </summary>
		public String CreateXMLData(List<CompatibleBootLoader> XmlData)
		{
			String result = String.Empty;
			try
			{
				XmlSerializer xWrite = new XmlSerializer(typeof(List<CompatibleBootLoader>));
				MemoryStream sWrite = new MemoryStream();
				xWrite.Serialize(sWrite, XmlData);
				result = this.GetStringFromStream(sWrite);
				sWrite.Close();
			}
			catch(Exception)
			{
			}
			return result;
		}

		private String CreateXMLData(List<CompatibleDriveFirmware> XmlData)
		{
			String result = String.Empty;
			try
			{
				XmlSerializer xWrite = new XmlSerializer(typeof(List<CompatibleDriveFirmware>));
				MemoryStream sWrite = new MemoryStream();
				xWrite.Serialize(sWrite, XmlData);
				result = this.GetStringFromStream(sWrite);
				sWrite.Close();
			}
			catch(Exception)
			{
			}
			return result;
		}

		private String CreateXMLData(List<CompatibleDriveModule> XmlData)
		{
			String result = String.Empty;
			try
			{
				XmlSerializer xWrite = new XmlSerializer(typeof(List<CompatibleDriveModule>));
				MemoryStream sWrite = new MemoryStream();
				xWrite.Serialize(sWrite, XmlData);
				result = this.GetStringFromStream(sWrite);
				sWrite.Close();
			}
			catch(Exception)
			{
			}
			return result;
		}

		private String CreateXMLData(List<FileInformation> XmlData)
		{
			String result = String.Empty;
			try
			{
				XmlSerializer xWrite = new XmlSerializer(typeof(List<FileInformation>));
				MemoryStream sWrite = new MemoryStream();
				xWrite.Serialize(sWrite, XmlData);
				result = this.GetStringFromStream(sWrite);
				sWrite.Close();
			}
			catch(Exception)
			{
			}
			return result;
		}

		private String GetStringFromStream(Stream stream)
		{
			// Disposing the reader also closes the stream that was passed in, so the caller cannot
			// use it afterwards.
			using (StreamReader reader = new StreamReader(stream))
			{
				// Serialize leaves the position at the end, where ReadToEnd would return an empty
				// string, so the stream is rewound first.
				stream.Position = 0;
				return reader.ReadToEnd();
			}
		}
		#endregion

		#region Interface functions for pk & fk dataaccess 
		/// <summary>
		/// Copies one data record into the fields by column name through Helper.GetField. The
		/// compatibility columns go through the XML setters, and the GeneratedOn column is unpacked
		/// last.
		/// </summary>
		public void HydrateObject(IDataRecord Row)
		{
            String tempData = String.Empty;
			this._ID = Helper.GetField<Guid>(Row, "ID");
			this._FileDataID = Helper.GetField<Guid>(Row, "FileDataID");
            this._ParameterSetName = Helper.GetField<String>(Row, "ParameterSetName");
            this._ParameterSetNumber = Helper.GetField<String>(Row, "ParameterSetNumber");
			this._GeneratedBy = Helper.GetField<String>(Row, "GeneratedBy");
			// The raw column is held until the end for splitting. _GeneratedOn is written only
			// when the column is non-empty, so an empty column keeps the previous value.
			tempData = Helper.GetField<String>(Row, "GeneratedOn");
            // One try covers all three columns, so if the first setter throws, the firmware and
            // module columns are skipped as well. Lists already set stay in place, and empty
            // columns leave their lists as they were.
            try
            {
                CompatibleProcessorBoardListXML = Helper.GetField<String>(Row, "CompatibleProcessorBoard");
                CompatibleDriveFirmwareListXML = Helper.GetField<String>(Row, "CompatibleDriveFirmware");
                CompatibleDriveModuleListXML = Helper.GetField<String>(Row, "CompatibleDriveModule");
            }
            catch (Exception)
            {
            }
			this._BoosterInverter = Helper.GetField<Boolean>(Row, "BoosterInverter");
			this._MainInverter = Helper.GetField<Boolean>(Row, "MainInverter");
			this._GenerationNumber = Helper.GetField<int>(Row, "GenerationNumber");
			this._PartNumber = Helper.GetField<String>(Row, "PartNumber");
			this._TimeStamp = Helper.GetField<DateTime>(Row, "TimeStamp");
            // The column packs up to three pipe-separated parts: GeneratedOn,
            // InstalledSoftwareVersion and Calibrated. For example, "a|V1_2|true" gives
            // GeneratedOn "a", version "V1_2" and Calibrated true. A plain "a" sets only
            // GeneratedOn and leaves the other two as they were.
            if (tempData != String.Empty)
            {
                char[] delimiter = { '|' };
                // The limit of 3 keeps any further pipes inside the last part, so "a|b|true|x"
                // yields "true|x" as the third part and sets Calibrated to false.
                String[] stData = tempData.Split(delimiter, 3);
                this._GeneratedOn = stData[0];
                if (stData.Length > 1)
                {
                    this._InstalledSoftwareVersion = stData[1];
                }
                if (stData.Length > 2)
                {
                    // Only a case-insensitive "true" sets the flag. Any other third part,
                    // including an empty one from "a|b|", clears it.
                    if (stData[2].ToUpper() == "TRUE")
                    {
                        this._Calibrated = true;
                    }
                    else
                    {
                        this._Calibrated = false;
                    }
                }
            }
		}
		#endregion
	}
}
