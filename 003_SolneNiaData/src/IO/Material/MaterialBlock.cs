/*
 * Reads and writes a tagged material block of shader parameters. The block has a header, a table
 * of per-field entries, and then each field's value padded to a whole number of 32-bit words. Read
 * parses every entry first and then every value in the same order, and Write mirrors that, filling
 * in the data length once the values are out. ShaderDataHelper carries one field through both
 * passes, so its entry must be read or written before its value. The block's tag decides how
 * texture and image values are encoded, and the indexers find fields by comparing the FNV 32-bit
 * hash of a name with each item's field code.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using SolneNia.Logging;

#endregion

namespace SolneNia.Data.IO.Material
{
    public class MaterialBlock : Serializable
    {
        #region ShaderFields quick access

        /// <summary>
        /// Each quick-access property goes through the string indexer. Getting one returns null
        /// when no item's field code equals the FNV hash of that name, and setting it to null
        /// removes that item.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ShaderData Diffuse
        {
            get { return this["Diffuse"]; }
            set { this["Diffuse"] = value; }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData DiffuseMap
        {
            get { return this["DiffuseMap"]; }
            set { this["DiffuseMap"] = value; }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData DropShadowAtlas
        {
            get { return this["DropShadowAtlas"]; }
            set { this["DropShadowAtlas"] = value; }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData DiffuseUVScale
        {
            get { return this["DiffuseUVScale"]; }
            set { this["DiffuseUVScale"] = value; }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData SpecularMap
        {
            get { return this["SpecularMap"]; }
            set { this["SpecularMap"] = value; }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData SpecMap
        {
            get { return this["SpecMap"]; }
            set { this["SpecMap"] = value; }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData NormalMap
        {
            get { return this["NormalMap"]; }
            set { this["NormalMap"] = value; }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData AlphaMap
        {
            get { return this["AlphaMap"]; }
            set { this["AlphaMap"] = value; }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData Shininess
        {
            get { return this["Shininess"]; }
            set { this["Shininess"] = value; }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData UVScales
        {
            get { return this["UVScales"]; }
            set { this["UVScales"] = value; }
        }
        #endregion
        
        #region Fields

        /// <summary>
        /// Holds one shader field between its table entry and its value. size32 counts 32-bit
        /// words, so the value area is size32 × 4 bytes.
        /// </summary>
        public class ShaderDataHelper
        {
            public ShaderFieldDataType type_code;
            public int size32;
            public ShaderField field_name;
            public object value;
            public StreamPtr pointer;
            public ShaderData data;
            private MaterialBlock block;
            
            /// <summary>
            /// Builds a helper for writing. size32 becomes the array length for Float and Int
            /// values and 4 words (16 bytes) for textures and images; any other type code leaves it
            /// at 0. With no data, the fields stay empty until ReadPointer fills them.
            /// </summary>
            public ShaderDataHelper(MaterialBlock block, ShaderData data = null)
            {
                this.block = block;
                if (data != null)
                {
                    switch (data.Typecode)
                    {
                        case ShaderFieldDataType.Float:
                            var d_arr1 = (float[]) data.Value;
                            size32 = d_arr1.Length;
                            break;
                        case ShaderFieldDataType.Int:
                            var d_arr2 = (uint[]) data.Value;
                            size32 = d_arr2.Length;
                            break;
                        case ShaderFieldDataType.Texture:
                        case ShaderFieldDataType.Image:
                            size32 = 4;
                            break;
                    }
                    
                    type_code = data.Typecode;
                    field_name = data.Field;
                    this.data = data;
                }
            }

            /// <summary>
            /// Reads 12 bytes (field code, type code and word count), then opens the StreamPtr slot
            /// that ReadData later ends.
            /// </summary>
            public void ReadPointer(BinaryStreamWrapper s)
            {
                field_name = (ShaderField) s.ReadUInt32();
                type_code = (ShaderFieldDataType) s.ReadUInt32();
                size32 = s.ReadInt32();
                pointer = StreamPtr.BeginRead(s.BaseStream, false, false);
            }

            /// <summary>
            /// Writes the same three values that ReadPointer reads, then opens the pointer slot.
            /// WriteData calls End on it at the start of this field's value, so values are written
            /// only after all entries.
            /// </summary>
            public void WritePointer(BinaryStreamWrapper s)
            {
                s.Write((uint) field_name);
                s.Write((uint) type_code);
                s.Write(size32);
                pointer = StreamPtr.BeginWrite(s.BaseStream, false);
            }

            public void WriteData(BinaryStreamWrapper s, IReferenceList references)
            {
                // End is called before any value bytes go out, while the stream still sits at the
                // start of this value.
                pointer.End();

                var start = s.BaseStream.Position;
                switch (type_code)
                {
                    case ShaderFieldDataType.Float:
                        var arr1 = (float[]) data.Value;
                        foreach (var f in arr1)
                        {
                            s.Write(f);
                        }
                        break;
                    case ShaderFieldDataType.Int:
                        var arr2 = (int[]) data.Value;
                        foreach (var d in arr2)
                        {
                            s.Write(d);
                        }
                        break;
                    case ShaderFieldDataType.Texture:
                    case ShaderFieldDataType.Image:
                        // The tag picks the encoding. MTRL writes the key inline as a 64-bit
                        // instance plus a 32-bit type and group, 16 bytes in all; MTNF writes an
                        // index into the references list. Any other tag throws.
                        switch (block.tag)
                        {
                            case "MTRL":
                                s.Write(data.Texture.Key.Instance);
                                s.Write(data.Texture.Key.Type);
                                s.Write((uint)data.Texture.Key.Group);
                                break;
                            case "MTNF":
                                s.Write(references.GetResourceIndex(data.Texture));
                                break;
                            default:
                                throw new InvalidDataException("Unsupported material block tag: " + block.tag);
                        }
                        
                        break;
                    default:
                        throw new InvalidDataException("Unsupported shader field data type: " + type_code);
                }

                // Pads the value with zero bytes out to size32 words. Example: a 3-float value
                // with size32 3 writes 12 bytes and no padding, and a texture in an MTRL block
                // writes 16 bytes against 4 words, also with no padding.
                var end = s.BaseStream.Position;
                var actual = size32*4;
                var written = end - start;
                var missing = actual - written;
                var empty = new byte[missing]; // zero paddings
                s.Write(empty);
            }

            public ShaderData ReadData(BinaryStreamWrapper s, IReferenceList references = null)
            {
                pointer.End();

                // Rejects a negative word count, or one that would run past the stream end, before
                // anything is allocated. The long cast keeps size32 × 4 from overflowing int.
                if (size32 < 0 || (long) size32*4 > s.BaseStream.Length - s.BaseStream.Position)
                {
                    throw new InvalidDataException("Shader field data size exceeds material block length.");
                }
                
                ShaderData result = default(ShaderData);
                var start = s.BaseStream.Position;
                switch (type_code)
                {
                    case ShaderFieldDataType.Float:
                        var arr1 = new float[size32];
                        for (var i = 0; i < size32; i++)
                        {
                            arr1[i] = s.ReadFloat();
                        }
                        result = new ShaderData(field_name, type_code, arr1);
                        break;
                    case ShaderFieldDataType.Int:
                        var arr2 = new int[size32];
                        for (var i = 0; i < size32; i++)
                        {
                            arr2[i] = s.ReadInt32();
                        }
                        result = new ShaderData(field_name, type_code, arr2);
                        break;
                    case ShaderFieldDataType.Texture:
                    case ShaderFieldDataType.Image:
                        // Mirrors WriteData. MTNF resolves a 4-byte index through references, so
                        // that list must be supplied for MTNF blocks. MTRL rebuilds a ResourceKey
                        // from 16 inline bytes and wraps it in an ExternalResource.
                        switch (block.tag)
                        {
                            case "MTNF":
                                result = new ShaderData(field_name, type_code, references.GetResource(s.ReadInt32()));
                                break;
                            case "MTRL":
                                var key = new ResourceKey();
                                key.Instance = s.ReadUInt64();
                                key.Type = s.ReadUInt32();
                                key.Group = s.ReadUInt32();
                                var res = new ExternalResource(key);
                                result = new ShaderData(field_name, type_code, res);
                                break;
                            default:
                                throw new InvalidDataException("Unknown material block tag: " + this.block.tag);
                        }
                        break;
                    default:
                        throw new InvalidDataException("Unsupported shader field data type: " + type_code);
                }

                // Consumes the rest of the size32 × 4 area and requires every byte of it to be
                // zero. Example: an MTNF texture reads a 4-byte index from a 4-word area, leaving
                // 12 bytes that must be zero or the read throws.
                var end = s.BaseStream.Position;
                var bufferSize = size32*4;
                var access = end - start;
                var remaining = bufferSize - access;
                var padding = s.ReadBytes((int) remaining);

                if (!padding.All(x => x == 0))
                {
                    throw new InvalidDataException("Invalid padding");
                }

                return result;
            }
        }

        /// <summary>
        /// The constructor defaults the tag to MTRL, and Read replaces it with the four bytes the
        /// stream holds.
        /// </summary>
        private string tag;
        private uint unused;
        private List<ShaderData> _items;

        protected bool Equals(MaterialBlock other)
        {
            return string.Equals(tag, other.tag) && unused == other.unused && Equals(_items, other._items);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((MaterialBlock) obj);
        }

        /// <summary>
        /// Items are XORed in one at a time, so their order does not change the hash. Before that,
        /// the 397 multiplier mixes the tag hash with Unused.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = (tag != null ? tag.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int) unused;
                if (_items != null)
                {
                    foreach (var i in _items)
                    {
                        hashCode ^= i.GetHashCode();
                    }
                }
                return hashCode;
            }
        }
        #endregion

        public MaterialBlock()
        {
            tag = "MTRL";
            _items = new List<ShaderData>();
        }

        /// <summary>
        /// Replacing the list raises a change notification, but the indexer adds and removes items
        /// in the current list without raising one.
        /// </summary>
        public List<ShaderData> Items
        {
            get { return _items; }
            set
            {
                if (Equals(value, _items)) return;
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        public uint Unused
        {
            get { return unused; }
            set
            {
                if (value == unused) return;
                unused = value;
                OnPropertyChanged("Unused");
            }
        }

        public string Tag
        {
            get { return tag; }
            set
            {
                if (value == tag) return;
                tag = value;
                OnPropertyChanged("Tag");
            }
        }

        /// <summary>
        /// Hashes the enum member's name as returned by ToString, not its numeric value.
        /// </summary>
        [JsonIgnore]
        public ShaderData this[ShaderField key]
        {
                get { return this[key.ToString()]; }
                set { this[key.ToString()] = value; }
        }

        [JsonIgnore]
        public ShaderData this[string key]
        {
            get
            {
                var f = FNV.Hash32(key);
                var item = Items.FirstOrDefault(x => (uint) x.Field == FNV.Hash32(key));
                return item;
            }
            // Null removes the first matching item. A new value is appended as given when nothing
            // matches, without checking that its Field equals the key's hash. When both exist,
            // only Value is copied, so the existing item keeps its field and type code. A null
            // value with no match does nothing.
            set
            {
                var shaderData = Items.FirstOrDefault(x => (uint) x.Field == FNV.Hash32(key));

                if (value == null && shaderData != null)
                {
                    Items.Remove(shaderData);
                }
                else if (shaderData == null)
                {
                    if (value != null)
                    {
                        Items.Add(value);
                    }
                }
                else
                {
                    shaderData.Value = value.Value;
                }
            }
        }

        /// <summary>
        /// The header is a 4-byte ASCII tag followed by three 4-byte values: Unused, the value-area
        /// length and the entry count.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var s = new BinaryStreamWrapper(stream);
            tag = Encoding.ASCII.GetString(s.ReadBytes(4));
            unused = s.ReadUInt32();
            var size = s.ReadUInt32();
            // Example of the entry-count bound: with 120 bytes left after the header, at most 120
            // / 12 = 10 entries are accepted.
            var dcount = s.ReadInt32();

            // each pointer holds at least a field name, a type code and a size
            if (dcount < 0 || dcount > (stream.Length - stream.Position) / 12)
            {
                throw new InvalidDataException("Shader field count exceeds material block length.");
            }

            // read all the pointers...
            var datahelper = new ShaderDataHelper[dcount];
            // Every entry is read before any value, matching the order that Write produces.
            for (var i = 0; i < dcount; i++)
            {
                var t = new ShaderDataHelper(this);
                t.ReadPointer(s);
                datahelper[i] = t;
            }

            // read all the data (this seems to be the correct order)
            var start = stream.Position;
            foreach (var d in datahelper)
            {
                _items.Add(d.ReadData(s, resources));
            }

            // The stored length covers only the value area after the entry table. A mismatch is
            // only logged through BRADATOLog, and the values already read are kept.
            var end = stream.Position;

            if ((end - start) != size)
            {
                BRADATOLog.Instance.Log(
                    new InvalidDataException("Shader material block has invalid length.")
                    );
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var outstr = new BinaryStreamWrapper(stream);
            // Read takes exactly four bytes for the tag, so a Tag of any other length will not
            // read back correctly.
            outstr.Write(Encoding.ASCII.GetBytes(tag));
            outstr.Write(unused);
            // These 4 bytes are filled in later
            var lenpos = stream.Position;
            // This placeholder is overwritten at the end, so the stream must support seeking.
            outstr.Write(0);
            outstr.Write(_items.Count);

            // Write pointers
            var helpers = _items.Select(x => new ShaderDataHelper(this, x)).ToArray();
            // The same helper objects are used for both passes, so each value's WriteData ends the
            // pointer that its own WritePointer opened.
            foreach (var h in helpers)
            {
                h.WritePointer(outstr);
            }

            // Write stuff now
            var start = stream.Position;
            foreach (var h in helpers)
            {
                h.WriteData(outstr, resources);
            }

            // write the total length
            var end = stream.Position;
            // Writes the value-area length, which excludes the header and entry table, then
            // returns to the end so that later writes follow the block.
            stream.Position = lenpos;
            outstr.Write((uint) (end - start));
            stream.Position = end;
        }
    }
}
