/*
 * Stores an optional text key line followed by XML that begins with a UTF-8 byte order mark. Read
 * splits the stream at the first 0xEF byte into AssetKey and Data, and Write rebuilds that layout.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;
using SolneNia.Logging;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Linq;

namespace SolneNia.Data.IO.Animation
{
    public class WalkstyleResource : XmlResource, IDisplayName
    {
        public static uint Type = 0x27C01D95;
        private string key;

        public WalkstyleResource() : this(new ResourceKey(Type))
        { }

        public WalkstyleResource(IResourceKey key) : base(key)
        { }

        public string AssetKey
        {
            get => key;
            // Ordinal comparison means an identical value neither marks the resource changed nor
            // raises a notification.
            set
            {
                if (string.Equals(key, value, StringComparison.Ordinal))
                    return;
                key = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AssetKey));
            }
        }

        [JsonIgnore, Browsable(false)]
        public XDocument Document
        {
            get
            {
                try
                {
                    // Empty or missing data yields null rather than a parse error; a parse failure
                    // is logged and rethrown.
                    return Data == null || Data.Length == 0 ? null : XDocument.Parse(XmlText);
                }
                catch (Exception exception)
                {
                    BRADATOLog.Instance.Log(exception);
                    throw;
                }
            }
        }

        public string DisplayName => GetRootAttribute("name");

        public override void Read(Stream stream)
        {
            string values = "";
            var reader = new BinaryReader(stream);
            var b = reader.ReadByte();
            // Each byte before the first 0xEF becomes one char of the key, so bytes 61 62 0D 0A
            // give "ab" after trimming.
            while (b != 0xEF)
            {
                values += ((char)b);
                b = reader.ReadByte();
            }
            // Steps back so the 0xEF byte stays as the first byte of Data.
            stream.Position -= 1;

            AssetKey = values.TrimEnd('\r', '\n');

            Data = reader.ReadBytes((int)(stream.Length - stream.Position));
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            // A blank key writes no line, matching a read that finds 0xEF first.
            if (!string.IsNullOrWhiteSpace(AssetKey))
            {
                var b = Encoding.UTF8.GetBytes($"{AssetKey}\r\n");
                writer.Write(b, 0, b.Length);
            }

            // UTF-8 byte order mark
            var bom = new byte[] { 0xEF, 0xBB, 0xBF };
            writer.Write(bom, 0, 3);
            writer.Write(Data, 0, Data.Length);
        }

        protected string GetRootAttribute(string name)
        {
            try
            {
                // Any failure, including a null Document, is logged and its message returned in
                // place of the value.
                return ((XElement)Document.FirstNode).Attribute(name)?.Value;
            }
            catch (Exception exception)
            {
                BRADATOLog.Instance.Log(exception);
                return exception.Message;
            }
        }
    }
}
