/*
 * Reads the "Variants" section of a generation file into categories ("Cat"), each holding named
 * variants. A variant lists the parameters and configuration items bound to it and may carry a
 * definition. That definition holds parameter values ("Param") and configurations ("Cfg") made of
 * element name/value pairs ("El"). Categories and variants sit in SortedLists keyed by name, so
 * name lookups are direct and a repeated name throws. VariantTemplate then merges the bindings of
 * every variant into one list of parameter IDs and one of configuration IDs.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Tags of the "Variants" section of a generation file.
    /// </summary>
    internal static class VariantTags
    {
        internal const string VariantsTag = "Variants";

        internal const string CategoryTag = "Cat";

        internal const string VariantTag = "Variant";

        internal const string NameTag = "Name";

        internal const string ParamIdTag = "PNum";

        internal const string ConfigIdTag = "ID";

        internal const string DefinitionTag = "Def";

        internal const string DefinitionParameterTag = "Param";

        internal const string DefinitionConfigurationTag = "Cfg";

        internal const string DefinitionElementTag = "El";

        internal const string ValueTag = "Val";
    }

    public partial class BoundConfigurations
    {
        internal BoundConfigurations(XmlNode variantNode)
        {
            this.configurationIDs = new StringCollection();
            foreach (XmlNode node in variantNode.SelectNodes(VariantTags.ConfigIdTag))
            {
                // IDs are kept as trimmed text, in document order and with duplicates.
                this.configurationIDs.Add(node.InnerText.Trim());
            }
        }
    }

    public partial class BoundParameters
    {
        internal BoundParameters(XmlNode variantNode)
        {
            // Each "PNum" may be decimal or "0x" hexadecimal; any other text throws during the
            // parse.
            this.parameterIDs = variantNode.SelectNodes(VariantTags.ParamIdTag).Cast<XmlNode>()
                .Select(n => RepositoryXml.ParseInt(n.InnerText.Trim())).ToList();
        }
    }

    public partial class Variant
    {
        /// <summary>
        /// Reads a "Variant": its "Name", the parameters ("PNum") and configuration items ("ID")
        /// bound to it, and its parametric definition ("Def") if it has one.
        /// </summary>
        internal Variant(XmlNode node)
        {
            this.name = RepositoryXml.Text(node, VariantTags.NameTag, null);
            this.boundParameters = new BoundParameters(node);
            this.boundConfigurations = new BoundConfigurations(node);
            XmlNode definition = node.SelectSingleNode(VariantTags.DefinitionTag);
            // A variant without "Def" has a null definition.
            this.variantDefinition = definition == null ? null : new VariantDefinition(definition);
        }
    }

    public partial class VariantCategory
    {
        internal VariantCategory(XmlNode node)
        {
            this.name = RepositoryXml.Text(node, VariantTags.NameTag, null);
            this.variants = new SortedList<string, Variant>();
            foreach (XmlNode variantNode in node.SelectNodes(VariantTags.VariantTag))
            {
                var variant = new Variant(variantNode);
                // SortedList.Add throws on a second variant with the same Name in one category,
                // and on a null Name.
                this.variants.Add(variant.Name, variant);
            }
        }

        /// <summary>
        /// Retrieves a variant by name, or null
        /// </summary>
        internal Variant ByName(string variantName)
        {
            Variant variant;
            // The null check is needed because TryGetValue throws on a null key; an unknown name
            // also gives null.
            return variantName != null && this.variants.TryGetValue(variantName, out variant) ? variant : null;
        }
    }

    public partial class VariantDefinition
    {
        internal VariantDefinition(XmlNode node)
        {
            this.parameters = new VariantDefinitionParameters(node);
            this.configurations = new VariantDefinitionConfigurations(node);
        }
    }

    public partial class VariantDefinitionConfiguration
    {
        internal VariantDefinitionConfiguration(XmlNode node)
        {
            this.uniqueId = RepositoryXml.Text(node, VariantTags.ConfigIdTag, null);
            // The elements come from the "El" children of this "Cfg" node.
            this.elements = new VariantDefinitionItems(node);
        }
    }

    public partial class VariantDefinitionConfigurations
    {
        internal VariantDefinitionConfigurations(XmlNode definitionNode)
        {
            this.configurations = definitionNode.SelectNodes(VariantTags.DefinitionConfigurationTag).Cast<XmlNode>()
                .Select(n => new VariantDefinitionConfiguration(n)).ToList();
        }
    }

    public partial class VariantDefinitionItems
    {
        internal VariantDefinitionItems(XmlNode configurationNode)
        {
            // Each "El" gives its "Name" and "Val" text; either one is null when its tag is
            // missing.
            this.elements = configurationNode.SelectNodes(VariantTags.DefinitionElementTag).Cast<XmlNode>()
                .Select(n => new VariantDefinitionItem(RepositoryXml.Text(n, VariantTags.NameTag, null), RepositoryXml.Text(n, VariantTags.ValueTag, null)))
                .ToList();
        }
    }

    public partial class VariantDefinitionParameter
    {
        internal VariantDefinitionParameter(XmlNode node)
            : base(string.Empty, RepositoryXml.Text(node, VariantTags.ValueTag, null))
        {
            this.parameterId = RepositoryXml.Int(node, VariantTags.ParamIdTag, null, -1);
        }
    }

    public partial class VariantDefinitionParameters
    {
        internal VariantDefinitionParameters(XmlNode definitionNode)
        {
            this.parameters = definitionNode.SelectNodes(VariantTags.DefinitionParameterTag).Cast<XmlNode>()
                .Select(n => new VariantDefinitionParameter(n)).ToList();
        }
    }

    public partial class Variants
    {
        /// <summary>
        /// Reads the "Cat" nodes of a "Variants" section (none when the section is null).
        /// </summary>
        internal Variants(XmlNode section)
        {
            this.variantCategories = new SortedList<string, VariantCategory>();
            if (section == null)
            {
                // Without a section there are no categories; this is not an error.
                return;
            }

            foreach (XmlNode node in section.SelectNodes(VariantTags.CategoryTag))
            {
                var category = new VariantCategory(node);
                // As with variants, a repeated or missing category name makes Add throw.
                this.variantCategories.Add(category.Name, category);
            }
        }

        /// <summary>
        /// Retrieves a variant category by name, or null
        /// </summary>
        internal VariantCategory ByName(string categoryName)
        {
            VariantCategory category;
            return categoryName != null && this.variantCategories.TryGetValue(categoryName, out category) ? category : null;
        }
    }

    public partial class VariantTemplate
    {
        /// <summary>
        /// Gathers every parameter and configuration item bound to any variant.
        /// </summary>
        internal VariantTemplate(Variants variants)
        {
            this.parameterIDs = new List<int>();
            this.configurationIDs = new StringCollection();
            // Walks the categories and their variants by position. Bound IDs are added in
            // first-seen order without repeats. For example, variant A binding parameters 5 and 7
            // and variant B binding 7 and 9 give 5, 7, 9.
            for (int c = 0; c < variants.CategoryCount; c++)
            {
                for (int v = 0; v < variants[c].VariantCount; v++)
                {
                    Variant variant = variants[c][v];
                    for (int p = 0; p < variant.BoundParameters.Count; p++)
                    {
                        if (!this.parameterIDs.Contains(variant.BoundParameters[p]))
                        {
                            this.parameterIDs.Add(variant.BoundParameters[p]);
                        }
                    }

                    for (int i = 0; i < variant.BoundConfigurations.Count; i++)
                    {
                        // StringCollection.Contains compares strings exactly, so IDs differing
                        // only in case are kept as separate entries.
                        if (!this.configurationIDs.Contains(variant.BoundConfigurations[i]))
                        {
                            this.configurationIDs.Add(variant.BoundConfigurations[i]);
                        }
                    }
                }
            }
        }

        internal bool ContainsParameter(int parameterId)
        {
            // This is a linear search of the merged list; an ID bound to no variant gives false.
            return this.parameterIDs.Contains(parameterId);
        }

        internal bool ContainsConfiguration(string configurationId)
        {
            // The match is exact and case-sensitive, like the merging above.
            return this.configurationIDs.Contains(configurationId);
        }
    }
}
