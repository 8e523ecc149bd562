/*
 * Holds the name of the default settings entry and an extension that deserializes an XML element
 * into a class.
 */
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Weltenex.Saas.Share
{
    public static class WeiXinHelp
    {
        public const string Default = "Default";

        public static T FromXElement<T>(this XElement xElement) where T : class
        {
            // The element is renamed in place to the target type's name so the XmlSerializer root
            // matches; the caller's element keeps that new name afterwards.
            xElement.Name = typeof(T).Name;
            var xs = new XmlSerializer(typeof(T));
            return (T)xs.Deserialize(xElement.CreateReader());
        }
    }
}
