/*
 * Holds static compatibility state and defines XML-serializable exclusion records. Each
 * ConfigExclusions carries a ParameterId as an XML attribute and a nested ConfigIds element, whose
 * integer list is written as repeated Id elements.
 */
namespace Selronex.Toolkit.Plf.DeviceInfo.ConfigCompatibility
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using Logging;

    /// <summary>
    /// ConfigCompatibilityProvider
    /// </summary>
    public static class ConfigCompatibilityProvider
    {
        /// <summary>
        /// Not readonly, unlike the other fields, so it can be reassigned after type
        /// initialization.
        /// </summary>
        private static ConfigurationCompatibilityMapping configMapping;
        /// <summary>
        /// Holds pairs of integers; only the list reference is readonly, so entries can still be
        /// added or removed.
        /// </summary>
        private static readonly List<KeyValuePair<int, int>> SpecialParameterIds;
        private static readonly string RootDirectory;
        private static readonly string ComponentName;
    }

    /// <summary>
    /// ConfigExclusions
    /// </summary>
    public class ConfigExclusions
    {
        /// <summary>
        /// ParameterId
        /// </summary>
        [XmlAttribute]
        public int ParameterId;

        /// <summary>
        /// ConfigIds
        /// </summary>
        [XmlElement]
        public ConfigIds ConfigIds;
    }

    /// <summary>
    /// ConfigIds
    /// </summary>
    public class ConfigIds
    {
        /// <summary>
        /// Id
        /// </summary>
        [XmlElement("Id")]
        public List<int> Id = new List<int>();
    }
}
