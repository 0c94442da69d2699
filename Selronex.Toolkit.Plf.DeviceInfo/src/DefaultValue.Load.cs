using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public partial class DefaultValue
    {
        /// <summary>
        /// Reads a plain "Val" node, or a "ValCase" node holding its "Val", the categories it applies
        /// to and the variants ("EqVariant": "Node" category and "Val" variant) it implies.
        /// </summary>
        internal DefaultValue(XmlNode node)
        {
            this.variantsImpliedIfMatched = new Dictionary<string, string>();
            if (node.Name == ValCaseTag)
            {
                this.defaultValue = RepositoryXml.Text(node, ValTag, null);
                this.categories = DefaultValueCategory.ReadAll(node);
                foreach (XmlNode eqVariant in node.SelectNodes(EqVariantTag))
                {
                    this.variantsImpliedIfMatched[RepositoryXml.Text(eqVariant, NodeTag, null)] =
                        RepositoryXml.Text(eqVariant, ValTag, null);
                }
            }
            else
            {
                this.defaultValue = node.InnerText.Trim();
                this.categories = new ReadOnlyCollection<DefaultValueCategory>(new List<DefaultValueCategory>());
            }
        }
    }

    public partial class DefaultValueCategory
    {
        /// <summary>
        /// A "Cat" node names its category by "Node" (node related) or "Module" (model related),
        /// and lists the model variants by "ID".
        /// </summary>
        private DefaultValueCategory(XmlNode categoryNode)
        {
            this.category = RepositoryXml.Text(categoryNode, NodeTag, null) ?? RepositoryXml.Text(categoryNode, ModuleTag, null);
            this.variantCategories = new ReadOnlyCollection<string>(
                categoryNode.SelectNodes(VariantIDTag).Cast<XmlNode>().Select(n => n.InnerText.Trim()).ToList());
        }

        internal static ReadOnlyCollection<DefaultValueCategory> ReadAll(XmlNode parent)
        {
            return new ReadOnlyCollection<DefaultValueCategory>(
                parent.SelectNodes(CategoryTag).Cast<XmlNode>().Select(n => new DefaultValueCategory(n)).ToList());
        }
    }
}
