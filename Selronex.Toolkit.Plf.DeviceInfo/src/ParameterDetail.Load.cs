/*
 * Reads the parameter descriptions of a generation file. Each "Param" node becomes a
 * ParameterDetail whose fields come from its child tags. The detail also gets a value map and a
 * derivation when the node holds them, and its units are looked up in the repository's SNVT table.
 * ParameterDetails keeps the details keyed by parameter ID, so they enumerate in ID order.
 * DerivedParameters scans them for the ones with a source parameter, and each derivation is that
 * source plus one ParameterDerivationRange per "Range" child.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public partial class ParameterDetail
    {
        internal const string ParameterTag = "Param";

        private const string ParamIdTag = "PNum";

        private const string NameTag = "Name";

        private const string ShortNameTag = "SName";

        private const string SnvtTag = "lw:Snvt";

        private const string UnitTag = "Un";

        private const string MinTag = "Min";

        private const string MaxTag = "Max";

        private const string DisplayMinTag = "DMin";

        private const string DisplayMaxTag = "DMax";

        private const string OptionalTag = "OP";

        private const string DisplayTag = "Disp";

        private const string HiddenTag = "Hid";

        private const string DescriptionTag = "Desc";

        /// <summary>
        /// Reads a "Param" node; "Un" is the unit ID within the parameter's SNVT, whose part gives
        /// the units.
        /// </summary>
        internal ParameterDetail(XmlNode node, int generation, XmlNamespaceManager ns, ILoggingService logger)
        {
            this.logger = logger;
            this.generation = generation;
            // A "Param" without "PNum" gets the ID -1.
            this.paramId = RepositoryXml.Int(node, ParamIdTag, ns, -1);
            this.name = RepositoryXml.Text(node, NameTag, ns);
            // The short name falls back to the full name; both are null when neither tag is
            // present.
            this.shortName = RepositoryXml.Text(node, ShortNameTag, ns) ?? this.name;
            // Only this tag carries the "lw:" prefix, which is why the namespace manager is passed
            // to every read. A missing SNVT gives -1.
            this.snvt = RepositoryXml.Int(node, SnvtTag, ns, -1);
            this.unitID = RepositoryXml.Int(node, UnitTag, ns, 0);
            // Absent limits take the float type's full range, so the parameter is unbounded on
            // that side.
            this.min = RepositoryXml.Float(node, MinTag, ns, float.MinValue);
            this.max = RepositoryXml.Float(node, MaxTag, ns, float.MaxValue);
            // The display limits default to the value limits just read, so these two lines must
            // stay after min and max. For example, Min 0 and Max 100 with no DMin or DMax give a
            // display range of 0..100.
            this.dmin = RepositoryXml.Float(node, DisplayMinTag, ns, this.min);
            this.dmax = RepositoryXml.Float(node, DisplayMaxTag, ns, this.max);
            this.optional = RepositoryXml.Flag(node, OptionalTag, ns);
            this.display = RepositoryXml.Flag(node, DisplayTag, ns);
            this.hidden = RepositoryXml.Flag(node, HiddenTag, ns);
            this.description = RepositoryXml.Text(node, DescriptionTag, ns);
            this.valueMap = ValMap.FromParent(node, logger);
            this.derivation = ParameterDerivation.FromParent(node);
            // Each ?. stops the chain at a null and leaves units null. The static constructor of
            // RepositoryData assigns its SNVT table before it reads the device types.
            this.units = RepositoryData.Snvts?[this.snvt]?.Parts[this.unitID]?.Units;
        }
    }

    public partial class ParameterDetails : IEnumerable<ParameterDetail>
    {
        internal ParameterDetails(ILoggingService logger)
        {
            this.logger = logger;
            this.paramDetailsIndexedByParameter = new SortedList<int, ParameterDetail>();
        }

        internal void Add(ParameterDetail detail)
        {
            // The indexer replaces a detail whose ID is already present instead of throwing, so
            // the last "Param" with a given ID wins.
            this.paramDetailsIndexedByParameter[detail.ParameterId] = detail;
        }

        /// <summary>
        /// The parameters in ID order
        /// </summary>
        public IEnumerator<ParameterDetail> GetEnumerator()
        {
            return this.paramDetailsIndexedByParameter.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public partial class ParameterDerivation
    {
        private const string DerivedFromTag = "DerivedFrom";

        private const string SourceAttribute = "Src";

        private const string RangeTag = "Range";

        /// <summary>
        /// Reads the "DerivedFrom" node of a parameter ("Src" attribute: the source parameter; one
        /// "Range" per option), or gives null when the parameter is not derived.
        /// </summary>
        internal static ParameterDerivation FromParent(XmlNode parameterNode)
        {
            // Only a direct "DerivedFrom" child counts; without one the parameter is not derived.
            XmlNode node = parameterNode.SelectSingleNode(DerivedFromTag);
            if (node == null)
            {
                return null;
            }

            var derivation = new ParameterDerivation();
            // "Src" is required here: when it is missing, the attribute is null and reading Value
            // throws. Its text may be decimal or "0x" hexadecimal.
            derivation.sourceParameter = RepositoryXml.ParseInt(node.Attributes[SourceAttribute].Value);
            derivation.ranges = new ParameterDerivationRanges(node.SelectNodes(RangeTag));
            return derivation;
        }
    }

    public partial class ParameterDerivationRange
    {
        /// <summary>
        /// Reads a "Range" node: attributes "Opt", "UpCond", "Up", "LoCond" and "Lo".
        /// </summary>
        internal ParameterDerivationRange(XmlNode node)
        {
            // An absent "Opt" gives -1, absent "Up" and "Lo" give 0, and absent conditions stay
            // null.
            this.optionReference = node.Attributes["Opt"] == null ? -1 : RepositoryXml.ParseInt(node.Attributes["Opt"].Value);
            this.condition = node.Attributes["UpCond"]?.Value;
            // Limits are parsed with the invariant culture, so a fraction is written with a dot,
            // as in "2.5", whatever the user's locale.
            this.valueLimit = node.Attributes["Up"] == null ? 0 : float.Parse(node.Attributes["Up"].Value, CultureInfo.InvariantCulture);
            this.lowerCondition = node.Attributes["LoCond"]?.Value;
            this.valueLowerLimit = node.Attributes["Lo"] == null ? 0 : float.Parse(node.Attributes["Lo"].Value, CultureInfo.InvariantCulture);
        }
    }

    public partial class ParameterDerivationRanges
    {
        internal ParameterDerivationRanges(XmlNodeList nodes)
        {
            this.derivedRanges = new List<ParameterDerivationRange>();
            // The ranges keep the document order of the "Range" nodes.
            foreach (XmlNode node in nodes)
            {
                this.derivedRanges.Add(new ParameterDerivationRange(node));
            }
        }
    }

    public partial class DerivedParameter
    {
        internal DerivedParameter(int sourceParameter, int parameterId)
        {
            this.sourceParameter = sourceParameter;
            this.parameterId = parameterId;
        }
    }

    public partial class DerivedParameters
    {
        /// <summary>
        /// The parameters of a device type that are derived, each with its source
        /// </summary>
        internal DerivedParameters(ParameterDetails details)
        {
            this.derivedParameters = new List<DerivedParameter>();
            foreach (ParameterDetail detail in details)
            {
                // The details enumerate in ID order, so the derived parameters are listed in that
                // order too.
                if (detail.DerivedFrom != null)
                {
                    this.derivedParameters.Add(new DerivedParameter(detail.DerivedFrom.SourceParam, detail.ParameterId));
                }
            }
        }
    }
}
