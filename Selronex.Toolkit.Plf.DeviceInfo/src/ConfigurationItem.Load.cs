using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public partial class ConfigurationItem
    {
        internal const string ShortNameTag = "SName";

        /// <summary>
        /// Reads a "CfItem" node of the section named by xmlHeader.
        /// </summary>
        internal ConfigurationItem(XmlNode node, int generation, string xmlHeader, XmlNamespaceManager ns, ICfgOptions cfgOptions, ILoggingService logger)
        {
            this.cfgOptions = cfgOptions;
            this.logger = logger;
            this.generation = generation;
            this.XmlHeader = xmlHeader;
            this.id = RepositoryXml.Text(node, IdTag, ns);
            this.paramId = RepositoryXml.Int(node, ParamIdTag, ns, -1);
            this.configType = RepositoryXml.Int(node, ConfigTypeTag, ns, -1);
            this.longName = RepositoryXml.Text(node, ItemNameTag, ns);
            this.shortName = RepositoryXml.Text(node, ShortNameTag, ns) ?? this.longName;
            this.optional = RepositoryXml.Flag(node, OptionalTag, ns);
            this.hidden = RepositoryXml.Flag(node, HiddenTag, ns);
            this.readonlyflag = RepositoryXml.Flag(node, ReadOnlyTag, ns);
            this.elements = new ConfigurationElements(node.SelectNodes(ConfigElementTag), ns, cfgOptions, logger);
            this.variantCategories = new ReadOnlyCollection<string>(
                this.elements.SelectMany(e => e.VariantCategoriesNeeded).Distinct().ToList());
        }

        /// <summary>
        /// Reads every "CfItem" of a section.
        /// </summary>
        internal static IEnumerable<ConfigurationItem> ReadAll(XmlNode section, int generation, XmlNamespaceManager ns, ICfgOptions cfgOptions, ILoggingService logger)
        {
            foreach (XmlNode node in section.SelectNodes(ConfigItemTag))
            {
                yield return new ConfigurationItem(node, generation, section.Name, ns, cfgOptions, logger);
            }
        }
    }

    public partial class ConfigurationItems
    {
        internal ConfigurationItems(IEnumerable<ConfigurationItem> items, ICfgOptions cfgOptions, ILoggingService logger)
        {
            this.cfgOptions = cfgOptions;
            this.logger = logger;
            this.itemIndexedByID = new SortedList<string, ConfigurationItem>();
            this.itemIndexedByName = new SortedList<string, ConfigurationItem>();
            foreach (ConfigurationItem item in items)
            {
                this.itemIndexedByID.Add(item.ID, item);

                // Names repeat across parameters, so the item ID follows the name in the key.
                this.itemIndexedByName.Add(item.Name + "\t" + item.ID, item);
            }
        }

        /// <summary>
        /// The items in ID order
        /// </summary>
        internal IList<ConfigurationItem> Items
        {
            get { return this.itemIndexedByID.Values; }
        }

        /// <summary>
        /// Whether an item of the given configuration (CTp) exists for the parameter
        /// </summary>
        /// <param name="parameterId">The parameter ID without the device's offset</param>
        /// <param name="configurationId">The configuration ID</param>
        public bool ContainsConfiguration(int parameterId, int configurationId)
        {
            return this.itemIndexedByID.Values.Any(item => item.ParameterId == parameterId && item.ConfigurationType == configurationId);
        }

        /// <summary>
        /// Retrieve an item by its ID
        /// </summary>
        /// <returns>The item or null if there is none</returns>
        internal ConfigurationItem ById(string id)
        {
            ConfigurationItem item;
            return id != null && this.itemIndexedByID.TryGetValue(id, out item) ? item : null;
        }
    }
}
