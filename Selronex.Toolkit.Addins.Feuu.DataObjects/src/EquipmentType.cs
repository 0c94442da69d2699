using System;
using System.Data;

using Selronex.Toolkit.DataAccess.Converter;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    /// <summary>
    /// Represents a single device in the tds eDevices table
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Guid))]
    public class EquipmentType : IDataFiller
    {
        [NonSerialized()]
        private Guid _ID = Guid.Empty;
        [NonSerialized()]
        private string _Name;
        [NonSerialized()]
        private string _Description;
        [NonSerialized()]
        private DateTime _TimeStamp;

        /// <summary>
        /// Creates a new instance of the EquipmentType object
        /// </summary>
        public EquipmentType()
        {
        }


        /// <summary>
        /// Creates a new instance of the EquipmentType object
        /// </summary>
        /// <param name="ID">Assigned database ID</param>
        /// <param name="Name">The equipment type Name</param>
        public EquipmentType(Guid ID, string Name, string Description, DateTime TimeStamp)
        {
            _ID = ID;
            _Name = Name;
            _Description = Description;
            _TimeStamp = TimeStamp;
        }

        /// <summary>
        /// This overload leaves ID as Guid.Empty and TimeStamp as DateTime.MinValue until the
        /// database assigns them.
        /// </summary>
        public EquipmentType(string Name, string Description)
        {
            _Name = Name;
            _Description = Description;
        }





        /// <summary>
        /// The ID (GUID) of the currently selected equipment type
        /// </summary>
        [System.Xml.Serialization.XmlElement("GuidID")]
        public Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// The Name of the currently selected equipment type
        /// </summary>
        [System.Xml.Serialization.XmlElement("Name")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// The Description of the currently selected equipment type
        /// </summary>
        [System.Xml.Serialization.XmlElement("Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }


        [System.Xml.Serialization.XmlElement("TimeStamp")]
        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }

        #region IDataFiller Members

        /// <summary>
        /// This fills every field from a row that must contain the columns ID, Name, Description
        /// and TimeStamp.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            _ID = Helper.GetField<Guid>(Row, "ID");
            _Name = Helper.GetField<string>(Row, "Name");            
            _Description = Helper.GetField<string>(Row, "Description");            
            _TimeStamp = Helper.GetField<DateTime>(Row, "TimeStamp");
        }
        #endregion
    }

}
