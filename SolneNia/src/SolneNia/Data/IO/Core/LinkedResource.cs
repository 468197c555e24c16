using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// A base class for resources that link to other resources and implements linking compatibility.
    /// </summary>
    [ExpandableObject]
    public abstract class LinkedResource : PackedResource
    {
        private uint link_version;
        private IResourceKey _referenceKey;

        protected abstract string Tag { get; }

        /// <summary>
        /// Write the resources data to a stream.
        /// </summary>
        /// <param name="stream">The stream to write to.</param>
        /// <param name="references">Links are handled through this.</param>
        public abstract void WriteData(Stream stream, IReferenceList references);

        /// <summary>
        /// Read the resource from a stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <param name="references">Links are handled through this.</param>
        public abstract void ReadData(Stream stream, IReferenceList references);

        public uint LinkVersion
        {
            get { return link_version; }
            set
            {
                if (value == link_version) return;
                link_version = value;
                OnPropertyChanged("LinkVersion");
            }
        }

        /// <summary>
        /// Allows classes to choose the reference type of their root block.
        /// Be sure to seal this method if you do this.
        /// </summary>
        protected virtual LinkAccessLevel RootReferenceType
        {
            get { return LinkAccessLevel.Public; }
        }

        /// <summary>
        /// Read and validate the tag.
        /// </summary>
        /// <param name="stream">The stream to read the tag from.</param>
        protected void ReadTag(Stream stream)
        {
            var tis = new BinaryStreamWrapper(stream);
            int length = this.Tag.Length;
            string tag = Encoding.ASCII.GetString(tis.ReadBytes(length));

            if (tag != Tag)
            {
                throw new InvalidDataException(
                    string.Format("Expected {0} but got {1} at {2:X8}",
                        this.Tag,
                        tag,
                        stream.Position - this.Tag.Length));
            }
        }

        /// <summary>
        /// Write the tag to a stream.
        /// </summary>
        /// <param name="stream">The stream to write to.</param>
        protected void WriteTag(Stream stream)
        {
            BinaryStreamWrapper bw = new BinaryStreamWrapper(stream);
            bw.Write(Encoding.ASCII.GetBytes(Tag));
        }

        protected LinkedResource(IResourceKey key) : base(key)
        {
            // Both keys start out identical. The Key and ReferenceKey setters keep them in step
            // while SynchronizeResourceKey is true.
            this.ReferenceKey = key;
            // Default link format version. Read replaces it with the version found in the stream.
            this.link_version = 3;
        }

        protected LinkedResource(uint type) : this(new ResourceKey(type)) { }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // An empty stream leaves the resource at its defaults instead of failing.
            if (stream.Length == 0)
            {
                Debug.WriteLine("Invalid data");
                return;
            }

            var reader = new LinkedResourceSerializer();
            reader.Read(stream);
            var access_level = RootReferenceType;
            // A private root falls back to the public table when the stream holds no private
            // blocks.
            if (access_level == LinkAccessLevel.Private)
            {
                if (!reader.PrivateBlocks.Any())
                {
                    access_level = LinkAccessLevel.Public;
                }
            }
            // OR-ing with 1 addresses the first block of that level, because block indices are
            // 1-based within each level.
            reader.GetBlock((int)access_level | 1, this);

            link_version = reader.Version;
            // Marks the stream as fully consumed, since the block reads worked from in-memory
            // copies.
            stream.Position = stream.Length;
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new LinkedResourceSerializer();
            writer.Version = link_version;
            // Registering the root first gives it index 1 in its table. Read relies on this when
            // it looks for the root.
            writer.GetBlockIndex(new ResourceLink
            {
                AccessLevel = RootReferenceType,
                Resource = this
            });
            writer.Write(stream);
        }

        /// <summary>
        /// Flag this resource to synchronize its key to it's underlying resource key.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public virtual bool SynchronizeResourceKey
        {
            get { return true; }
        }

        [ExpandableObject]
        [Browsable(false)]
        [JsonIgnore]
        public IResourceKey ReferenceKey
        {
            get { return _referenceKey; }
            set
            {
                if (Equals(value, _referenceKey)) return;
                _referenceKey = value;
                OnPropertyChanged("ReferenceKey");
                if (SynchronizeResourceKey)
                {
                    // Keeps the packed key equal to the reference key.
                    base.Key = value;
                }
            }
        }

        [ExpandableObject]
        public override IResourceKey Key {
            get
            {
                return base.Key;
            }
            set
            {
                base.Key = value;
                if (SynchronizeResourceKey)
                {
                    // Writes the backing field directly, so no ReferenceKey change notification is
                    // raised here.
                    _referenceKey = value;
                }
            }
        }
    }
}
