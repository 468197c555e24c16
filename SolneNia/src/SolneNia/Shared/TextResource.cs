/*
 * Exposes a resource's byte payload as editable text. Reading Text decodes Data as UTF-8, and
 * assigning Text encodes the string and stores it back into Data, so Data stays the only stored
 * form.
 */
using System.IO;
using System.Text;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared;

public abstract class TextResource : BasicResource
{
    protected TextResource(IResourceKey key):base(key)
    {}

    protected TextResource(uint type):base(type)
    {}

    protected TextResource()
    {}

    [JsonIgnore]
    public override byte[] Data => base.Data;

    [JsonIgnore]
    [System.ComponentModel.Browsable(false)]
    public virtual string Text
    {
        get
        {
            // A null or empty payload reads as "", so callers never get null.
            if (Data == null || Data.Length == 0)
            {
                return string.Empty;
            }

            using (var stream = new MemoryStream(Data))
            using (var reader = new StreamReader(stream, System.Text.Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
        set
        {
            // Data is rebuilt only when the text differs, but IsChanged and the "Text"
            // notification below fire on every assignment, even an equal one.
            if (value != Text)
            {
                using (var stream = new MemoryStream())
                using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                {
                    writer.Write(value);
                    writer.Flush();
                    stream.Position = 0;

                    Data = stream.ToArray();
                }

                OnPropertyChanged("DisplayName");
            }

            IsChanged = true;

            OnPropertyChanged("Text");
        }
    }
}
