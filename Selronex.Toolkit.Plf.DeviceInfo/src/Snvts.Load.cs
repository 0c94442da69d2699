/*
 * Builds the SNVT table from the content file's "SNVTS" section. Each "Snvt" node gives an ID, a
 * name and a list of parts. Each "Part" gives a unit, a data type, a size, a scaling and its
 * limits. A missing section, a SNVT without an ID and an ID defined twice each throw
 * BadSnvtsFileException. A part's position in its list is the unit ID that ParameterDetail uses to
 * pick its units.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public partial class BadSnvtsFileException
    {
        internal BadSnvtsFileException(string problemDescription)
        {
            this.problemDescription = problemDescription;
        }
    }

    public partial class Snvts
    {
        internal const string SnvtsTag = "SNVTS";

        internal const string SnvtTag = "Snvt";

        /// <summary>
        /// Reads the "Snvt" nodes of the content file's "SNVTS" section.
        /// </summary>
        internal Snvts(XmlNode section)
        {
            // Without this section no parameter could get its units, so its absence is an error
            // rather than an empty table.
            if (section == null)
            {
                throw new BadSnvtsFileException("no " + SnvtsTag + " section");
            }

            this.snvts = new SortedList<int, Snvt>();
            foreach (XmlNode node in section.SelectNodes(SnvtTag))
            {
                var snvt = new Snvt(node);
                // SortedList.Add would throw a generic ArgumentException on a duplicate; checking
                // first raises the repository's own exception, naming the ID.
                if (this.snvts.ContainsKey(snvt.SnvtId))
                {
                    throw new BadSnvtsFileException("SNVT " + snvt.SnvtId + " is defined twice");
                }

                this.snvts.Add(snvt.SnvtId, snvt);
            }
        }
    }

    public partial class Snvt
    {
        private const string IdTag = "ID";

        private const string NameTag = "Name";

        private const string PartTag = "Part";

        internal Snvt(XmlNode node)
        {
            // Empty ID text is treated like a missing ID. Otherwise the ID may be decimal or "0x"
            // hexadecimal.
            string id = RepositoryXml.Text(node, IdTag, null);
            if (string.IsNullOrEmpty(id))
            {
                throw new BadSnvtsFileException("a SNVT has no " + IdTag);
            }

            this.snvtId = RepositoryXml.ParseInt(id);
            this.name = RepositoryXml.Text(node, NameTag, null);
            this.parts = new SnvtParts(node.SelectNodes(PartTag));
        }
    }

    public partial class SnvtParts
    {
        /// <summary>
        /// One part per unit, the unit ID being the part's index
        /// </summary>
        internal SnvtParts(XmlNodeList nodes)
        {
            // The list keeps document order, so the third "Part" of a SNVT is unit 2.
            this.parts = new List<SnvtPart>();
            foreach (XmlNode node in nodes)
            {
                this.parts.Add(new SnvtPart(node));
            }
        }
    }

    public partial class SnvtPart
    {
        private const string NameTag = "Name";

        private const string UnitTag = "Un";

        private const string DataTypeTag = "Type";

        private const string SizeTag = "Size";

        private const string ResolutionTag = "Res";

        private const string MultiplierTag = "Mul";

        private const string OffsetTag = "Off";

        private const string MinTag = "Min";

        private const string MaxTag = "Max";

        private const string RelativeMinTag = "RelMin";

        private const string RelativeMaxTag = "RelMax";

        private const string DisplayMinTag = "DMin";

        private const string DisplayMaxTag = "DMax";

        /// <summary>
        /// Reads a "Part": its unit symbol ("Name"), unit ("Un"), data type ("signed", "unsigned" or
        /// "float") and size in bytes, resolution, multiplier, offset and limits.
        /// </summary>
        internal SnvtPart(XmlNode node)
        {
            this.unitInfo = RepositoryXml.Text(node, NameTag, null);
            // When there is no "Un", the unit falls back to the "Name" text.
            this.partInfo = RepositoryXml.Text(node, UnitTag, null) ?? this.unitInfo;
            // The data type must be read before the limits below, because ParseValue picks the
            // number type from it.
            this.dataType = RepositoryXml.Text(node, DataTypeTag, null);
            this.size = RepositoryXml.Int(node, SizeTag, null, 0);
            // The defaults give an identity scaling: resolution 1, multiplier 1 and offset 0.
            this.resolution = RepositoryXml.Float(node, ResolutionTag, null, 1.0F);
            this.multiplier = RepositoryXml.Float(node, MultiplierTag, null, 1.0F);
            this.offset = RepositoryXml.Float(node, OffsetTag, null, 0.0F);
            // An absent or empty limit stays null instead of taking a default.
            this.min = this.ParseValue(RepositoryXml.Text(node, MinTag, null));
            this.max = this.ParseValue(RepositoryXml.Text(node, MaxTag, null));
            this.relMin = this.ParseValue(RepositoryXml.Text(node, RelativeMinTag, null));
            this.relMax = this.ParseValue(RepositoryXml.Text(node, RelativeMaxTag, null));
            this.dispMin = this.ParseValue(RepositoryXml.Text(node, DisplayMinTag, null));
            this.dispMax = this.ParseValue(RepositoryXml.Text(node, DisplayMaxTag, null));
        }

        /// <summary>
        /// A limit of a "float" part is a float; of an integer part, an int (a long when it does not fit,
        /// a float for a display limit that is not whole).
        /// </summary>
        private object ParseValue(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // Only a "float" part, in any case, gets float limits. Every other data type, or none,
            // takes the integer path below.
            if (string.Equals(this.dataType, "float", StringComparison.OrdinalIgnoreCase))
            {
                return float.Parse(text, CultureInfo.InvariantCulture);
            }

            int whole;
            // NumberStyles.Integer accepts no decimal point. So "300" gives the int 300,
            // "5000000000" is too large for an int and gives a long, and "2.5" fails both and
            // gives the float 2.5. "0x" text fails all three, and float.Parse throws.
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
            {
                return whole;
            }

            long large;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out large))
            {
                return large;
            }

            return float.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
