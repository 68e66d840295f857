using System.IO;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// XML string helpers, written as extension methods on any type and on string.
/// </summary>
public static class Helper {
    //serializes an object to an XML string (UTF16)
    public static string Serialize<T>(this T toSerialize) {
       
        // The result is the UTF-16 string that StringWriter produces.
        XmlSerializer xml = new XmlSerializer(typeof(T));
        StringWriter writer = new StringWriter();
        xml.Serialize(writer, toSerialize);
        return writer.ToString();
    }

    //deserializes an XML string (UTF16) into an object of type T, use like this: T value = xmlstring.Deserialize<T>();
    public static T Deserialize<T>(this string toDeserialize) {
        XmlSerializer xml = new XmlSerializer(typeof(T));
        StringReader reader = new StringReader(toDeserialize);
        XmlReaderSettings settings = new XmlReaderSettings();
        // DTDs are refused and no resolver is set, so entity references in the input cannot pull
        // in outside content while parsing.
        settings.DtdProcessing = DtdProcessing.Prohibit;
        settings.XmlResolver = null;
        return (T)xml.Deserialize(XmlReader.Create(reader, settings));
    }
}
