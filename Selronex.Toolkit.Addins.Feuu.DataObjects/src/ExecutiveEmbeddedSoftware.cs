using System;
using System.Data;

using Selronex.Toolkit.DataAccess.Converter;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
	/// <summary>
	/// Represents a single Software file in the tds eExecSoftware table
	/// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Guid))]
    public class ExecutiveEmbeddedSoftware : IDataFiller
	{
		[NonSerialized()]
        private Guid _ID;
		[NonSerialized()]
        private string _Name;
		[NonSerialized()]
        private string _Description;
		[NonSerialized()]
        private Guid _ExecDNumberID;
		[NonSerialized()]
        private Guid _ExecFileID;
		[NonSerialized()]
        private string _GeneratedBy;
		[NonSerialized()]
        private string _GeneratedOn;
		[NonSerialized()]
        private bool _ReleaseVersion;
		[NonSerialized()]
        private bool _CurrentReleaseVersion;
		[NonSerialized()]
        private DateTime _TimeStamp;

		/// <summary>
		/// Creates a new instance of the ExecutiveEmbeddedSoftware object
		/// </summary>
        public ExecutiveEmbeddedSoftware()
        { }



        /// <summary>
		/// Creates a new instance of the ExecutiveEmbeddedSoftware object
		/// </summary>
		/// <param name="Name">The assigned name for the software release</param>
		/// <param name="Description">A descriptive name for the software</param>
		/// <param name="ExecDNumberID">The D number id for the software release - the Guid of the device we take from</param>
		/// <param name="ExecFileID">The Guid for the file that is associated with the software release</param>
		/// <param name="GeneratedBy">The individual or program to create with software build</param>
		/// <param name="GeneratedOn">The individaul or program host to the software build</param>
		/// <param name="ReleaseVersion"></param>
		/// <param name="CurrentReleaseVersion">True if this is the current release version</param>
        public ExecutiveEmbeddedSoftware(string Name, string Description, Guid ExecDNumberID, Guid ExecFileID, string GeneratedBy, string GeneratedOn, bool ReleaseVersion, bool CurrentReleaseVersion)
		{
			_Name = Name;
			_Description = Description;
			_ExecDNumberID = ExecDNumberID;
			_ExecFileID = ExecFileID;
			_GeneratedBy = GeneratedBy;
			_GeneratedOn = GeneratedOn;
			_ReleaseVersion = ReleaseVersion;
			_CurrentReleaseVersion = CurrentReleaseVersion;
		}

        /// <summary>
        /// Creates a new instance of the ExecutiveEmbeddedSoftware object
        /// </summary>
        /// <param name="ID">The assigned database GUID for the software release</param>
        /// <param name="Name">The assigned name for the software release</param>
        /// <param name="Description">A descriptive name for the software</param>
        /// <param name="ExecDNumberID">The D number id for the software release - used for download data object</param>
        /// <param name="ExecFileID">The Guid for the file that is associated with the software release</param>
        /// <param name="GeneratedBy">The individual or program to create with software build</param>
        /// <param name="GeneratedOn">The individaul or program host to the software build</param>
        /// <param name="ReleaseVersion"></param>
        /// <param name="CurrentReleaseVersion">True if this is the current release version</param>
        public ExecutiveEmbeddedSoftware(Guid ID, string Name, string Description, Guid ExecDNumberID, Guid ExecFileID, string GeneratedBy, string GeneratedOn, bool ReleaseVersion, bool CurrentReleaseVersion, DateTime TimeStamp)
		{
			_ID = ID;
			_Name = Name;
			_Description = Description;
			_ExecDNumberID = ExecDNumberID;
			_ExecFileID = ExecFileID;
			_GeneratedBy = GeneratedBy;
			_GeneratedOn = GeneratedOn;
			_ReleaseVersion = ReleaseVersion;
			_CurrentReleaseVersion = CurrentReleaseVersion;
			_TimeStamp = TimeStamp;
		}





		/// <summary>
		/// The Database GUID for the ExecutiveEmbeddedSoftware item
		/// </summary>
        [System.Xml.Serialization.XmlElement("ID")]
        public Guid ID
		{
			get { return _ID; }
			set{_ID=value;} 
		}
		/// <summary>
		/// The assigned name for the software release
		/// </summary>
        [System.Xml.Serialization.XmlElement("Name")]
        public string Name
		{
			get { return _Name; }
			set{_Name=value;} 
		}
		/// <summary>
		/// A descriptive name for the software
		/// </summary>
        [System.Xml.Serialization.XmlElement("Description")]
        public string Description
		{
			get { return _Description; }
			set{_Description=value;} 
		}
		/// <summary>
		/// The D number id for the software release  - the Guid of the device we take from
		/// </summary>
        [System.Xml.Serialization.XmlElement("ExecDNumberID")]
        public Guid ExecDNumberID
		{
			get { return _ExecDNumberID; }
			set{_ExecDNumberID=value;} 
		}
		/// <summary>
		/// The Guid for the file that is associated with the software release
		/// </summary>
        [System.Xml.Serialization.XmlElement("ExecFileID")]
        public Guid ExecFileID
		{
			get { return _ExecFileID; }
			set{_ExecFileID=value;} 
		}
		/// <summary>
		/// The individual or program to create with software build
		/// </summary>
        [System.Xml.Serialization.XmlElement("GeneratedBy")]
        public string GeneratedBy
		{
			get { return _GeneratedBy; }
			set{_GeneratedBy=value;} 
		}
		/// <summary>
		/// The individaul or program host to the software build
		/// </summary>
        [System.Xml.Serialization.XmlElement("GeneratedOn")]
        public string GeneratedOn
		{
			get { return _GeneratedOn; }
			set{_GeneratedOn=value;} 
		}
		/// <summary>
		/// > True indicates it's the released version of the software
		/// </summary>
        [System.Xml.Serialization.XmlElement("ReleaseVersion")]
        public bool ReleaseVersion
		{
			get { return _ReleaseVersion; }
			set{_ReleaseVersion=value;} 
		}
		/// <summary>
		/// True indicates this is the current release version
		/// </summary>
        [System.Xml.Serialization.XmlElement("CurrentReleaseVersion")]
        public bool CurrentReleaseVersion
		{
			get { return _CurrentReleaseVersion; }
			set{_CurrentReleaseVersion=value;} 
		}

        /// <summary>
        /// The database date time stamp for the software record
        /// </summary>
        [System.Xml.Serialization.XmlElement("TimeStamp")]
        public DateTime TimeStamp
		{
			get { return _TimeStamp; }
			set{_TimeStamp=value;} 
		}
        #region IDataFiller Members

        /// <summary>
        /// The row must contain all ten named columns. ReleaseVersion and CurrentReleaseVersion
        /// must convert to bool through Helper.GetField.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
		{
			_ID = Helper.GetField<Guid>(Row,"ID");
			_Name = Helper.GetField<string>(Row,"Name");
			_Description = Helper.GetField<string>(Row,"Description");
			_ExecDNumberID = Helper.GetField<Guid>(Row,"ExecDNumberID");
			_ExecFileID = Helper.GetField<Guid>(Row,"ExecFileID");
			_GeneratedBy = Helper.GetField<string>(Row,"GeneratedBy");
			_GeneratedOn = Helper.GetField<string>(Row,"GeneratedOn");
			_ReleaseVersion = Helper.GetField<bool>(Row,"ReleaseVersion");
			_CurrentReleaseVersion = Helper.GetField<bool>(Row,"CurrentReleaseVersion");
			_TimeStamp = Helper.GetField<DateTime>(Row,"TimeStamp");
		}
        #endregion
    }
}
