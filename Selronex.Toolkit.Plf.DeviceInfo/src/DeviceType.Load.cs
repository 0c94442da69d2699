using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public partial class DeviceType
    {
        private const string GenerationTag = "Gen";

        private const string NameTag = "Name";

        private const string ParametersTag = "Params";

        private const string ConfigurationsTag = "CfgParams";

        /// <summary>
        /// Name text of the variant categories that hold product variants (the others hold model variants).
        /// </summary>
        private const string ProductCategoryText = "Product";

        /// <summary>
        /// A generation file in the repository's Exml folder.
        /// </summary>
        internal DeviceType(string xmlFileName, ICfgOptions cfgOptions, ILoggingService logger)
        {
            this.cfgOptions = cfgOptions;
            this.logger = logger;
            this.xmlFileName = xmlFileName;
        }

        /// <summary>
        /// Reads the generation ("Gen"), name, parameters ("Params"/"Param"), configuration items
        /// ("CfgParams"/"CfItem") and variants ("Variants") of the file, then raises DataFileParsed.
        /// </summary>
        internal void Parse()
        {
            var doc = new XmlDocument();
            doc.Load(this.FullXmlFileName);
            XmlNamespaceManager ns = RepositoryXml.Namespaces(doc);
            XmlElement root = doc.DocumentElement;
            this.generation = RepositoryXml.Int(root, GenerationTag, null, -1);
            this.name = RepositoryXml.Text(root, NameTag, null);

            var details = new ParameterDetails(this.logger);
            XmlNode parameters = root.SelectSingleNode(ParametersTag);
            if (parameters != null)
            {
                foreach (XmlNode node in parameters.SelectNodes(ParameterDetail.ParameterTag))
                {
                    details.Add(new ParameterDetail(node, this.generation, ns, this.logger));
                }
            }

            XmlNode configurations = root.SelectSingleNode(ConfigurationsTag);
            this.configurationItems = new ConfigurationItems(
                configurations == null
                    ? Enumerable.Empty<ConfigurationItem>()
                    : ConfigurationItem.ReadAll(configurations, this.generation, ns, this.cfgOptions, this.logger),
                this.cfgOptions,
                this.logger);

            this.variants = new Variants(root.SelectSingleNode(VariantTags.VariantsTag));
            this.variantTemplate = new VariantTemplate(this.variants);
            this.hasVariants = this.variants.CategoryCount > 0;
            this.hasProductVariants = false;
            for (int c = 0; c < this.variants.CategoryCount; c++)
            {
                this.hasProductVariants |= this.variants[c].Name.StartsWith(ProductCategoryText, StringComparison.Ordinal);
            }

            this.derivedParameters = new DerivedParameters(details);
            this.parameterDetails = details;
            this.DataFileParsedEventHandler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Orders device types by generation
        /// </summary>
        public int CompareTo(object obj)
        {
            DeviceType other = obj as DeviceType;
            if (other == null)
            {
                throw new ArgumentException("Object is not a DeviceType");
            }

            return this.generation.CompareTo(other.generation);
        }

        /// <summary>
        /// The parameters of a device with the given variants: those no variant binds, and those
        /// bound to one of the device's variants
        /// </summary>
        /// <param name="variantIds">Variant name by variant category name</param>
        public ParameterDetails GetParametersForVariant(IDictionary<string, string> variantIds)
        {
            var result = new ParameterDetails(this.logger);
            foreach (ParameterDetail detail in this.parameterDetails)
            {
                if (!this.variantTemplate.ContainsParameter(detail.ParameterId))
                {
                    result.Add(detail);
                }
            }

            foreach (Variant variant in this.VariantsOf(variantIds))
            {
                for (int i = 0; i < variant.BoundParameters.Count; i++)
                {
                    ParameterDetail detail = this.parameterDetails[variant.BoundParameters[i]];
                    if (detail != null)
                    {
                        result.Add(detail);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The configuration items of a device with the given variants: those no variant binds, and
        /// those bound to one of the device's variants
        /// </summary>
        /// <param name="variantIds">Variant name by variant category name</param>
        public List<ConfigurationItem> GetConfigurationsForVariant(IDictionary<string, string> variantIds)
        {
            var result = this.configurationItems.Items.Where(item => !this.variantTemplate.ContainsConfiguration(item.ID)).ToList();
            foreach (Variant variant in this.VariantsOf(variantIds))
            {
                for (int i = 0; i < variant.BoundConfigurations.Count; i++)
                {
                    ConfigurationItem item = this.configurationItems.ById(variant.BoundConfigurations[i]);
                    if (item != null && !result.Contains(item))
                    {
                        result.Add(item);
                    }
                }
            }

            return result;
        }

        private IEnumerable<Variant> VariantsOf(IDictionary<string, string> variantIds)
        {
            if (variantIds == null)
            {
                yield break;
            }

            foreach (KeyValuePair<string, string> pair in variantIds)
            {
                Variant variant = this.variants.ByName(pair.Key)?.ByName(pair.Value);
                if (variant != null)
                {
                    yield return variant;
                }
            }
        }
    }
}
