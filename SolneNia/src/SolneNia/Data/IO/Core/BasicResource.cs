using System.IO;
using System.Text;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// A generic resource type, just containing the data block.
    /// </summary>
    public class BasicResource : PackedResource
    {
        private byte[] data;

        /// <summary>
        /// Create from an existing resource key
        /// </summary>
        /// <param name="key"></param>
        public BasicResource(IResourceKey key) : base(key)
        {
            data = new byte[0];
        }

        /// <summary>
        /// Create from a type id
        /// </summary>
        /// <param name="type"></param>
        public BasicResource(uint type) : this(new ResourceKey(type))
        {
        }

        /// <summary>
        /// Default constructor; type 0
        /// </summary>
        public BasicResource() : this(0)
        {
        }

        /// <summary>
        /// Gets or sets the file data as a byte array
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public virtual byte[] Data
        {
            get { return data; }
            set
            {
                // Equals on arrays compares references, so assigning a new array with equal bytes
                // still marks the resource changed.
                if (Equals(value, data))
                    return;

                data = value;
                IsChanged = true;
                // Xml is derived from Data, so both notifications fire on every real change.
                OnPropertyChanged("Xml");
                OnPropertyChanged("Data");
            }
        }

        /// <summary>
        /// No byte order mark, so Xml text does not start with a stray BOM character.
        /// </summary>
        private readonly Encoding utf8 = new UTF8Encoding(false);

        /// <summary>
        /// Gets the data as a string; should really only be used for Xml outside of packages
        /// </summary>
        [JsonIgnore]
        public override string Xml
        {
            get
            {
                // Trim drops surrounding whitespace, so Xml text may not round trip byte for byte.
                if (IsXml)
                    return utf8.GetString(this.Data).Trim();
                else
                    return base.Xml;
            }
        }

        /// <summary>
        /// Free the memory we've allocated.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            // After Dispose, Data, Xml, Read and Write all touch a null array and fail.
            data = null;
        }

        /// <summary>
        /// Read the stream
        /// </summary>
        /// <param name="stream">the <see cref="Stream"/> to read from</param>
        public override void Read(Stream stream)
        {
            // Sized from the whole stream length, so the stream must be seekable and positioned at
            // its start.
            data = new byte[stream.Length];
            // Reads until the buffer is full or the stream ends.
            stream.ReadAtLeast(data, data.Length, throwOnEndOfStream: false);
        }

        /// <summary>
        /// Write to the given stream
        /// </summary>
        /// <param name="stream">The <see cref="Stream"/> to write to</param>
        public override void Write(Stream stream)
        {
            // Writes exactly the bytes held; an empty array writes nothing.
            stream.Write(data, 0, data.Length);
        }
    }
}
