/*
 * Pairs a Guid ID with a string SystemID as a mutable data object, filled by constructor or setter
 * and written by XmlSerializer as the ID and SystemID elements.
 */
using System;
using System.Xml.Serialization;

namespace Selronex.Toolkit.Addins.Audit.DataObjects
{
    [Serializable]
    public class AuditDataSystem
    {
        #region Fields

        [NonSerialized]
        private Guid _id;

        /// <summary>
        /// A string here, whereas AuditDataAudit.SystemID is a Guid, so the two values are not
        /// interchangeable.
        /// </summary>
        [NonSerialized]
        private string _systemID;

        #endregion Fields

        #region Constructors

        public AuditDataSystem()
        {
        }

        public AuditDataSystem(Guid id, string systemID)
        {
            _id = id;
            _systemID = systemID;
        }

        /// <summary>
        /// Sets only SystemID; ID stays default(Guid) until assigned.
        /// </summary>
        public AuditDataSystem(string systemID)
        {
            _systemID = systemID;
        }

        #endregion Constructors

        #region Public Properties

        [XmlElement("ID")]
        public Guid ID { get { return _id; } set { _id = value; } }
        [XmlElement("SystemID")]
        public string SystemID { get { return _systemID; } set { _systemID = value; } }

        #endregion Public Properties
    }
}
