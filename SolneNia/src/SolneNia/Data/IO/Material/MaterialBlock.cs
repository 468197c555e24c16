/*
 * Reads and writes a tagged block of shader parameters and exposes them as a list of ShaderData
 * entries that can be looked up by field name. The binary form is a four-byte ASCII tag, a uint
 * kept in Unused, a uint byte length of the data section, an entry count, then one header per
 * entry, then each entry's payload in the same order. ShaderDataHelper carries one entry through
 * both passes: it handles the header first and the payload later, so every header is processed
 * before any payload. The block's Tag decides how texture-like entries are encoded: either as a
 * full resource key or as an index into the reference list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using SolneNia.Logging;

// ReSharper disable InconsistentNaming

namespace SolneNia.Data.IO.Material
{
    public class MaterialBlock : LinkedResourcePart
    {
        private List<ShaderData> items;
        /// <summary>
        /// Round-tripped as the uint that follows the tag; nothing in this class interprets it.
        /// </summary>
        private uint unused;
        private string tag;

        public MaterialBlock()
        {
            // New blocks default to the tag that stores textures as full resource keys; the other
            // tag handled here, MTNF, stores reference-list indices instead.
            Tag = "MTRL";
            Items = new List<ShaderData>();
        }

        public List<ShaderData> Items
        {
            get => items;
            set
            {
                // Lists compare by reference here, so assigning a different list with the same
                // contents still stores it and raises the notification.
                if (Equals(items, value))
                {
                    return;
                }

                items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public uint Unused
        {
            get => unused;
            set
            {
                if (unused == value)
                {
                    return;
                }

                unused = value;
                OnPropertyChanged(nameof(Unused));
            }
        }

        public string Tag
        {
            get => tag;
            set
            {
                // Ordinal comparison, so tags differing only in case count as different and are
                // stored.
                if (string.Equals(tag, value, StringComparison.Ordinal))
                {
                    return;
                }

                tag = value;
                OnPropertyChanged(nameof(Tag));
            }
        }

        [JsonIgnore]
        public ShaderData this[ShaderField key]
        {
            // Looks up by the enum member's name, not its numeric value: the name is hashed and
            // matched against each entry's Field, so this finds an entry only when the member's
            // value equals the FNV hash of its own name.
            get => this[key.ToString()];
            set => this[key.ToString()] = value;
        }

        [JsonIgnore]
        public ShaderData this[string key]
        {
            get
            {
                FNV.Hash32(key);

                // Returns null when no entry's Field equals the 32-bit FNV hash of key; with
                // duplicate fields, the first one in list order wins.
                return Items
                    .FirstOrDefault(x => (uint) x.Field == FNV.Hash32(key));
            }
            set
            {
                var target = Items
                    .FirstOrDefault(x => (uint) x.Field == FNV.Hash32(key));

                // Assigning null deletes the matching entry, or does nothing if there is none.
                if (value == null)
                {
                    if (target != null)
                    {
                        Items.Remove(target);
                    }

                    return;
                }
                
                // This indexer never adds entries, so setting a non-null value for an absent field
                // throws instead of inserting it.
                if (target == null)
                {
                    throw new KeyNotFoundException("No shader entry for field: " + key);
                }

                // Only the payload is copied into the existing entry; its Field and type code stay
                // as they were, and the passed object itself is not stored.
                target.Value = value.Value;

            }
        }

        /// <summary>
        /// Each named shortcut goes through the string indexer: its getter returns null when the
        /// field is absent, and its setter removes the entry on null or throws KeyNotFoundException
        /// for a non-null value on an absent field.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ShaderData Diffuse
        {
            get => this["Diffuse"];
            set
            {
                if (Equals(Diffuse, value))
                {
                    return;
                }

                this["Diffuse"] = value;
                OnPropertyChanged(nameof(Diffuse));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData DiffuseMap
        {
            get => this["DiffuseMap"];
            set
            {
                if (Equals(DiffuseMap, value))
                {
                    return;
                }

                this["DiffuseMap"] = value;
                OnPropertyChanged(nameof(DiffuseMap));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData MaskedUVModeDiffuseMap
        {
            get => this["MaskedUVModeDiffuseMap"];
            set
            {
                if (Equals(MaskedUVModeDiffuseMap, value))
                {
                    return;
                }

                this["MaskedUVModeDiffuseMap"] = value;
                OnPropertyChanged(nameof(MaskedUVModeDiffuseMap));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData DropShadowAtlas
        {
            get => this["DropShadowAtlas"];
            set
            {
                if (Equals(DropShadowAtlas, value))
                {
                    return;
                }

                this["DropShadowAtlas"] = value;
                OnPropertyChanged(nameof(DropShadowAtlas));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData DiffuseUVScale
        {
            get => this["DiffuseUVScale"];
            set
            {
                if (Equals(DiffuseUVScale, value))
                {
                    return;
                }

                this["DiffuseUVScale"] = value;
                OnPropertyChanged(nameof(DiffuseUVScale));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData SpecularMap
        {
            get => this["SpecularMap"];
            set
            {
                if (Equals(SpecularMap, value))
                {
                    return;
                }

                this["SpecularMap"] = value;
                OnPropertyChanged(nameof(SpecularMap));
            }
        }

        /// <summary>
        /// SpecMap and SpecularMap are looked up by different names, so they address different
        /// entries.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ShaderData SpecMap
        {
            get => this["SpecMap"];
            set
            {
                if (Equals(SpecMap, value))
                {
                    return;
                }

                this["SpecMap"] = value;
                OnPropertyChanged(nameof(SpecMap));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData NormalMap
        {
            get => this["NormalMap"];
            set
            {
                if (Equals(NormalMap, value))
                {
                    return;
                }

                this["NormalMap"] = value;
                OnPropertyChanged(nameof(NormalMap));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData AlphaMap
        {
            get => this["AlphaMap"];
            set
            {
                if (Equals(AlphaMap, value))
                {
                    return;
                }

                this["AlphaMap"] = value;
                OnPropertyChanged(nameof(AlphaMap));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData Shininess
        {
            get => this["Shininess"];
            set
            {
                if (Equals(Shininess, value))
                {
                    return;
                }

                this["Shininess"] = value;
                OnPropertyChanged(nameof(Shininess));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public ShaderData UVScales
        {
            get => this["UVScales"];
            set
            {
                if (Equals(UVScales, value))
                {
                    return;
                }

                this["UVScales"] = value;
                OnPropertyChanged(nameof(UVScales));
            }
        }

        protected bool Equals(MaterialBlock other)
        {
            return string.Equals(Tag, other.Tag) && Unused == other.Unused && Equals(Items, other.Items);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((MaterialBlock)obj);
        }

        /// <summary>
        /// Combines Tag and Unused with a multiply-by-397 and xor, then xors in every item's hash,
        /// so the result does not depend on the order of Items.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = Tag != null ? Tag.GetHashCode() : 0;
            hashCode = (hashCode * 397) ^ (int)Unused;
            if (Items != null)
            {
                foreach (ShaderData value in Items)
                {
                    hashCode ^= value.GetHashCode();
                }
            }

            return hashCode;
        }

        /// <summary>
        /// Carries one entry through serialization; it is built with the owning block so texture
        /// encoding can follow block.Tag, and it remembers the StreamPtr between the header step
        /// and the payload step.
        /// </summary>
        public class ShaderDataHelper
        {
            private readonly MaterialBlock block;

            public ShaderData data;
            public ShaderField field_name;
            /// <summary>
            /// Set by ReadPointer or WritePointer and ended in ReadData or WriteData, so the
            /// pointer method for an entry must run before its data method.
            /// </summary>
            public StreamPtr pointer;
            /// <summary>
            /// Payload size in 32-bit words; each entry's payload slot is padded to exactly size32
            /// * 4 bytes.
            /// </summary>
            public int size32;
            public ShaderFieldDataType type_code;
            public object value;

            public ShaderDataHelper(MaterialBlock block, ShaderData data = null)
            {
                this.block = block;
                // On the read path no data is passed, and the header fields stay at their defaults
                // until ReadPointer fills them.
                if (data != null)
                {
                    // For numeric types size32 is the array length; for texture-like types it is
                    // fixed at 4 words (16 bytes), which fits the key read in ReadData (one 64-bit
                    // and two 32-bit values). Any other type code leaves it at 0.
                    switch (data.Typecode)
                    {
                        case ShaderFieldDataType.Float:
                            var fval = (float[]) data.Value;
                            size32 = fval.Length;
                            break;
                        case ShaderFieldDataType.Int:
                            var ival = (uint[]) data.Value;
                            size32 = ival.Length;
                            break;
                        case ShaderFieldDataType.Texture:
                        case ShaderFieldDataType.Image:
                        case ShaderFieldDataType.Image2:
                            size32 = 4;
                            break;
                    }

                    type_code = data.Typecode;
                    field_name = data.Field;
                    this.data = data;
                }
            }

            public void ReadPointer(BinaryStreamWrapper s)
            {
                // The header is three 32-bit values (field, type code, size32), followed by the
                // pointer slot that StreamPtr handles.
                field_name = (ShaderField) s.ReadUInt32();
                type_code = (ShaderFieldDataType) s.ReadUInt32();
                size32 = s.ReadInt32();
                pointer = StreamPtr.BeginRead(s.BaseStream);
            }

            public void WritePointer(BinaryStreamWrapper s)
            {
                s.Write((uint) field_name);
                s.Write((uint) type_code);
                s.Write(size32);
                pointer = StreamPtr.BeginWrite(s.BaseStream);
            }

            public void WriteData(BinaryStreamWrapper s, IReferenceList references)
            {
                // Pairs with the StreamPtr.BeginWrite from WritePointer at the point where this
                // entry's payload starts, so payloads must follow all headers and be written in
                // header order.
                pointer.End();
                var beginPos = s.BaseStream.Position;
                switch (type_code)
                {
                    case ShaderFieldDataType.Float:
                        
                        foreach (var fval in (float[]) data.Value)
                        {
                            s.Write(fval);
                        }
                        break;
                    case ShaderFieldDataType.Int:
                        foreach (var uval in (int[]) data.Value)
                        {
                            s.Write(uval);
                        }
                        break;
                    case ShaderFieldDataType.Texture:
                    case ShaderFieldDataType.Image:
                    case ShaderFieldDataType.Image2:
                        // Texture encoding follows the owning block's tag: MTRL writes the key
                        // inline, MTNF writes the index returned by the reference list, and any
                        // other tag throws.
                        switch (block.Tag)
                        {
                            case "MTRL":
                                s.Write(data.Texture.Key.Instance);
                                s.Write(data.Texture.Key.Type);
                                s.Write(data.Texture.Key.Group);
                                break;
                            case "MTNF":
                                s.Write(references.GetResourceIndex(data.Texture));
                                break;
                            default:
                                throw new InvalidDataException("Unsupported material block tag: " + block.Tag);
                        }

                        break;
                    default:
                        throw new NotImplementedException();
                }

                var endData = s.BaseStream.Position;
                // Fills the rest of the size32 * 4 byte slot with zeros. For example, an MTNF
                // texture has size32 4, so a 16-byte slot; the index takes 4 bytes, leaving 12
                // zero bytes. A float payload of n values has size32 n and fills its 4n bytes
                // exactly.
                var padding = new byte[size32 * 4 - (endData - beginPos)];
                s.Write(padding);
            }

            public ShaderData ReadData(BinaryStreamWrapper s, IReferenceList references)
            {
                // Pairs with the StreamPtr.BeginRead from ReadPointer before the payload is read.
                pointer.End();
                ShaderData result = null;
                var beginPos = s.BaseStream.Position;
                switch (type_code)
                {
                    case ShaderFieldDataType.Float:
                        // Numeric payloads are read as exactly size32 four-byte values.
                        var fval = new float[size32];
                        for (var i = 0; i < size32; i++)
                        {
                            fval[i] = s.ReadFloat();
                        }

                        result = new ShaderData(field_name, type_code, fval);
                        break;
                    case ShaderFieldDataType.Int:
                        var uval = new int[size32];
                        for (var i = 0; i < size32; i++)
                        {
                            uval[i] = s.ReadInt32();
                        }

                        result = new ShaderData(field_name, type_code, uval);
                        break;
                    case ShaderFieldDataType.Texture:
                    case ShaderFieldDataType.Image:
                    case ShaderFieldDataType.Image2:
                        switch (block.Tag)
                        {
                            case "MTNF":
                                // An MTNF payload holds an index resolved through the reference
                                // list; an MTRL payload holds the key itself, which is wrapped in
                                // an ExternalResource.
                                result = new ShaderData(field_name, type_code, references.GetResource(s.ReadInt32()));
                                break;
                            case "MTRL":
                                {
                                    var key = new ResourceKey
                                    {
                                        Instance = s.ReadUInt64(), Type = s.ReadUInt32(), Group = s.ReadUInt32()
                                    };
                                    var item = new ExternalResource(key);
                                    result = new ShaderData(field_name, type_code, item);
                                }
                                break;
                            default:
                                throw new InvalidDataException("Unknown material block tag: " + block.Tag);
                        }

                        break;
                    default:
                        throw new NotImplementedException();
                }

                var endData = s.BaseStream.Position;
                var dataLen = size32 * 4;
                var readData= endData - beginPos;
                
                var paddingLength = dataLen - readData;
                // Whatever remains of the size32 * 4 byte slot must be all zero bytes, or reading
                // fails; for an MTNF texture that is the 12 bytes after the 4-byte index.
                if (!s.ReadBytes((int) paddingLength).All(x => x == 0))
                {
                    throw new InvalidDataException("Invalid padding");
                }

                return result;
            }
        }

        /// <summary>
        /// Entries are appended to Items rather than replacing them, so a block that already holds
        /// entries keeps them ahead of the ones read.
        /// </summary>
        public override void Read(Stream stream, IReferenceList references)
        {
            var s = new BinaryStreamWrapper(stream);
            // Tag must be set before any payload is read, because ReadData uses it to choose the
            // texture encoding.
            Tag = Encoding.ASCII.GetString(s.ReadBytes(4));
            Unused = s.ReadUInt32();
            var dataLen = s.ReadUInt32();
            var count = s.ReadInt32();
            var header = new ShaderDataHelper[count];
            // The first pass reads every header, and with it every pointer, before any payload; a
            // negative count makes the array allocation throw.
            for (int i = 0; i < count; i++)
            {
                var item = new ShaderDataHelper(this);
                item.ReadPointer(s);
                header[i] = item;
            }

            var beginPos = stream.Position;
            foreach (var shaderDataHelper in header)
            {
                Items.Add(shaderDataHelper.ReadData(s, references));
            }

            var endPos = stream.Position;
            var realLen = endPos - beginPos;
            // A length mismatch is passed to the log rather than thrown, and the entries already
            // read are kept.
            if (realLen != dataLen)
            {
                BRADATOLog.Instance.Log(new InvalidDataException("Shader material block has invalid length."));
            }
        }

        /// <summary>
        /// Writes the fixed header with a zero placeholder for the data length, then all entry
        /// headers, then all payloads, and finally seeks back to patch the placeholder, so the
        /// stream must be seekable.
        /// </summary>
        public override void Write(Stream stream, IReferenceList references)
        {
            var s = new BinaryStreamWrapper(stream);
            // Encoding.ASCII writes one byte per character, so a four-character tag gives the 4
            // bytes that Read expects.
            s.Write(Encoding.ASCII.GetBytes(Tag));
            s.Write(Unused);
            // Holds the position of the placeholder written next, used later to patch in the data
            // section length.
            var dataLen = stream.Position;
            s.Write(0);
            s.Write(Items.Count);
            // One helper per item, in Items order; the same array drives both the header pass and
            // the data pass, so each pointer is ended by the helper that began it.
            var headerLen = Items.Select(x => new ShaderDataHelper(this, x)).ToArray();
            foreach (var shaderDataHelper in headerLen)
            {
                shaderDataHelper.WritePointer(s);
            }

            var beginPos = stream.Position;
            foreach (var shaderDataHelper in headerLen)
            {
                shaderDataHelper.WriteData(s, references);
            }

            var endPos = stream.Position;
            stream.Position = dataLen;
            // The patched length counts only payload bytes after the last header, which is what
            // Read compares against; the stream is then returned to the end.
            s.Write((uint)(endPos - beginPos));
            stream.Position = endPos;
        }
    }
}
