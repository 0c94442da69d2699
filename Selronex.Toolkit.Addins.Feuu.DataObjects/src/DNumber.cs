using System;
using System.Data;

using Selronex.Toolkit.DataAccess.Converter;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
	/// <summary>
	/// Represents a single Software file in the tds dNumber table
	/// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Guid))]
    public class DNumber : IDataFiller
    {
        [NonSerialized()]
        private Guid _ID;
        [NonSerialized()]
        private Guid _EquipmentID;
		[NonSerialized()]
        private Guid _GenerationID;
		[NonSerialized()]
        private string _Number;
		[NonSerialized()]
        private string _Issue;
		[NonSerialized()]
        private DateTime _TimeStamp;

		/// <summary>
		/// Creates a new instance of the DNumber object
		/// </summary>
		public DNumber()
		{
		}

		/// <summary>
		/// Creates a new instance of the DNumber object
		/// </summary>
		/// <param name="ID">GUID assigned by the database</param>
		/// <param name="EquipmentID">The equipment GUID this date number corrisponds to</param>
		/// <param name="GenerationID">The generation GUID this date number corrisponds to</param>
		/// <param name="Number">The software serial number</param>
		/// <param name="Issue">the software serial issue</param>
		public DNumber(Guid ID, Guid EquipmentID, Guid GenerationID, string Number, string Issue, DateTime TimeStamp)
		{
			_ID = ID;
			_EquipmentID = EquipmentID;
			_GenerationID = GenerationID;
			_Number = Number;
			_Issue = Issue;
			_TimeStamp = TimeStamp;
		}

        /// <summary>
        /// This overload leaves ID as Guid.Empty and TimeStamp as DateTime.MinValue until the row
        /// is stored.
        /// </summary>
        public DNumber(Guid EquipmentID, Guid GenerationID, string Number, string Issue)
        {
            _EquipmentID = EquipmentID;
            _GenerationID = GenerationID;
            _Number = Number;
            _Issue = Issue;
        }

		/// <summary>
		/// Number and Issue are joined by one space, for example "D123" and "B" give "D123 B". A
		/// null part leaves only the space on that side.
		/// </summary>
		public string NumberAndIssue
		{
			get { return string.Format("{0} {1}", _Number, _Issue); }
		}

        /// <summary>
        /// The Database GUID for the item
        /// </summary>
        [System.Xml.Serialization.XmlElement("ID")]
        public Guid ID
		{
			get { return _ID; }
			set{_ID=value;} 
		}
		/// <summary>
		/// The Database GUID for the equipment type entry associated with the software in question
		/// </summary>
        [System.Xml.Serialization.XmlElement("EquipmentID")]
        public Guid EquipmentID
		{
			get { return _EquipmentID; }
			set{_EquipmentID=value;} 
		}
		/// <summary>
		/// The Database GUID for the generation id associated with the software in question
		/// </summary>
        [System.Xml.Serialization.XmlElement("GenerationID")]
        public Guid GenerationID
		{
			get { return _GenerationID; }
			set{_GenerationID=value;} 
		}
		/// <summary>
		/// The assigned software D Number - part one of two-part software identifier 
		/// </summary>
		[System.Xml.Serialization.XmlElement("Number")]
        public string Number
		{
			get { return _Number; }
			set{_Number=value;} 
		}
		/// <summary>
		/// The assigned software issue - part two of two-part software identifier 
		/// </summary>
		[System.Xml.Serialization.XmlElement("Issue")]
        public string Issue
		{
			get { return _Issue; }
			set{_Issue=value;} 
		}
        /// <summary>
        /// Time stamp (added for eEdits but not utilized in filling the class)
        /// </summary>
        [System.Xml.Serialization.XmlElement("TimeStamp")]
        public DateTime TimeStamp
		{
			get { return _TimeStamp; }
			set{_TimeStamp=value;} 
		}

        #region IDataFiller Members

        /// <summary>
        /// The row must carry ID, EquipmentID, GenerationID, Number, Issue and TimeStamp columns.
        /// TimeStamp is filled here as well, so both constructors and this method set it.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
		{
			_ID = Helper.GetField<Guid>(Row,"ID");
			_EquipmentID = Helper.GetField<Guid>(Row,"EquipmentID");
			_GenerationID = Helper.GetField<Guid>(Row,"GenerationID");
			_Number = Helper.GetField<string>(Row,"Number");
			_Issue = Helper.GetField<string>(Row,"Issue");
			_TimeStamp = Helper.GetField<DateTime>(Row,"TimeStamp");
		}
        #endregion


        /// <summary>
        /// This is for testing purposes only
        /// </summary>
        /// <returns></returns>
        public override string ToString()
		{
			// The output has the form "D123 B/{generation guid}/{equipment guid}".
			return String.Format("{0}/{1}/{2}",NumberAndIssue, GenerationID, EquipmentID);
		}
	}
}
