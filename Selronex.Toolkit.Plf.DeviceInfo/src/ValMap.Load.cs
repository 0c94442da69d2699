/*
 * Reads a parameter's or element's value map. Each option node under the map gives a numeric value
 * and a name, and the options are kept sorted by value. FromParent is the entry point and gives
 * null when the node has no map.
 */
using System.Collections.Generic;
using System.Xml;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public partial class ValMap
    {
        private ValMap(XmlNode valMapNode, ILoggingService logger)
        {
            this.logger = logger;
            this.opts = new SortedList<int, ValMapOpt>();
            foreach (XmlNode optNode in valMapNode.SelectNodes(ValMapOptTag))
            {
                // An option without a value gets -1. Options that share a value collapse, because
                // the indexer keeps the last one.
                var opt = new ValMapOpt(RepositoryXml.Int(optNode, ValMapOpt.ValueTag, null, -1),
                    RepositoryXml.Text(optNode, NameTag, null));
                this.opts[opt.Value] = opt;
            }
        }

        /// <summary>
        /// The value map of a parameter or element node, or null when it has none.
        /// </summary>
        internal static ValMap FromParent(XmlNode parent, ILoggingService logger)
        {
            XmlNode valMapNode = parent.SelectSingleNode(ValMapTag);
            return valMapNode == null ? null : new ValMap(valMapNode, logger);
        }
    }

    public partial class ValMapOpt
    {
        internal const string ValueTag = "Val";

        internal ValMapOpt(int value, string name)
        {
            this.val = value;
            this.name = name;
        }
    }
}
