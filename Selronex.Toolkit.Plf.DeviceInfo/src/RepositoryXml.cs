using System;
using System.Globalization;
using System.Xml;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Reads the plain values of the repository files: a tag's text, as a number or a flag.
    /// </summary>
    internal static class RepositoryXml
    {
        /// <summary>
        /// The text of the first child with the tag, or null when there is none.
        /// </summary>
        internal static string Text(XmlNode node, string tag, XmlNamespaceManager ns)
        {
            XmlNode child = ns == null ? node.SelectSingleNode(tag) : node.SelectSingleNode(tag, ns);
            return child == null ? null : child.InnerText.Trim();
        }

        internal static int Int(XmlNode node, string tag, XmlNamespaceManager ns, int absent)
        {
            string text = Text(node, tag, ns);
            return string.IsNullOrEmpty(text) ? absent : ParseInt(text);
        }

        internal static float Float(XmlNode node, string tag, XmlNamespaceManager ns, float absent)
        {
            string text = Text(node, tag, ns);
            return string.IsNullOrEmpty(text) ? absent : float.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A flag is set by "1" or "true"; an absent tag is not set.
        /// </summary>
        internal static bool Flag(XmlNode node, string tag, XmlNamespaceManager ns)
        {
            string text = Text(node, tag, ns);
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A decimal number, or a hexadecimal one written with "0x".
        /// </summary>
        internal static int ParseInt(string text)
        {
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)
                : int.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A namespace manager for the "lw:" tags, bound to the namespace the document's root declares.
        /// </summary>
        internal static XmlNamespaceManager Namespaces(XmlDocument doc)
        {
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("lw", doc.DocumentElement.GetNamespaceOfPrefix("lw"));
            return ns;
        }
    }
}
