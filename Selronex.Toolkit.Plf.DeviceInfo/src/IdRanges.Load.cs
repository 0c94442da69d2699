/*
 * Builds the ID ranges of the content file from XML. Each "Range" node becomes one range: the
 * shared IdRange constructor reads its Min and Max, and each subclass adds one field of its own, a
 * base ID or a flag for a non-zero offset. BaseIdRanges and NewDeviceBlockingRanges each take one
 * section node, which RepositoryData's static constructor finds, and keep its ranges in document
 * order.
 */
using System.Collections.Generic;
using System.Xml;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public abstract partial class IdRange
    {
        internal const string RangeTag = "Range";

        private const string MinTag = "Min";

        private const string MaxTag = "Max";

        protected IdRange(XmlNode node)
        {
            // Min and Max may be decimal or "0x" hexadecimal; an absent or empty tag gives 0, so a
            // Range with neither tag reads as 0..0.
            this.min = RepositoryXml.Int(node, MinTag, null, 0);
            this.max = RepositoryXml.Int(node, MaxTag, null, 0);
        }
    }

    public partial class BaseIdRange
    {
        private const string BaseIdTag = "Base";

        internal BaseIdRange(XmlNode node)
            : base(node)
        {
            // An absent or empty "Base" gives a base ID of 0.
            this.baseId = RepositoryXml.Int(node, BaseIdTag, null, 0);
        }
    }

    public partial class BaseIdRanges
    {
        internal const string BaseIdRangesTag = "BASE_ID_RANGES";

        /// <summary>
        /// Reads the "Range" nodes (Min, Max, Base) of the content file's section; none when it is absent.
        /// </summary>
        internal BaseIdRanges(XmlNode section)
        {
            this.ranges = new List<BaseIdRange>();
            // A null section means the content file has no such section; the list stays empty and
            // no exception is thrown.
            if (section != null)
            {
                foreach (XmlNode node in section.SelectNodes(IdRange.RangeTag))
                {
                    this.ranges.Add(new BaseIdRange(node));
                }
            }
        }
    }

    public partial class NewDeviceBlockingRange
    {
        private const string NonZeroOffsetTag = "NonZero";

        internal NewDeviceBlockingRange(XmlNode node)
            : base(node)
        {
            // Only "1" or "true" (in any case) sets the flag; an absent tag or any other text
            // leaves it false.
            this.allowNewDeviceAtNonZeroOffset = RepositoryXml.Flag(node, NonZeroOffsetTag, null);
        }
    }

    public partial class NewDeviceBlockingRanges
    {
        internal const string NewDeviceBlockingTag = "NEW_DEVICE_BLOCKING";

        /// <summary>
        /// Reads the "Range" nodes (Min, Max, NonZero) of the content file's section; none when it is absent.
        /// </summary>
        internal NewDeviceBlockingRanges(XmlNode section)
        {
            this.ranges = new List<NewDeviceBlockingRange>();
            if (section != null)
            {
                foreach (XmlNode node in section.SelectNodes(IdRange.RangeTag))
                {
                    this.ranges.Add(new NewDeviceBlockingRange(node));
                }
            }
        }
    }
}
