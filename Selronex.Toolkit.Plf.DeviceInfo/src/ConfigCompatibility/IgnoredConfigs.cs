namespace Selronex.Toolkit.Plf.DeviceInfo.ConfigCompatibility
{
   using System.Collections.Generic;
   using System.Xml.Serialization;

   /// <summary>
   /// Stores a list of configurations to ignore.
   /// </summary>
   public class IgnoredConfigs
   {
      /// <summary>
      /// Gets or sets the IgnoredConfigs.
      /// </summary>
      [XmlElement]
      public List<ConfigExclusions> ConfigExclusions { get; set; }
   }
}
