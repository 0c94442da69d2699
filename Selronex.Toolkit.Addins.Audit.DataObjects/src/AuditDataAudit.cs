/*
 * Holds one audit record as a mutable object: an ID, a Guid SystemID, an AuditDate, a Comment and
 * a Description. Values come in through the constructors or setters and go out through the
 * getters, which XmlSerializer also uses to write each property as its named element.
 */
using System;
using System.Xml.Serialization;

namespace Selronex.Toolkit.Addins.Audit.DataObjects
{
    [Serializable]
    public class AuditDataAudit
    {
        #region Fields

        /// <summary>
        /// Every field here is [NonSerialized], so runtime formatters that honor [Serializable]
        /// skip them, while XmlSerializer ignores both attributes and reads and writes the public
        /// properties instead.
        /// </summary>
        [NonSerialized]
        private DateTime _auditDate;

        [NonSerialized]
        private string _comment;

        [NonSerialized]
        private string _description;

        [NonSerialized]
        private Guid _id;

        [NonSerialized]
        private Guid _systemID;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; fields keep their defaults,
        /// e.g. AuditDate is DateTime.MinValue and both strings are null.
        /// </summary>
        public AuditDataAudit()
        {
        }

        public AuditDataAudit(Guid id, Guid systemID, DateTime auditDate, string comment, string description)
        {
            _id = id;
            _systemID = systemID;
            _auditDate = auditDate;
            _comment = comment;
            _description = description;
        }

        /// <summary>
        /// Same as the five-argument overload, except _id keeps default(Guid) until ID is assigned.
        /// </summary>
        public AuditDataAudit(Guid systemID, DateTime auditDate, string comment,
            string description)
        {
            _systemID = systemID;
            _auditDate = auditDate;
            _comment = comment;
            _description = description;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// These element names fix the XML shape; renaming one stops existing documents from
        /// filling that property.
        /// </summary>
        [XmlElement("ID")]
        public Guid ID { get { return _id; } set { _id = value; } }
        [XmlElement("SystemID")]
        public Guid SystemID { get { return _systemID; } set { _systemID = value; } }
        [XmlElement("AuditDate")]
        public DateTime AuditDate { get { return _auditDate; } set { _auditDate = value; } }
        [XmlElement("Comment")]
        public string Comment { get { return _comment; } set { _comment = value; } }
        [XmlElement("Description")]
        public string Description { get { return _description; } set { _description = value; } }

        #endregion Public Properties
    }
}
