using System;
using System.Data;
using Selronex.Toolkit.DataAccess.Converter;


namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    /// <summary>
    /// Represents a single generation in the tds generation table
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Guid))]
    public class Generation : IDataFiller
    {
        [NonSerialized()]
        private Guid _ID;
        [NonSerialized()]
        private int _GenerationNumber;
        [NonSerialized()]
        private string _Name;
        [NonSerialized()]
        private string _Description;
        [NonSerialized()]
        private DateTime _TimeStamp;

        /// <summary>
        /// Creates a new instance of the Generation object
        /// </summary>
        public Generation()
        {
        }


        /// <summary>
        /// Creates a new instance of the Generation object
        /// </summary>
        /// <param name="ID">Assigned database ID</param>
        /// <param name="GenerationNumber">The generation generation number</param>
        /// <param name="Name">The descriptive name of the generation</param>
        /// <param name="Description">The description of the generation</param>
        public Generation(Guid ID, int GenerationNumber, string Name, string Description, DateTime TimeStamp)
        {
            _ID = ID;
            _GenerationNumber = GenerationNumber;
            _Name = Name;
            _Description = Description;
            _TimeStamp = TimeStamp;

        }

        /// <summary>
        /// Creates a new instance of the Generation object
        /// </summary>
        /// <param name="GenerationNumber">The generation generation number</param>
        /// <param name="Name">The descriptive name of the generation</param>
        /// <param name="Description">The description of the generation</param>
        public Generation(int GenerationNumber, string Name, string Description)
        {
            _GenerationNumber = GenerationNumber;
            _Name = Name;
            _Description = Description;
        }





        /// <summary>
        /// The GUID of the currently selected generation
        /// </summary>
        [System.Xml.Serialization.XmlElement("ID")]
        public Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// The Generation Number of the generation object
        /// </summary>
        [System.Xml.Serialization.XmlElement("GenerationNumber")]
        public int GenerationNumber
        {
            get { return _GenerationNumber; }
            set { _GenerationNumber = value; }
        }

        /// <summary>
        /// The descriptive Name of the generation object
        /// </summary>
        [System.Xml.Serialization.XmlElement("Name")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// The description of the generation object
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
        /// Sets the generation object with the values from the passed IDataRecord 
        /// </summary>
        /// <param name="Row">IDataRecord object filled from a database query</param>
        public void HydrateObject(IDataRecord Row)
        {
            _ID = Helper.GetField<Guid>(Row, "ID");
            _GenerationNumber = Helper.GetField<int>(Row, "Generation"); 
            _Name = Helper.GetField<string>(Row, "Name");
            _Description = Helper.GetField<string>(Row, "Description");
            _TimeStamp = Helper.GetField<DateTime>(Row, "TimeStamp");
        }
        #endregion
    }
}
