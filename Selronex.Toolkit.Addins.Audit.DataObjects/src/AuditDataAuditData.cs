/*
 * Holds one audit data item as a mutable object: its own ID, an AuditID Guid, the fields Name,
 * Variant, Generation, DeviceBaseID and ConfigurationID, a DataDescription and the Data text.
 * Values come in through the constructors or setters and go out through the getters, which
 * XmlSerializer also uses with the element name given on each property.
 */
using System;
using System.Xml.Serialization;

namespace Selronex.Toolkit.Addins.Audit.DataObjects
{
    [Serializable]
    public class AuditDataAuditData
    {
        #region Fields

        /// <summary>
        /// Each field is [NonSerialized], so runtime formatters that honor [Serializable] skip it;
        /// XmlSerializer does not look at this attribute and serializes the public properties.
        /// </summary>
        [NonSerialized]
        private Guid _auditID;

        [NonSerialized]
        private string _configurationID;

        /// <summary>
        /// No value is validated or trimmed; null and empty strings are stored and returned as
        /// given.
        /// </summary>
        [NonSerialized]
        private string _data;

        [NonSerialized]
        private string _dataDescription;

        /// <summary>
        /// Generation and DeviceBaseID stay 0 after the parameterless constructor when XML omits
        /// their elements.
        /// </summary>
        [NonSerialized]
        private int _deviceBaseID;

        [NonSerialized]
        private int _generation;

        [NonSerialized]
        private Guid _id;

        [NonSerialized]
        private string _name;

        [NonSerialized]
        private string _variant;

        #endregion Fields

        #region Constructors

        public AuditDataAuditData()
        {
        }

        /// <summary>
        /// Arguments are assigned by position, and neighbours share types (two ints, then three
        /// strings), so swapped arguments still compile.
        /// </summary>
        public AuditDataAuditData(Guid id, Guid auditID, string name, string variant, int generation, int deviceBaseID, string configurationID, string dataDescription, string data)
        {
            _id = id;
            _auditID = auditID;
            _name = name;
            _variant = variant;
            _generation = generation;
            _deviceBaseID = deviceBaseID;
            _configurationID = configurationID;
            _dataDescription = dataDescription;
            _data = data;
        }

        /// <summary>
        /// Omits id, so _id keeps default(Guid) until ID is set.
        /// </summary>
        public AuditDataAuditData(
            Guid auditID,
            string name,
            string variant,
            int generation,
            int deviceBaseID,
            string configurationID,
            string dataDescription,
            string data)
        {
            _auditID = auditID;
            _name = name;
            _variant = variant;
            _generation = generation;
            _deviceBaseID = deviceBaseID;
            _configurationID = configurationID;
            _dataDescription = dataDescription;
            _data = data;
        }

        #endregion Constructors

        #region Public Properties

        [XmlElement("ID")]
        public Guid ID { get { return _id; } set { _id = value; } }
        [XmlElement("AuditID")]
        public Guid AuditID { get { return _auditID; } set { _auditID = value; } }
        [XmlElement("Name")]
        public string Name { get { return _name; } set { _name = value; } }
        [XmlElement("Variant")]
        public string Variant { get { return _variant; } set { _variant = value; } }
        [XmlElement("Generation")]
        public int Generation { get { return _generation; } set { _generation = value; } }
        [XmlElement("DeviceBaseID")]
        public int DeviceBaseID { get { return _deviceBaseID; } set { _deviceBaseID = value; } }
        [XmlElement("ConfigurationID")]
        public string ConfigurationID { get { return _configurationID; } set { _configurationID = value; } }
        [XmlElement("DataDescription")]
        public string DataDescription { get { return _dataDescription; } set { _dataDescription = value; } }
        [XmlElement("Data")]
        public string Data { get { return _data; } set { _data = value; } }

        #endregion Public Properties
    }
}
