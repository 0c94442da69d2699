namespace Selronex.Toolkit.Plf.DeviceInfo.ConfigCompatibility
{
   using System.Collections.Generic;
   using System.Xml.Serialization;

   /// <summary>
   /// A wrapper class that stores the configurations that exclude each other.
   /// </summary>
   public class ConfigurationCompatibilityMapping
   {
      /// <summary>
      /// The direction of the mapping.
      /// </summary>
      public enum Mode
      {
         /// <summary>
         /// OneWay maps only from Source to Target; the numeric values are what the XML serializer
         /// uses for the attribute.
         /// </summary>
         OneWay = 0,
         /// <summary>
         /// TwoWay applies the exclusion in both directions.
         /// </summary>
         TwoWay = 1,
      }

      /// <summary>
      /// Gets or sets the mappings.
      /// </summary>
      [XmlElement("Mapping")]
      public List<ConfigurationMap> Mappings { get; set; }

      /// <summary>
      /// Encapsulates the information for a Mapping configuration.
      /// </summary>
      public class ConfigurationMap
      {
         /// <summary>
         /// Gets or sets the source.
         /// </summary>
         [XmlAttribute]
         public int Source { get; set; }

         /// <summary>
         /// Gets or sets the target.
         /// </summary>
         [XmlAttribute]
         public int Target { get; set; }

         /// <summary>
         /// Gets or sets the mode.
         /// </summary>
         [XmlAttribute]
         public Mode Mode { get; set; }

         /// <summary>
         /// Gets or sets the excluded configs.
         /// </summary>
         [XmlElement]
         public IgnoredConfigs IgnoredConfigs { get; set; }
      }
   }
}
