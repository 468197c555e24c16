/*
 * Base for resources whose bytes are XML text. Every assignment to Data is decoded and re-encoded
 * as UTF-8 without a byte order mark, and XmlText gives a string view of the same bytes. Writing
 * XmlText encodes the string and goes through the Data setter, so both paths end in the same
 * normalized form.
 */
using System.ComponentModel;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning
{
    public abstract class XmlResource : BasicResource
    {
        protected XmlResource(IResourceKey key) : base(key)
        {
        }

        protected XmlResource(uint type) : base(type)
        {
        }

        protected XmlResource()
        {
        }

        public override bool IsXml
        {
            get
            {
                return true;
            }
        }

        public override byte[] Data
        {
            get
            {
                return base.Data;
            }
            set
            {
                // StreamReader detects the incoming encoding from any byte order mark, so UTF-16
                // or BOM-prefixed input is stored as plain UTF-8. A null value throws when the
                // MemoryStream is created.
                using (var r = new StreamReader(new MemoryStream(value)))
                {
                    base.Data = new UTF8Encoding(false).GetBytes(r.ReadToEnd());
                }
                OnPropertyChanged("XmlText");
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public virtual string XmlText
        {
            get
            {
                using (var r = new StreamReader(new MemoryStream(Data), Encoding.UTF8))
                {
                    return r.ReadToEnd();
                }
            }

            set
            {
                // Assigning the text that is already stored does nothing and raises no change
                // events.
                if (value != XmlText)
                {
                    using (var strm = new MemoryStream())
                    {
                        using (var sw = new StreamWriter(strm, new UTF8Encoding(false)))
                        {
                            sw.Write(value);
                            sw.Flush();
                            strm.Position = 0;
                            Data = strm.ToArray();
                        }
                    }

                    OnPropertyChanged("DisplayName");
                }
            }
        }
    }
}
