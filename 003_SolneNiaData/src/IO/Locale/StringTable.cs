/*
 * Reads and writes a table of keyed UTF-8 strings in a binary layout: the ASCII tag "STBL", a
 * version, a compressed byte, a 64-bit entry count, two reserved bytes and a data length, followed
 * by the entries. Each entry is a 32-bit key, a flag byte and a length-prefixed UTF-8 string. The
 * table's locale is kept in the top 8 bits of the resource key's instance. The indexer is the
 * editing path: setting an empty value removes an entry, so stored values stay non-empty.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace SolneNia.Data.IO.Locale
{
    /// <summary>
    /// A key value collection of UTF-8 encoded strings.
    /// </summary>
    public class StringTable : PackedResource, IDisplayName, ILocaleResource
    {

        public StringTableLocale Locale
        {
            get
            {
                // The locale is the top byte of the 64-bit instance, so an instance of
                // 0x0312345678ABCDEF yields locale 0x03.
                return (StringTableLocale)(Key.Instance >> 56);
            }
            set
            {
                // The old locale byte is cleared before the new one is ORed in, so the lower 56
                // bits are kept.
                Key.Instance &= 0xFFFFFFFFFFFFFFUL;
                Key.Instance |= (ulong)value << 56;
            }
        }

        #region Attribute Fields
        private ushort version;
        public ushort Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged("Version");
            }
        }

        private byte compressed;

        public byte Compressed
        {
            get
            {
                return compressed;
            }
            set
            {
                if (Equals(value, compressed)) return;
                compressed = value;
                OnPropertyChanged("Compressed");
            }
        }


        private byte[] reserved = new byte[2];
        public byte[] Reserved
        {
            get { return reserved; }
            set
            {
                if (Equals(value, reserved)) return;
                reserved = value;
                OnPropertyChanged("Reserved");
            }
        }


        private List<Entry> entries;
        public List<Entry> Entries
        {
            get { return entries; }
            set
            {
                if (Equals(value, entries)) return;
                entries = value;
                OnPropertyChanged("Entries");
                OnPropertyChanged("Item");
            }
        }


        public string this[uint key]
        {
            get
            {
                // This is a linear search, and if a key appears more than once only its first
                // entry is read; a missing key gives an empty string, never null.
                var rtn = entries.FirstOrDefault(x => x.Key == key);
                return rtn != null ? rtn.Value : string.Empty;
            }
            set
            {
                var entry = entries.FirstOrDefault(x => x.Key == key);
                if (entry != null)
                {
                    entry.Value = value;
                    // Setting null or empty deletes the entry, and it is never added in the first
                    // place, so the indexer keeps no empty values.
                    if (string.IsNullOrEmpty(entry.Value))
                    {
                        entries.Remove(entry);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        entries.Add(new Entry
                        {
                            Key = key,
                            Value = value
                        });
                    }
                }
            }
        }

        #endregion


        public StringTable()
            : this(new ResourceKey(Type, 0, 0))
        {

        }

        public StringTable(IResourceKey key)
            : base(key)
        {
            entries = new List<Entry>();
            version = 5;
            reserved = new byte[2];
        }
        

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var br = new BinaryStreamWrapper(stream);
            var stbl = Encoding.ASCII.GetString(br.ReadBytes(4));
            // Any other leading tag stops the read before any field is changed.
            if (stbl != "STBL") throw new InvalidDataException();

            version = br.ReadUInt16();
            compressed = br.ReadByte();
            // The count is read as 64 bits, and the loop reads that many entries one after another
            // from the stream.
            ulong count = br.ReadUInt64();
            reserved = br.ReadBytes(2);
            uint dataLength = br.ReadUInt32();

            entries = new List<Entry>();
            for (uint i = 0; i < count; i++)
            {
                var entry = new Entry();
                entry.Read(stream);
                entries.Add(entry);
            }

            // A length that does not match is only logged, and the entries already read are kept.
            if (dataLength != DataLength)
            {
                Debug.WriteLine("String Table length does not match specified length.");
            }

        }


        public uint DataLength
        {
            // This is the UTF-8 byte count of every value plus one byte per entry, with null
            // counted as empty: values "Hi" and "Ça" give 2 + 3 + 2 = 7.
            get { return (uint)(Entries.Sum(x => Encoding.UTF8.GetByteCount(x.Value ?? "")) + Entries.Count); }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            // Fields are written in the order Read expects. The count and data length come from
            // the current entries, so the header matches the body.
            var br = new BinaryStreamWrapper(stream);
            br.Write(Encoding.ASCII.GetBytes("STBL"));
            br.Write(version);
            br.Write(compressed);
            br.Write((ulong)entries.Count);
            br.Write(reserved);
            br.Write(DataLength);

            foreach (var entry in entries)
                entry.Write(stream);
        }

        [Browsable(false)]
        public string DisplayName
        {
            // The locale's name stands as the display name, and Browsable(false) keeps it out of
            // property grids.
            get { return Locale.ToString(); }
        }

        public class Entry : Serializable
        {

            #region Attribute Fields
            private uint key;

            public uint Key
            {
                get { return key; }
                set
                {
                    if (value == key) return;
                    key = value;
                    OnPropertyChanged("Key");
                    // Key changes also raise "Item" so that views bound through the table indexer
                    // can refresh.
                    OnPropertyChanged("Item");
                }       
            }


            private string value;
            public string Value
            {
                get { return this.value; }
                set
                {
                    if (value == this.value) return;
                    this.value = value;
                    OnPropertyChanged("Value");
                }
            }

            /// <summary>
            /// The flag byte has no property and is carried unchanged from Read to Write; new
            /// entries write 0.
            /// </summary>
            private byte flags;
            #endregion



        public override void Read(Stream stream, IReferenceList resources = null)
            {
                var br = new BinaryStreamWrapper(stream);
                key = br.ReadUInt32();
                flags = br.ReadByte();
                // The string is read with a length prefix; the wrapper is passed 16, UTF-8 and
                // little-endian byte order, and Write passes the same arguments.
                value = br.ReadPascalString(16, Encoding.UTF8, ByteOrder.LittleEndian);
            }

            public override void Write(Stream stream, IReferenceList resources = null)
            {
                var br = new BinaryStreamWrapper(stream);
                br.Write(key);
                br.Write(flags);
                br.WritePascalString(value, 16, Encoding.UTF8, ByteOrder.LittleEndian);
            }

            public Entry()
            {
                // Starting as empty rather than null lets Write and DataLength handle new entries.
                value = string.Empty;
            }

            public override string ToString()
            {
                // The key is padded to eight hex digits, so key 0x1A shows as "0000001A: text".
                return string.Format("{0:X8}: {1}", Key, Value);
            }
        }

        /// <summary>
        /// The default constructor builds its key with this type, and StringTableManager uses it to
        /// find string tables in a package.
        /// </summary>
        public static uint Type = 0x220557DA;
    }
}
