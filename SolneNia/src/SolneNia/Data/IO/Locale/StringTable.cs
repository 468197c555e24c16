/*
 * Reads, edits and writes a string table resource. The binary layout is the ASCII magic "STBL", a
 * ushort version passed to CheckVersion(5), a compression byte, a ulong entry count, two reserved
 * bytes and a uint data length, followed by the entries. Each entry is a uint key, a flags byte
 * and a UTF-8 string written with the Pascal-string helpers. The locale is not stored in the
 * stream; it lives in the top byte of the resource key's Instance. Property setters mark the
 * resource changed and raise change notifications, while Read fills entries directly.
 */
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Globalization;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Locale
{
    public class StringTable : PackedResource, IDisplayName, ILocaleResource, IVersionResource
    {
        /// <summary>
        /// One key/string pair. The flags byte has no property and is only carried from Read to
        /// Write.
        /// </summary>
        public class Entry : Serializable
        {
            public uint Key
            {
                get { return key; }
                set
                {
                    // A key change also raises "Item", because the owning table's indexer finds
                    // entries by key.
                    if (Equals(value, key)) return;
                    key = value;
                    OnPropertyChanged(nameof(Key));
                    OnPropertyChanged("Item");
                }
            }

            public string Value
            {
                get { return value; }
                set
                {
                    if (Equals(value, this.value)) return;
                    this.value = value;
                    OnPropertyChanged(nameof(Value));
                }
            }

            public Entry()
            {
                // A new entry's value is empty rather than null, so it serializes and counts in
                // DataLength without special cases.
                value = string.Empty;
            }

            public override void Read(Stream stream)
            {
                // Read assigns the backing fields directly, so loading an entry raises no change
                // notifications.
                var br = new BinaryStreamWrapper(stream) { CharacterEncoding = Encoding.UTF8 };

                key = br.ReadUInt32();
                flags = br.ReadByte();
                value = br.ReadPascalString(16);
            }

            public override void Write(Stream stream)
            {
                var bw = new BinaryStreamWrapper(stream) { CharacterEncoding = Encoding.UTF8 };

                // The field order must match Read exactly: key, flags, then the length-prefixed
                // UTF-8 value.
                bw.Write(key);
                bw.Write(flags);
                bw.WritePascalString(value, 16);
            }

            public override string ToString()
            {
                // The key is shown as eight upper-case hex digits, e.g. key 0x1A2B with value "Hi"
                // gives "00001A2B: Hi".
                return string.Format("{0:X8}: {1}", Key, Value);
            }

            private byte flags;
            private uint key;
            private string value;
        }

        /// <summary>
        /// Type identifier that the parameterless constructor places in the default resource key.
        /// </summary>
        public static uint Type = 0x220557DA;
        private List<Entry> entries;

        public ushort Version
        {
            get
            {
                return version;
            }
            set
            {
                if (version == value)
                {
                    return;
                }
                version = value;
                IsChanged = true;
                // Also notifies under the explicit IVersionResource name, because that property
                // returns this same value.
                OnPropertyChanged("SolneNia.Data.IO.Core.IVersionResource.Version");
                OnPropertyChanged(nameof(Version));
            }
        }

        public byte Compressed
        {
            get
            {
                return compressed;
            }
            set
            {
                if (compressed == value)
                {
                    return;
                }
                compressed = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Compressed));
            }
        }

        [Browsable(false)]
        public byte[] Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                // Object.Equals on two arrays compares references, so assigning a new array with
                // the same bytes still counts as a change.
                if (Equals(reserved, value))
                {
                    return;
                }
                reserved = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Reserved));
            }
        }

        public List<Entry> Entries
        {
            get
            {
                return entries;
            }
            set
            {
                if (Equals(value, entries)) return;
                entries = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DataLength));
                OnPropertyChanged(nameof(Entries));
                OnPropertyChanged("Item");
            }
        }

        /// <summary>
        /// Looks up entries by linear search. The getter returns an empty string for a missing key.
        /// The setter updates an existing entry, removes it when the value is null, and appends a
        /// new entry only for a non-null value; setting null on a missing key does nothing.
        /// </summary>
        public string this[uint key]
        {
            get
            {
                // With duplicate keys, only the first matching entry in list order is read or
                // changed.
                var entry = entries.FirstOrDefault(x => x.Key == key);
                if (entry != null)
                {
                    return entry.Value;
                }
                return string.Empty;
            }
            set
            {
                var entry = entries.FirstOrDefault(x => x.Key == key);
                if (entry != null)
                {
                    // The value is assigned before removal, so listeners on the entry see it
                    // change to null before it leaves the list.
                    entry.Value = value;
                    if (value == null)
                    {
                        entries.Remove(entry);
                    }
                }
                else if (value != null)
                {
                    entries.Add(new Entry { Key = key, Value = value });
                }
            }
        }

        /// <summary>
        /// The total UTF-8 byte length of all values plus one byte per entry. For example, "Hi" (2
        /// bytes) and "héllo" (6 bytes) give 8 + 2 = 10. A null value counts as zero bytes.
        /// </summary>
        public uint DataLength => (uint)(
            Entries.Sum(x => Encoding.UTF8.GetByteCount(x.Value ?? "")) +
            Entries.Count);

        [Browsable(false)]
        public string DisplayName
        {
            get
            {
                // The locale is mapped to a .NET culture name; a locale with no case here keeps an
                // empty name, which resolves to the invariant culture and yields "Unknown".
                var locale = Locale;
                string name = "";
                switch (locale)
                {
                    case StringTableLocale.ENG_US:
                        name = "en-US";
                        break;

                    case StringTableLocale.CHS_CN:
                        name = "zh-CHS";
                        break;

                    case StringTableLocale.CHT_CN:
                        name = "zh-CHT";
                        break;

                    case StringTableLocale.CZE_CZ:
                        name = "cs-CZ";
                        break;

                    case StringTableLocale.DAN_DK:
                        name = "da-DK";
                        break;

                    case StringTableLocale.DUT_NL:
                        name = "nl-NL";
                        break;

                    case StringTableLocale.FIN_FI:
                        name = "fi-FI";
                        break;

                    case StringTableLocale.FRE_FR:
                        name = "fr-FR";
                        break;

                    case StringTableLocale.GER_DE:
                        name = "de-DE";
                        break;

                    case StringTableLocale.ITA_IT:
                        name = "it-IT";
                        break;

                    case StringTableLocale.JPN_JP:
                        name = "ja-JP";
                        break;

                    case StringTableLocale.NOR_NO:
                        name = "nn-NO";
                        break;

                    case StringTableLocale.KOR_KR:
                        name = "ko-KR";
                        break;

                    case StringTableLocale.POL_PL:
                        name = "pl-PL";
                        break;

                    case StringTableLocale.POR_BR:
                        name = "pt-BR";
                        break;

                    case StringTableLocale.RUS_RU:
                        name = "ru-RU";
                        break;

                    case StringTableLocale.SWE_SE:
                        name = "sv-SE";
                        break;

                    case StringTableLocale.SPA_ES:
                        name = "es-ES";
                        break;
                }

                var p = CultureInfo.GetCultureInfo(name);
                string displayName = "";
                if (p == null || p.Equals(CultureInfo.InvariantCulture))
                {
                    displayName = "Unknown";
                }
                else
                {
                    // The culture's display name is cut before the first "(" and then before the
                    // first ","; e.g. "English (United States)" becomes "English " with its
                    // trailing space kept. The index > 0 checks leave a name that starts with
                    // either character intact.
                    displayName = p.DisplayName;
                    var index = displayName.IndexOf("(", System.StringComparison.OrdinalIgnoreCase);
                    if (index > 0)
                    {
                        displayName = displayName.Substring(0, index);
                    }
                    index = displayName.IndexOf(",", System.StringComparison.OrdinalIgnoreCase);
                    if (index > 0)
                    {
                        displayName = displayName.Substring(0, index);
                    }
                }
                return displayName;
            }
        }

        public StringTableLocale Locale
        {
            get
            {
                // The locale is the top 8 bits of the key's Instance; e.g. Instance
                // 0x05AABBCCDDEEFF00 gives locale value 0x05.
                return (StringTableLocale)(Key.Instance >> 56);
            }
            set
            {
                if (Locale == value)
                {
                    return;
                }
                // Keeps the low 56 bits and replaces the top byte; e.g. Instance
                // 0x0011223344556677 with value 0x02 becomes 0x0211223344556677.
                Key.Instance = (Key.Instance & 0xFFFFFFFFFFFFFF) | ((ulong)value << 56);
                IsChanged = true;

                // DisplayName is derived from Locale, so it is announced as changed too.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(Locale));
            }
        }

        /// <summary>
        /// Exposes the ushort version widened to uint for IVersionResource.
        /// </summary>
        uint IVersionResource.Version => Version;

        /// <summary>
        /// The default key has instance 0, so its locale value is 0.
        /// </summary>
        public StringTable() : this(new ResourceKey(StringTable.Type, 0, 0))
        {
        }

        public StringTable(IResourceKey key) : base(key)
        {
            entries = new List<Entry>();
            // These defaults go through the setters, so notifications fire and IsChanged is
            // already set after construction. Version 5 is the version Read checks for.
            Version = 5;
            Reserved = new byte[2];
        }

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            var magic = Encoding.ASCII.GetString(br.ReadBytes(4));
            // Any stream that does not start with the four ASCII bytes "STBL" is rejected with
            // InvalidDataException.
            if (magic != "STBL") throw new InvalidDataException();
            // Version, Compressed and Reserved are assigned through their setters, so a loaded
            // value that differs from the current one marks the resource changed.
            Version = br.ReadUInt16();
            this.CheckVersion(5);
            Compressed = br.ReadByte();
            ulong count = br.ReadUInt64();
            Reserved = br.ReadBytes(2);
            // The stored data length is read only to move past it; the entry loop is driven by
            // count alone.
            uint data_length = br.ReadUInt32();

            // A fresh list replaces the old one by direct field assignment, so the Entries setter
            // and its notifications are skipped.
            entries = new List<Entry>();
            for (uint i = 0; i < count; ++i)
            {
                var entry = new Entry();
                entry.Read(stream);
                entries.Add(entry);
            }
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(Encoding.ASCII.GetBytes("STBL"));
            bw.Write(Version);
            bw.Write(Compressed);
            // The count is written as ulong to match the header width that Read expects.
            bw.Write((ulong)entries.Count);
            bw.Write(Reserved);
            // The data length is recomputed from the current entries, not taken from what Read
            // saw.
            bw.Write(DataLength);

            foreach (var entry in entries)
            {
                entry.Write(stream);
            }
        }

        private ushort version;
        private byte compressed;
        private byte[] reserved = new byte[2];
    }
}
