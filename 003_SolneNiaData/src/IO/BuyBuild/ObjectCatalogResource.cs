/*
 * Models a buy/build catalog object record as a packed resource: a version number, a shared
 * CTProduct block, an AuralProperties block, then a fixed run of flags, slot data, a swatch color
 * list and, from version 25 on, a fallback object key. Read and Write walk the same field order on
 * one stream and pass the stream to each embedded block in turn, so each block consumes its own
 * bytes. Property setters skip unchanged values and raise change notifications for binding. The
 * interface members at the end forward thumbnail hashes to the CTProduct block.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Media;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Ionic.Zlib;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ObjectCatalogResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource
    {
        /// <summary>
        /// Resource type identifier, used by the parameterless constructor and the default fallback
        /// key; WindowSetResource also uses it as the type of its default window keys.
        /// </summary>
        public static uint Type = 0x319e4f1d;

        private uint version;
        private CTProduct common;
        private AuralProperties aural_properties;
        private uint unknown1;
        private uint object_material1;
        private uint object_material2;
        private uint hash3;
        private uint unknown2;
        private uint hash4;
        private uint hash5;

        private uint unused1;
        /// <summary>
        /// Held as a wrapper type: Read builds it from a raw 32-bit value and Write emits its
        /// Value; placement_flags_low works the same way.
        /// </summary>
        private ObjectFunctionFlags unused2;
        private uint unused3;
        private uint placement_flags_high;
        private PlacementFlags placement_flags_low;
        private ulong slot_type_set;
        /// <summary>
        /// Backs both SlottingBehavior and SlotDecoSize, so the two properties always show the same
        /// byte.
        /// </summary>
        private byte slot_deco_size;
        private ulong _prototypeId;
        private byte state_usage;
        /// <summary>
        /// Stays null until Read runs or SwatchColors is assigned; Write reads its Count, so one of
        /// those must happen first.
        /// </summary>
        private List<Color> swatch_colors;
        private uint fence_height;
        private byte is_stackable;
        private byte can_item_depreciate;

        /// <summary>
        /// Starts as a key typed with this resource's Type. Read overwrites its instance, type and
        /// group in place only for version 25 or later, and otherwise keeps the default.
        /// </summary>
        private ResourceKey fallback_object;

        /// <summary>
        /// Builds the embedded blocks and the fallback key up front so Read can fill them in place;
        /// swatch_colors is not created here.
        /// </summary>
        public ObjectCatalogResource(IResourceKey key) : base(key)
        {
            common = new CTProduct();
            fallback_object = new ResourceKey(Type);
            aural_properties = new AuralProperties();
        }

        public ObjectCatalogResource() : this(new ResourceKey(Type))
        {

        }

        public uint Version
        {
            get { return this.version; }
            set
            {
                // Returning early on an equal value avoids raising PropertyChanged when nothing
                // changed; most setters below follow the same pattern.
                if (value == this.version) return;
                this.version = value;
                OnPropertyChanged("Version");
            }
        }

        public CTProduct Common
        {
            get { return this.common; }
            set
            {
                // Static object.Equals matches on reference or on CTProduct's own Equals, so
                // another instance is assigned and notified unless that Equals calls the two
                // equal.
                if (Equals(value, this.common)) return;
                this.common = value;
                OnPropertyChanged("Common");
            }
        }

        public AuralProperties AuralProperties
        {
            get { return this.aural_properties; }
            set
            {
                // Unlike the other setters, this one has no equality check, so assigning the same
                // instance still raises PropertyChanged.
                this.aural_properties = value;
                OnPropertyChanged("AuralProperties");
            }
        }

        public uint Unused1
        {
            get { return this.unused1; }
            set
            {
                if (value == this.unused1) return;
                this.unused1 = value;
                OnPropertyChanged("Unused1");
            }
        }

        public ObjectFunctionFlags Unused2
        {
            get { return this.unused2; }
            set
            {
                if (value == this.unused2) return;
                this.unused2 = value;
                OnPropertyChanged("Unused2");
            }
        }

        public uint Unused3
        {
            get { return this.unused3; }
            set
            {
                if (value == this.unused3) return;
                this.unused3 = value;
                OnPropertyChanged("Unused3");
            }
        }

        public uint PlacementFlagsHigh
        {
            get { return this.placement_flags_high; }
            set
            {
                if (value == this.placement_flags_high) return;
                this.placement_flags_high = value;
                OnPropertyChanged("PlacementFlagsHigh");
            }
        }

        public PlacementFlags PlacementFlagsLow
        {
            get { return this.placement_flags_low; }
            set
            {
                if (value == this.placement_flags_low) return;
                this.placement_flags_low = value;
                OnPropertyChanged("PlacementFlagsLow");
            }
        }

        public ulong SlotTypeSet
        {
            get { return this.slot_type_set; }
            set
            {
                if (value == this.slot_type_set) return;
                this.slot_type_set = value;
                OnPropertyChanged("SlotTypeSet");
            }
        }

        [Description("Is now 'SlotDecoSize'")]
        public byte SlottingBehavior
        {
            get { return this.slot_deco_size; }
            set
            {
                if (value == this.slot_deco_size) return;
                this.slot_deco_size = value;

                // Both names are raised because both properties read the same field, so a view
                // bound to either one refreshes after a change made through either.
                OnPropertyChanged("SlotDecoSize");
                OnPropertyChanged("SlottingBehavior");
            }
        }

        [Description("Was SlottingBehavior.")]
        public byte SlotDecoSize
        {
            get { return this.slot_deco_size; }
            set
            {
                if (value == this.slot_deco_size) return;
                this.slot_deco_size = value;

                OnPropertyChanged("SlotDecoSize");
                OnPropertyChanged("SlottingBehavior");
            }
        }

        public ulong PrototypeId
        {
            get { return this._prototypeId; }
            set
            {
                if (value == this._prototypeId) return;
                this._prototypeId = value;
                OnPropertyChanged("PrototypeID");
            }
        }

        public byte StateUsage
        {
            get { return this.state_usage; }
            set
            {
                if (value == this.state_usage) return;
                this.state_usage = value;
                OnPropertyChanged("StateUsage");
            }
        }

        public List<Color> SwatchColors
        {
            get { return this.swatch_colors; }
            set
            {
                // List<T> does not override Equals, so lists are compared by reference: a new list
                // holding the same colors is still assigned and notified.
                if (Equals(value, this.swatch_colors)) return;
                this.swatch_colors = value;
                OnPropertyChanged("SwatchColors");
            }
        }

        public uint FenceHeight
        {
            get { return this.fence_height; }
            set
            {
                if (value == this.fence_height) return;
                this.fence_height = value;
                OnPropertyChanged("FenceHeight");
            }
        }

        public byte IsStackable
        {
            get { return this.is_stackable; }
            set
            {
                if (value == this.is_stackable) return;
                this.is_stackable = value;
                OnPropertyChanged("IsStackable");
            }
        }

        public byte CanItemDepreciate
        {
            get { return this.can_item_depreciate; }
            set
            {
                if (value == this.can_item_depreciate) return;
                this.can_item_depreciate = value;
                OnPropertyChanged("CanItemDepreciate");
            }
        }

        public ResourceKey FallbackObject
        {
            get { return this.fallback_object; }
            set
            {
                if (Equals(value, this.fallback_object)) return;
                this.fallback_object = value;
                OnPropertyChanged("FallbackObject");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // Fields are read in the fixed order that Write emits them; each embedded block is
            // given the stream itself and advances it past its own data.
            BinaryReader br = new BinaryReader(stream);

            this.version = br.ReadUInt32();
            // The CTProduct block sits right after the version and before the aural block, and
            // both read from the stream's current position.
            this.common.Read(stream, null);

            // AuralProperties
            this.aural_properties.Read(stream, null);

            this.unused1 = br.ReadUInt32();
            this.unused2 = new ObjectFunctionFlags(br.ReadUInt32());
            this.unused3 = br.ReadUInt32();
            this.placement_flags_high =
                br.ReadUInt32();
            this.placement_flags_low = new PlacementFlags(br.ReadUInt32());
            this.slot_type_set = br.ReadUInt64();
            this.slot_deco_size = br.ReadByte();
            this._prototypeId = br.ReadUInt64();
            this.state_usage = br.ReadByte();
            // The swatch count is a single byte, so at most 255 colors are read; a count of 0
            // gives an empty list rather than null.
            var swatch_count = br.ReadByte();
            this.swatch_colors = new List<Color>();
            for (int i = 0; i < swatch_count; i++)
            {
                this.swatch_colors.Add(br.ReadColor());
            }
            this.fence_height = br.ReadUInt32();
            is_stackable = br.ReadByte();
            can_item_depreciate = br.ReadByte();
            // Records below version 25 end after can_item_depreciate; from 25 on, a 16-byte
            // fallback key follows: instance (8 bytes), type (4), group (4).
            if (version >= 25)
            {
                this.fallback_object.Instance = br.ReadUInt64();
                this.fallback_object.Type = br.ReadUInt32();
                this.fallback_object.Group = br.ReadUInt32();
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            // Mirrors Read field for field. The version decides only whether the trailing fallback
            // key is written, so setting Version to 24 or lower leaves it out.
            BinaryStreamWrapper bw = new BinaryStreamWrapper(stream);

            bw.Write(this.version);
            this.common.Write(stream, resources);

            this.aural_properties.Write(stream, resources);

            bw.Write(this.unused1);
            bw.Write(this.unused2.Value);
            bw.Write(this.unused3);
            bw.Write(this.placement_flags_high);
            bw.Write(this.placement_flags_low.Value);
            bw.Write(this.slot_type_set);
            bw.Write(this.slot_deco_size);
            bw.Write(this._prototypeId);
            bw.Write(this.state_usage);
            // calculated SwatchCount
            bw.Write((byte)this.swatch_colors.Count);
            // The count above is narrowed to a byte, so the list must hold at most 255 colors for
            // Read to get back the same number; 256 colors would store a count of 0.
            foreach (Color c in this.swatch_colors)
            {
                bw.Write(c);
            }
            bw.Write(this.fence_height);
            bw.Write(is_stackable);
            bw.Write(can_item_depreciate);

            if (version >= 25)
            {
                bw.Write(this.fallback_object.Instance);
                bw.Write(this.fallback_object.Type);
                bw.Write(this.fallback_object.Group);
            }
        }

        #region Interface Overrides

        public ulong VariantThumbnailInstance
        {
            // Forwards to the CTProduct block, so the value is saved and loaded with common rather
            // than as a field of this class.
            get { return common.VariantThumbImageHash; }
            set { common.VariantThumbImageHash = value; }
        }

        [JsonIgnore, Browsable(false)]
        public List<IPackedResource> Materials
        {
            // Any get or set throws NotSupportedException; the attributes keep Newtonsoft.Json and
            // the property grid from touching it.
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        [JsonIgnore, Browsable(false)]
        public ulong ThumbnailInstance
        {
            get { return common.ThumbnailHash; }
            set { common.ThumbnailHash = value; }
        }
        #endregion
    }
}
