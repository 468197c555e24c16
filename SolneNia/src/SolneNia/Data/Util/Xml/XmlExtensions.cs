/*
 * Reads and writes objects as XML with XmlSerializer. LoadXml works from either a file name or an
 * open stream.
 */
using Ionic.Zip;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace SolneNia.Data.Util.Xml
{
    static class XmlExtensions
    {
        /// <summary>
        /// Opens the file, deserializes it through the stream overload, and closes the file before
        /// returning.
        /// </summary>
        public static T LoadXml<T>(this string filename) where T : class
        {
            T result = null;
            using (var stream = File.OpenRead(filename))
            {
                result = LoadXml<T>(stream);
            }
            return result;
        }

        public static T LoadXml<T>(Stream stream) where T : class
        {
            var x = typeof(T);
            var serializer = new XmlSerializer(x);
            // DTDs are refused and no resolver is set, so a document with a DOCTYPE throws
            // XmlException rather than loading.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            object result;
            // Disposing this reader leaves the stream open, since CloseInput is off by default, so
            // the caller still owns the stream.
            using (var reader = XmlReader.Create(stream, settings))
            {
                result = serializer.Deserialize(reader);
            }
            // A root element that does not match T makes Deserialize throw
            // InvalidOperationException.
            return (T)result;
        }

        /// <summary>
        /// Writes the object as XML to the file, replacing it, in the shape LoadXml reads back.
        /// </summary>
        public static void SaveXml<T>(this string filename, T obj) where T : class
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var stream = File.Create(filename))
            {
                serializer.Serialize(stream, obj);
            }
        }

    }
}
