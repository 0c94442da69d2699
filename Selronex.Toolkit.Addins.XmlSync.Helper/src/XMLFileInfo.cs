/*
 * A serializable record describing one XML file: its file name, directory, version, update time,
 * type, name and sync status. Each property setter stores the value and then raises
 * PropertyChanged, so bound views can refresh. XML serialization goes through the public
 * properties under their XmlElement names, while the backing fields are marked NonSerialized and
 * are skipped by binary serialization.
 */
using System;
using System.ComponentModel;

namespace Selronex.Toolkit.Addins.XmlSync.Helper                                 {
   [Serializable]
   public class XMLFileInfo : System.ComponentModel.INotifyPropertyChanged     {

      /// <summary>
      /// Checking is the first member, so it is the default value a new instance holds until
      /// SyncRequiredSatus is set.
      /// </summary>
      public enum SyncStatus {
                               Checking,
                               Different,
                               Same,
                               Server_Only,
                               Always_Synchronized,
                               Local_Copy_Newer
                             }
      #region property_changed
      public event PropertyChangedEventHandler PropertyChanged;
      private void NotifyPropertyChanged(String info)
           {
            if (PropertyChanged != null)
                  {
                  // Any exception thrown by a subscriber is swallowed here, so a setter always
                  // finishes after storing its value.
                  try
                        {
                        PropertyChanged(this, new PropertyChangedEventArgs(info));
                        }
                  catch { }
                  }
           }
      #endregion

      /// <summary>
      /// The backing fields are NonSerialized, so binary serialization keeps only the event field's
      /// state; XML serialization reads and writes them through the properties below.
      /// </summary>
      [NonSerialized]
      private string _directory = String.Empty;
      [NonSerialized]
      private string _fileName = String.Empty;
      [NonSerialized]
      private string _version = String.Empty;
      [NonSerialized]
      private string _etype = String.Empty;
      [NonSerialized]
      private string _name = String.Empty;
      [NonSerialized]
      private DateTime _updated;
      [NonSerialized]
      private XMLFileInfo.SyncStatus _syncRequiredSatus;


      // Keep the parameterless constructor for XML serialization
      public XMLFileInfo()
           {}

      // This constructor allows us to set all the values
      public XMLFileInfo(string Filename, string Version, DateTime Updated,
                         string EType, string Name)
           {
            // This constructor does not set the directory or the status: the directory stays empty
            // and the status stays Checking.
            _fileName = Filename;
            _version  = Version;
            _updated  = Updated;
            _etype    = EType;
            _name     = Name;
           }

      // public wrappers with [xml serializable xmlelement] attributes 
      // core fields
      [System.Xml.Serialization.XmlElement("FileName")]
      public String FileName
           {
            get { return _fileName; }
            // An empty property name tells listeners that every property may have changed, not
            // just this one.
            set { _fileName = value; NotifyPropertyChanged(""); }
           }

      [System.Xml.Serialization.XmlElement("DirectoryName")]
      public String DirectoryName
           {
            get { return _directory; }
            // Every backslash is removed, so "Data\Xml" is stored as "DataXml"; a null value
            // throws here before any event is raised.
            set { _directory = value.Replace("\\", ""); NotifyPropertyChanged(""); }
           }

      [System.Xml.Serialization.XmlElement("Version")]
      public String Version
           {
            get { return _version; }
            set { _version = value; NotifyPropertyChanged(""); }
           }

      [System.Xml.Serialization.XmlElement("Updated")]
      public DateTime Updated
           {
            get { return _updated; }
            set { _updated = value; NotifyPropertyChanged(""); }
           }

      [System.Xml.Serialization.XmlElement("EType")]
      public String EType
           {
            get { return _etype; }
            set { _etype = value; NotifyPropertyChanged(""); }
           }

      [System.Xml.Serialization.XmlElement("Name")]
      public String Name
           {
            get { return _name; }
            set { _name = value; NotifyPropertyChanged(""); }
           }

      /// <summary>
      /// The element name is the backing field's spelling, so XML written or read by this class
      /// uses "_syncRequiredSatus" as the tag.
      /// </summary>
      [System.Xml.Serialization.XmlElement("_syncRequiredSatus")]
      public XMLFileInfo.SyncStatus SyncRequiredSatus
           {
            get { return _syncRequiredSatus; }
            set { _syncRequiredSatus = value; NotifyPropertyChanged("_syncRequiredSatus"); }
           }
      }
}
