namespace Selronex.Toolkit.Common
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Turns XML text back into the object it was serialised from.
    /// </summary>
    public static class XmlStringUtil
    {
        /// <summary>Deserialises XML text written by the XmlSerializer for type T.</summary>
        public static T DeserializeXmlString<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
