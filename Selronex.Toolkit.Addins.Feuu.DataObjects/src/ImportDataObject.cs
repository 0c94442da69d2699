/*
 * Bundles the lists of record objects that make up one import, so they can be passed around or
 * serialized as a single XML document. The record objects include DNumber, EquipmentType,
 * Generation and ExecutiveEmbeddedSoftware, each of which fills itself from a database row through
 * HydrateObject. A caller either fills the lists on a default-built object or hands complete lists
 * to the second constructor. Each list is then read or replaced through a property whose
 * XmlElement attribute makes its items appear as repeated elements.
 */
using System;
using Selronex.Toolkit.DataAccess.Converter;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Selronex.Toolkit.Addins.Feuu.DataObjects
{
    public class ImportDataObject
    {

        #region >----- Variable Declarations -----<
        /// <summary>
        /// Every list starts empty, so a default-built object returns empty lists rather than null
        /// until a setter or the full constructor changes them.
        /// </summary>
        [NonSerialized()]
        private List<DNumber> _dnumber = new List<DNumber>();
        [NonSerialized()]
        private List<EquipmentType> _equipmentType = new List<EquipmentType>();
        [NonSerialized()]
        private List<Generation> _generation = new List<Generation>();
        [NonSerialized()]
        private List<ExecutiveEmbeddedSoftware> _executiveEmbeddedSoftware = new List<ExecutiveEmbeddedSoftware>();
        [NonSerialized()]
        private List<SupportEmbeddedSoftware> _supportEmbeddedSoftware = new List<SupportEmbeddedSoftware>();
        [NonSerialized()]
        private List<InverterEmbeddedSoftware> _inverterEmbeddedSoftware = new List<InverterEmbeddedSoftware>();
        [NonSerialized()]
        private List<InverterParameterInformation> _inverterParameterInformation = new List<InverterParameterInformation>();
        [NonSerialized()]
        private List<FileType> _fileType = new List<FileType>();
        [NonSerialized()]
        private List<FileData> _fileData = new List<FileData>();
        #endregion   //-- End of Member Variable Region --//

        #region >----- Constructors -----<
        public ImportDataObject()
        {

        }
        /// <summary>
        /// The list references are stored as passed, without copying, so the caller and this object
        /// share the same lists. A null argument leaves that property null instead of empty.
        /// </summary>
        public ImportDataObject(List<DNumber> dNumber, List<EquipmentType> equipmentType, List<Generation> generation, List<ExecutiveEmbeddedSoftware> executiveEmbeddedSoftware, List<SupportEmbeddedSoftware> supportEmbeddedSoftware, List<InverterEmbeddedSoftware> inverterEmbeddedSoftware, List<InverterParameterInformation> inverterParameterInformation, List<FileType> fileType, List<FileData> fileData)
        {
            _dnumber = dNumber;
            _equipmentType = equipmentType;
            _generation = generation;
            _executiveEmbeddedSoftware = executiveEmbeddedSoftware;
            _supportEmbeddedSoftware = supportEmbeddedSoftware;
            _inverterEmbeddedSoftware = inverterEmbeddedSoftware;
            _inverterParameterInformation = inverterParameterInformation;
            _fileType = fileType;
            _fileData = fileData;

        }
        #endregion

        #region >---------- Properties ----------<
        /// <summary>
        /// Because XmlElement is placed on a list, each item is written as its own DNumber element
        /// directly under the parent, with no wrapping collection element. Every list property
        /// below follows the same pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DNumber")]
        public List<DNumber> DNumber
        {
            get { return _dnumber; }
            set { _dnumber = value; }
        }
        [System.Xml.Serialization.XmlElement("EquipmentType")]
        public List<EquipmentType> EquipmentType
        {
            get { return _equipmentType; }
            set { _equipmentType = value; }
        }
        /// <summary>
        /// The GenerationNumber value serialized for these items is the one
        /// Generation.HydrateObject reads from the column named Generation.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Generation")]
        public List<Generation> Generation
        {
            get { return _generation; }
            set { _generation = value; }
        }
        [System.Xml.Serialization.XmlElement("ExecutiveEmbeddedSoftware")]
        public List<ExecutiveEmbeddedSoftware> ExecutiveEmbeddedSoftware
        {
            get { return _executiveEmbeddedSoftware; }
            set { _executiveEmbeddedSoftware = value; }
        }
        [System.Xml.Serialization.XmlElement("SupportEmbeddedSoftware")]
        public List<SupportEmbeddedSoftware> SupportEmbeddedSoftware
        {
            get { return _supportEmbeddedSoftware; }
            set { _supportEmbeddedSoftware = value; }
        }
        [System.Xml.Serialization.XmlElement("InverterEmbeddedSoftware")]
        public List<InverterEmbeddedSoftware> InverterEmbeddedSoftware
        {
            get { return _inverterEmbeddedSoftware; }
            set { _inverterEmbeddedSoftware = value; }
        }
        [System.Xml.Serialization.XmlElement("InverterParameterInformation")]
        public List<InverterParameterInformation> InverterParameterInformation
        {
            get { return _inverterParameterInformation; }
            set { _inverterParameterInformation = value; }
        }
        [System.Xml.Serialization.XmlElement("FileType")]
        public List<FileType> FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }
        /// <summary>
        /// Like the other setters, this replaces the whole list reference, so this object no longer
        /// sees the list it held before.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FileData")]
        public List<FileData> FileData
        {
            get { return _fileData; }
            set { _fileData = value; }
        }
        #endregion        // End of Properties Region

    }
}
