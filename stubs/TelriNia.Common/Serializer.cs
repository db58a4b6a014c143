// Stand-in for the maker's TelriNia.Common library (not served by any registry): XML serialization helpers.
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace TelriNia.Common.Utility
{
    /// <summary>
    /// XmlSerializer to and from text.
    /// </summary>
    public class Serializer
    {
        private Serializer() { }

        /// <summary>
        /// Serializes an object to XML text; its declaration names UTF-8, the encoding pages send.
        /// </summary>
        public static string XmlSerializerToXml(object obj)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StringWriter writer = new Utf8StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Reads an object of the given type back from XML text.
        /// </summary>
        public static object XmlDeserializerFormText(Type type, string xml)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader reader = new StringReader(xml))
            {
                return serializer.Deserialize(reader);
            }
        }

        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }
}
