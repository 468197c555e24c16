/*
 * Holds a list of entries, each pairing a 32-bit map key with a resource key, and converts it to
 * and from a binary stream. Read takes a version number, passes it to CheckVersion, then reads a
 * count and that many entries; Write emits the same fields in the same order. Both property
 * setters mark the resource changed and raise a change notification only when the new value
 * differs.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared
{
    /// <summary>
    /// Maps a color timeline to each world instance
    /// </summary>
    public class WorldColorTimelineMapResource : PackedResource, IVersionResource
    {
        /// <summary>
        /// Type id given to the key built by the parameterless constructor.
        /// </summary>
        public static uint Type = 0x96B0BD17U;

        public class ColorTimelineItem
        {
            public uint MapKey { get; set; }
            /// <summary>
            /// Read passes this existing instance to ReadITG instead of assigning a new key, so it
            /// must exist before an entry is read; the initializer provides it.
            /// </summary>
            public IResourceKey ColorTimelineKey { get; set; } = new ResourceKey();
            /// <summary>
            /// MapKey is padded to eight hex digits, so a key of 0x1A shows as 0000001A.
            /// </summary>
            public override string ToString() => $"{MapKey:X8}: {ColorTimelineKey}";
        }

        // Fields
        private uint version = 0;
        private System.Collections.Generic.List<ColorTimelineItem> colorTimelines = new System.Collections.Generic.List<ColorTimelineItem>();

        public WorldColorTimelineMapResource(IResourceKey key)
            : base(key)
        {
        }

        public WorldColorTimelineMapResource()
            : this(new ResourceKey(Type))
        {
        }

        // Properties
        public System.Collections.Generic.List<ColorTimelineItem> ColorTimelines
        {
            get => colorTimelines;
            set
            {
                // Static Equals on two lists compares references, so assigning the same list
                // instance is ignored, while a different list with identical contents still counts
                // as a change.
                if (Equals(colorTimelines, value))
                {
                    return;
                }
                colorTimelines = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ColorTimelines));
            }
        }

        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                {
                    return;
                }
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        // Methods
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
            Version = binaryStreamWrapper.ReadUInt32();
            // Runs after Version is assigned, so the check sees the value just read from the
            // stream.
            this.CheckVersion(1u, 0u);
            uint num = binaryStreamWrapper.ReadUInt32();
            // Entries already held are dropped so the list holds only what this stream contains.
            ColorTimelines.Clear();
            for (int i = 0; i < num; i++)
            {
                ColorTimelineItem item = new ColorTimelineItem();
                item.MapKey = binaryStreamWrapper.ReadUInt32();
                // Fills the key object created with the item in place rather than returning a new
                // one.
                binaryStreamWrapper.ReadITG(item.ColorTimelineKey);
                ColorTimelines.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
            binaryStreamWrapper.Write(Version);
            // The count precedes the entries, the order Read expects.
            binaryStreamWrapper.Write(ColorTimelines.Count);
            foreach (var colorTimeline in ColorTimelines)
            {
                binaryStreamWrapper.Write(colorTimeline.MapKey);
                binaryStreamWrapper.WriteITG(colorTimeline.ColorTimelineKey);
            }
        }

    }
}
