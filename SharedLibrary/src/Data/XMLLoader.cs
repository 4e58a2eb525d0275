/*
 * Loads the named embedded resource from an assembly and deserializes it into T with
 * XmlSerializer.
 */
using System.Reflection;
using System.Xml.Serialization;

namespace SharedLibrary.Data
{
    public static class XMLLoader
    {
        public static T GetXmlRoot<T>(Assembly assembly, string xmlFile)
        {
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(ResourceLoader.GetEmbeddedResourceStream(assembly, xmlFile));
        }
    }
}
