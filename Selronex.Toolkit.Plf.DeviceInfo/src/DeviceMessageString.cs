using System;
using System.Xml;
using System.Xml.Serialization;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
   /// Represents a Device Message String from GenXmlContentFile
   /// </summary>
   public class DeviceMessageString
   {
      /// <summary>
      /// The Generation value (in hex) as string (will be a varying length - no fixed length fields)
      /// </summary>
      [XmlElement("Generation")]
      public string Generation { get; set; }

      /// <summary>
      /// The message ID (in decimal) as string (will be a varying length - no fixed length fields)
      /// </summary>
      [XmlElement("MessageID")]
      public string MessageID { get; set; }

      /// <summary>
      /// The message
      /// </summary>
      [XmlElement("Message")]
      public string Message { get; set; }
   }

}
