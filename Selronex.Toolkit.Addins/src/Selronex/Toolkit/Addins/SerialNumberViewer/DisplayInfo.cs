/*
 * One serializable row of a serial-number view, with string columns, a configuration reference and
 * a read status, and a PropertyChanged event for data binding. Each property is written as an XML
 * element with a fixed name.
 */
using System;
using System.ComponentModel;
using Selronex.Toolkit.Plf.CommsCore;
using System.Xml.Serialization;

namespace Selronex.Toolkit.Addins.SerialNumberViewer
{
    [Serializable]
    public class DisplayInfo : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler _PropertyChanged;
        [NonSerialized]
        private string _Sort;
        [NonSerialized]
        private string _Interface;
        [NonSerialized]
        private string _Device;
        [NonSerialized]
        private string _Name;
        [NonSerialized]
        private string _Value;
        [NonSerialized]
        private ConfigurationReference _ConfigItem;
        [NonSerialized]
        private ConfigReadStatus _ReadSatus;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The fixed element names keep the XML layout the same even if a property is renamed.
        /// </summary>
        [XmlElement("Sort")]
        public string Sort
        {
            get;
            set;
        }

        [XmlElement("Interface")]
        public string Interface
        {
            get;
            set;
        }

        [XmlElement("Device")]
        public string Device
        {
            get;
            set;
        }

        [XmlElement("Name")]
        public string Name
        {
            get;
            set;
        }

        [XmlElement("Value")]
        public string Value
        {
            get;
            set;
        }

        [XmlElement("ConfigItem")]
        public ConfigurationReference ConfigItem
        {
            get;
            set;
        }

        /// <summary>
        /// The element name repeats the property's own spelling, so existing XML only matches while
        /// both keep it.
        /// </summary>
        [XmlElement("ReadSatus")]
        public ConfigReadStatus ReadSatus
        {
            get;
            set;
        }

        /// <summary>
        /// Waiting is the zero value, so a new row's ReadSatus starts as Waiting until it is set to
        /// Recieved.
        /// </summary>
        public enum ConfigReadStatus
        {
            Waiting,
            Recieved
        }
    }
}
