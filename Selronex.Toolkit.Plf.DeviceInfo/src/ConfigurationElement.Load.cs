/*
 * Builds configuration elements from "CfEl" XML nodes. Each element reads its representation,
 * sizes, flags, value map, limits, SNVT unit and default values from its node.
 * ConfigurationElements reads the nodes in order and hands each one the running byte offset, so an
 * element's start byte depends on the sizes of the elements before it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public partial class ConfigurationElement
    {
        /// <summary>
        /// Reads a "CfEl" node. "lw:Rep" holds the representation type and its size in bits (for
        /// example "NT16"); "Un" is the unit ID within the element's SNVT.
        /// </summary>
        internal ConfigurationElement(XmlNode node, int startByte, XmlNamespaceManager ns, ICfgOptions cfgOptions, ILoggingService logger)
        {
            this.cfgOptions = cfgOptions;
            this.logger = logger;
            this.startByte = startByte;
            this.elementName = RepositoryXml.Text(node, NameTag, ns);

            string representation = RepositoryXml.Text(node, RepresentationTag, ns);
            if (!string.IsNullOrEmpty(representation))
            {
                // "NT16" splits into the type "NT" and the size 16. A one-letter text such as "N"
                // keeps just that letter and no size. A tail that isn't a whole number makes
                // int.Parse throw.
                this.representationType = representation.Substring(0, Math.Min(2, representation.Length));
                if (representation.Length > 2)
                {
                    this.representationSize = int.Parse(representation.Substring(2), CultureInfo.InvariantCulture);
                }
            }

            // A missing tag gives -1 for these integer fields and 1.0 for the resolution.
            this.elementSize = RepositoryXml.Int(node, SizeTag, ns, -1);
            this.unitId = RepositoryXml.Int(node, UnitTag, ns, -1);
            this.snvt = RepositoryXml.Int(node, SnvtTag, ns, -1);
            this.resolution = RepositoryXml.Float(node, ResolutionTag, ns, 1.0F);
            this.startBit = RepositoryXml.Int(node, StartBitTag, ns, -1);
            this.relative = RepositoryXml.Flag(node, RelativeTag, ns);
            this.hidden = RepositoryXml.Flag(node, HiddenTag, ns);
            this.readonlyflag = RepositoryXml.Flag(node, ReadOnlyTag, ns);
            this.description = RepositoryXml.Text(node, DescriptionTag, ns);
            this.valueMap = ValMap.FromParent(node, logger);
            // The limits are parsed only after the fields above are set, since ParseValue goes
            // through TypeOfValue.
            this.min = this.ParseValue(RepositoryXml.Text(node, MinTag, ns));
            this.max = this.ParseValue(RepositoryXml.Text(node, MaxTag, ns));

            // When no SNVT table is loaded, the conditional chain leaves the unit null instead of
            // throwing.
            SnvtPart part = RepositoryData.Snvts?[this.snvt]?.Parts[this.unitId];
            this.unit = part?.Units;

            // The XPath union returns plain "Val" nodes and "ValCase" nodes together, in document
            // order.
            this.defaultValues = new ReadOnlyCollection<DefaultValue>(
                node.SelectNodes(DefaultValueTag + "|" + ValueCaseTag).Cast<XmlNode>().Select(n => new DefaultValue(n)).ToList());
            // Each category appears once here, even when several defaults name it.
            this.variantCategories = new ReadOnlyCollection<string>(
                this.defaultValues.SelectMany(v => v.Categories).Select(c => c.Category).Distinct().ToList());
        }

        /// <summary>
        /// Converts a limit's text to the element's value type (a number that is not whole stays a float).
        /// </summary>
        private object ParseValue(string text)
        {
            // A missing or empty limit gives null, meaning there is no limit.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            Type type = this.TypeOfValue;
            if (type == typeof(string))
            {
                return text;
            }

            if (type == typeof(bool))
            {
                // Only "1" or "true", in any case, reads as true; any other text is false.
                return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            }

            int whole;
            // A whole number stays an int even when the element's values are floats: "5" gives int
            // 5, and "2.5" gives 2.5f. Text that is not a number makes float.Parse throw.
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
            {
                return whole;
            }

            return float.Parse(text, CultureInfo.InvariantCulture);
        }
    }

    public partial class ConfigurationElements
    {
        /// <summary>
        /// Reads the "CfEl" nodes of an item in order; each element starts after the bytes ("Size")
        /// of the ones before it.
        /// </summary>
        internal ConfigurationElements(XmlNodeList nodes, XmlNamespaceManager ns, ICfgOptions cfgOptions, ILoggingService logger)
        {
            this.cfgOptions = cfgOptions;
            this.logger = logger;
            this.configurationElements = new List<ConfigurationElement>();
            int startByte = 0;
            foreach (XmlNode node in nodes)
            {
                var element = new ConfigurationElement(node, startByte, ns, cfgOptions, logger);
                this.configurationElements.Add(element);
                // An element whose Size isn't positive takes no bytes, so the next element starts
                // where it did. Sizes 2, 0 and 4 give start bytes 0, 2 and 2.
                if (element.Size > 0)
                {
                    startByte += element.Size;
                }
            }
        }

        /// <summary>
        /// The elements in file order
        /// </summary>
        public IEnumerator<ConfigurationElement> GetEnumerator()
        {
            return this.configurationElements.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
