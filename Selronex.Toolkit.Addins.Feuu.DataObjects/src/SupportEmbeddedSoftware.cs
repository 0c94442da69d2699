/*
 * Holds one support embedded software record: a name, a description, the SupportDNumberID and
 * SupportFileID links, generation details and two release flags. Values arrive through the
 * constructors, through the properties, or in one step from a data record via HydrateObject.
 * HydrateObject maps each column of the same name onto its field. The properties pass values
 * straight through, and their XmlElement names match the property names.
 */
namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
	using System;
	using System.Data;
	using Selronex.Toolkit.DataAccess.Converter;
	using System.Xml.Serialization;

	public class SupportEmbeddedSoftware : IDataFiller
	{
		#region Internal property declarations
		/// <summary>
		/// new System.Guid() gives the same value as Guid.Empty, which is also what the field would
		/// hold with no initializer.
		/// </summary>
		[NonSerialized] private Guid _ID = new System.Guid();
		[NonSerialized] private String _Name;
		[NonSerialized] private String _Description;
		[NonSerialized] private Guid _SupportDNumberID = new System.Guid();
		[NonSerialized] private Guid _SupportFileID = new System.Guid();
		[NonSerialized] private String _GeneratedBy;
		[NonSerialized] private String _GeneratedOn;
		/// <summary>
		/// Both release flags start false; only a constructor, a setter or HydrateObject can turn
		/// them on.
		/// </summary>
		[NonSerialized] private Boolean _ReleaseVersion = false;
		[NonSerialized] private Boolean _CurrentReleaseVersion = false;
		[NonSerialized] private DateTime _TimeStamp;
		#endregion

		#region Interface functions
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor. This one leaves Name,
		/// Description and the generation strings null, and TimeStamp at DateTime.MinValue.
		/// </summary>
		public SupportEmbeddedSoftware()
		{
			// default constructor.
		}

		/// <summary>
		/// Omits ID and TimeStamp, so the new instance keeps an empty Guid as its ID and
		/// DateTime.MinValue as its time stamp until they are assigned.
		/// </summary>
		public SupportEmbeddedSoftware // Generator: 4
			(
            String Name,
            String Description,
            Guid SupportDNumberID,
			Guid SupportFileID,
			String GeneratedBy,
			String GeneratedOn,
			Boolean ReleaseVersion,
            Boolean CurrentReleaseVersion
			)
		{
			this._Name = Name;
            this._Description = Description;
            this._SupportDNumberID = SupportDNumberID;
			this._SupportFileID = SupportFileID;
			this._GeneratedBy = GeneratedBy;
			this._GeneratedOn = GeneratedOn;
            this._ReleaseVersion = ReleaseVersion;
            this._CurrentReleaseVersion = CurrentReleaseVersion;
		}

        /// <summary>
        /// Sets every field, including ID and TimeStamp, which the shorter constructor leaves at
        /// their defaults.
        /// </summary>
        public SupportEmbeddedSoftware // Generator: 4
            (
            Guid ID,
            String Name,
            String Description,
            Guid SupportDNumberID,
            Guid SupportFileID,
            String GeneratedBy,
            String GeneratedOn,
            Boolean ReleaseVersion,
            Boolean CurrentReleaseVersion,
            DateTime TimeStamp
            )
        {
            this._ID = ID;
            this._Name = Name;
            this._Description = Description;
            this._SupportDNumberID = SupportDNumberID;
            this._SupportFileID = SupportFileID;
            this._GeneratedBy = GeneratedBy;
            this._GeneratedOn = GeneratedOn;
            this._ReleaseVersion = ReleaseVersion;
            this._CurrentReleaseVersion = CurrentReleaseVersion;
            this._TimeStamp = TimeStamp;
        }
        #endregion

		#region External property declarations 
        [XmlElement("ID")] // Generator: 9
        public Guid ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        [XmlElement("Name")] // Generator: 9
        public String Name // Generator: 10
		{
			get { return this._Name; }
			set { this._Name = value; }
		}

        [XmlElement("Description")] // Generator: 9
        public String Description // Generator: 10
        {
            get { return this._Description; }
            set { this._Description = value; }
        }

		[XmlElement("SupportDNumberID")] // Generator: 9
		public Guid SupportDNumberID
		{
            get { return this._SupportDNumberID; }
            set { this._SupportDNumberID = value; }
		}

		[XmlElement("SupportFileID")] // Generator: 9
		public Guid SupportFileID
		{
			get { return this._SupportFileID; }
			set { this._SupportFileID = value; }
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

        [XmlElement("ReleaseVersion")] // Generator: 9
        public Boolean ReleaseVersion // Generator: 10
        {
            get { return this._ReleaseVersion; }
            set { this._ReleaseVersion = value; }
        }

        [XmlElement("CurrentReleaseVersion")] // Generator: 9
        public Boolean CurrentReleaseVersion // Generator: 10
        {
            get { return this._CurrentReleaseVersion; }
            set { this._CurrentReleaseVersion = value; }
        }
        
        [XmlElement("TimeStamp")] // Generator: 9
		public DateTime TimeStamp
		{
			get { return this._TimeStamp; }
			set { this._TimeStamp = value; }
		}
		#endregion

		#region Interface functions for pk & fk dataaccess 
		/// <summary>
		/// Reads each column by the name of its field through Helper.GetField. Unlike
		/// InverterParameterInformation.HydrateObject, GeneratedOn is stored as read with no
		/// splitting, so InstalledSoftwareVersion and Calibrated have no counterpart here. No step
		/// is wrapped in a try, so any exception from Helper.GetField stops the copy partway and
		/// reaches the caller, with the earlier fields already overwritten.
		/// </summary>
		public void HydrateObject(IDataRecord Row)
		{
			this._ID = Helper.GetField<Guid>(Row, "ID");
            this._Name = Helper.GetField<String>(Row, "Name");
            this._Description = Helper.GetField<String>(Row, "Description");
            this._SupportDNumberID = Helper.GetField<Guid>(Row, "SupportDNumberID");
			this._SupportFileID = Helper.GetField<Guid>(Row, "SupportFileID");
			this._GeneratedBy = Helper.GetField<String>(Row, "GeneratedBy");
			this._GeneratedOn = Helper.GetField<String>(Row, "GeneratedOn");
            this._ReleaseVersion = Helper.GetField<Boolean>(Row, "ReleaseVersion");
            this._CurrentReleaseVersion = Helper.GetField<Boolean>(Row, "CurrentReleaseVersion");
            this._TimeStamp = Helper.GetField<DateTime>(Row, "TimeStamp");
		}
		#endregion
	}
}
