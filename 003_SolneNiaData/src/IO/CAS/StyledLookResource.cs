/*
 * Holds a packed resource of type 0x71BDB8A2: Read fills the fields from a binary stream in a
 * fixed order, and Write emits them in the same order, so any change to one must be mirrored in
 * the other. Tag values are 32-bit from version 0xB on and 16-bit before. Property setters raise
 * change notifications only when the value differs, except PrototypeId, which always notifies. The
 * thumbnail and material members required by ISwatchResource return 0 or null and ignore
 * assignments.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;

namespace SolneNia.Data.IO.CAS
{
    public class StyledLookResource : PackedResource, ISwatchResource
    {
        /// <summary>
        /// Key type used by the parameterless constructor.
        /// </summary>
        public static uint Type = 0x71BDB8A2;

        /// <summary>
        /// Read first, and it decides how wide each tag value is in both Read and Write.
        /// </summary>
        private uint version;
        private AgeGenderFlags age_gender_flags;
        private ulong prototype_id;
        private byte b1;
        private ulong l1;
        private ulong l2;
        private ulong l3;
        private uint name_hash;
        private uint description_hash;
        private uint u1;
        private uint u2;
        private uint u3;
        private ushort s1;
        private uint u5;
        private ulong l4;
        private string str1;
        private ulong l5;
        private string str2;
        private List<Color> swatch_colors;
        private List<Tag> tags;
        private byte b2;

        /// <summary>
        /// The collections and flags object are created here because Read clears the lists and sets
        /// Value on the existing flags object instead of replacing them.
        /// </summary>
        public StyledLookResource(IResourceKey key) : base(key)
        {
            age_gender_flags = new AgeGenderFlags(0);
            swatch_colors = new List<Color>();
            tags = new List<Tag>();
        }

        public StyledLookResource() : this(new ResourceKey(StyledLookResource.Type))
        {
        }

        public byte B2
        {
            get { return b2; }
            set
            {
                if (value == b2) return;
                b2 = value;
                OnPropertyChanged("B2");
            }
        }

        public List<Tag> Tags
        {
            get { return tags; }
            set
            {
                // List doesn't override Equals, so only assigning a different list instance
                // notifies; changing the current list in place raises nothing.
                if (Equals(value, tags)) return;
                tags = value;
                OnPropertyChanged("Tags");
            }
        }

        public List<Color> SwatchColors
        {
            get { return swatch_colors; }
            set
            {
                if (Equals(value, swatch_colors)) return;
                swatch_colors = value;
                OnPropertyChanged("SwatchColors");
            }
        }

        public string Str2
        {
            get { return str2; }
            set
            {
                // String comparison is by value, so assigning an equal string does not notify.
                if (value == str2) return;
                str2 = value;
                OnPropertyChanged("Str2");
            }
        }

        public ulong L5
        {
            get { return l5; }
            set
            {
                if (value == l5) return;
                l5 = value;
                OnPropertyChanged("L5");
            }
        }

        public string Str1
        {
            get { return str1; }
            set
            {
                if (value == str1) return;
                str1 = value;
                OnPropertyChanged("Str1");
            }
        }

        public ulong L4
        {
            get { return l4; }
            set
            {
                if (value == l4) return;
                l4 = value;
                OnPropertyChanged("L4");
            }
        }

        public uint U5
        {
            get { return u5; }
            set
            {
                if (value == u5) return;
                u5 = value;
                OnPropertyChanged("U5");
            }
        }

        public ushort S1
        {
            get { return s1; }
            set
            {
                if (value == s1) return;
                s1 = value;
                OnPropertyChanged("S1");
            }
        }

        public uint U3
        {
            get { return u3; }
            set
            {
                if (value == u3) return;
                u3 = value;
                OnPropertyChanged("U3");
            }
        }

        public uint U2
        {
            get { return u2; }
            set
            {
                if (value == u2) return;
                u2 = value;
                OnPropertyChanged("U2");
            }
        }

        public uint U1
        {
            get { return u1; }
            set
            {
                if (value == u1) return;
                u1 = value;
                OnPropertyChanged("U1");
            }
        }

        public uint DescriptionHash
        {
            get { return description_hash; }
            set
            {
                if (value == description_hash) return;
                description_hash = value;
                OnPropertyChanged("DescriptionHash");
            }
        }

        public uint NameHash
        {
            get { return name_hash; }
            set
            {
                if (value == name_hash) return;
                name_hash = value;
                OnPropertyChanged("NameHash");
            }
        }

        public ulong L3
        {
            get { return l3; }
            set
            {
                if (value == l3) return;
                l3 = value;
                OnPropertyChanged("L3");
            }
        }

        public ulong L2
        {
            get { return l2; }
            set
            {
                if (value == l2) return;
                l2 = value;
                OnPropertyChanged("L2");
            }
        }

        public ulong L1
        {
            get { return l1; }
            set
            {
                if (value == l1) return;
                l1 = value;
                OnPropertyChanged("L1");
            }
        }

        public byte B1
        {
            get { return b1; }
            set
            {
                if (value == b1) return;
                b1 = value;
                OnPropertyChanged("B1");
            }
        }

        public AgeGenderFlags AgeGenderFlags
        {
            get { return age_gender_flags; }
            set
            {
                if (Equals(value, age_gender_flags)) return;
                age_gender_flags = value;
                OnPropertyChanged("AgeGenderFlags");
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged("Version");
            }
        }

        /// <summary>
        /// Reads from the stream's current position. The fixed header before str1 is 75 bytes:
        /// version 4, flags 4, prototype 8, b1 1, l1 to l3 24, two hashes 8, u1 to u3 12, s1 2, u5
        /// 4, l4 8.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            
            version = reader.ReadUInt32();
            // Sets Value on the existing flags object, so anyone already holding that object sees
            // the new value.
            age_gender_flags.Value = reader.ReadUInt32();
            prototype_id = reader.ReadUInt64();
            b1 = reader.ReadByte();
            l1 = reader.ReadUInt64();
            l2 = reader.ReadUInt64();
            l3 = reader.ReadUInt64();
            name_hash = reader.ReadUInt32();
            description_hash = reader.ReadUInt32();
            u1 = reader.ReadUInt32();
            u2 = reader.ReadUInt32();
            u3 = reader.ReadUInt32();
            s1 = reader.ReadUInt16();
            u5 = reader.ReadUInt32();
            l4 = reader.ReadUInt64();
            str1 = reader.ReadString(StringType.Pascal32);
            l5 = reader.ReadUInt64();
            str2 = reader.ReadString(StringType.Pascal32);
            // Clearing first keeps a second Read from appending to the previous contents.
            swatch_colors.Clear();

            // The swatch count is a single byte, so 0 to 255 colours.
            int num = reader.ReadByte();

            for (int i = 0; i < num; i++)
            {
                swatch_colors.Add(reader.ReadColor());
            }

            tags.Clear();
            // The tag count is a signed 32-bit integer, and a negative count reads no tags.
            num = reader.ReadInt32();

            for (int i = 0; i < num; i++)
            {
                var tag = new Tag();
                tag.Category = (TagCategory)reader.ReadUInt16();

                // Version 0xB (11) and later store each tag as 2+4 bytes, earlier versions as 2+2,
                // e.g. three tags take 18 bytes at version 11 and 12 at version 10.
                if(version >= 0xB)
                    tag.TagValue = (TagValue)reader.ReadUInt32();
                else
                    tag.TagValue = (TagValue)reader.ReadUInt16();

                tags.Add(tag);
            }

            // One trailing byte ends the record.
            b2 = reader.ReadByte();
        }

        /// <summary>
        /// Writes at the stream's current position, mirroring Read field by field.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(version);
            writer.Write(age_gender_flags.Value);
            writer.Write(prototype_id);
            writer.Write(b1);
            writer.Write(l1);
            writer.Write(l2);
            writer.Write(l3);
            writer.Write(name_hash);
            writer.Write(description_hash);
            writer.Write(u1);
            writer.Write(u2);
            writer.Write(u3);
            writer.Write(s1);
            writer.Write(u5);
            writer.Write(l4);
            writer.WriteString(str1, StringType.Pascal32);
            writer.Write(l5);
            writer.WriteString(str2, StringType.Pascal32);
            // Stored as one byte, so the list must hold at most 255 colours to round-trip through
            // Read.
            writer.Write((byte)swatch_colors.Count);
            
            foreach(var color in swatch_colors)
            {
                writer.Write(color);
            }

            writer.Write(tags.Count);

            foreach(var tag in tags)
            {
                writer.Write((ushort)tag.Category);

                // Must match the condition in Read; below version 0xB each value must fit in 16
                // bits to survive the cast.
                if(version >= 0xB)
                {
                    writer.Write((uint)tag.TagValue);
                }
                else
                {
                    writer.Write((ushort)tag.TagValue);
                }
            }

            writer.Write(b2);
        }

        public ulong PrototypeId
        {
            get { return prototype_id; }
            set
            {
                // No equality check here, unlike the other setters.
                prototype_id = value;
                OnPropertyChanged("PrototypeId");
            }
        }

        public ulong VariantThumbnailInstance
        {
            get
            {
                // Always 0, and the setter discards what it is given.
                return 0;
            }

            set
            {
                // do nothing
            }
        }

        public ulong ThumbnailInstance
        {
            get
            {
                return 0;
            }

            set
            {
                // do nothing
            }
        }

        public List<IPackedResource> Materials
        {
            get
            {
                // Callers receive null, not an empty list.
                return null;
            }

            set
            {
                // do nothing
            }
        }
    }
}
