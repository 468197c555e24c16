/*
 * Holds a railing catalog record in memory and converts it to and from its binary form. Read and
 * Write use the same fixed field order: a version, the shared CTProduct block, eight model keys in
 * the layout that ReadITG and WriteITG share, three numeric fields, then a one-byte count followed
 * by that many colours. Property setters raise change notifications only when the new value
 * differs. Read assigns the backing fields directly, so it raises none. The thumbnail properties
 * keep no state of their own and pass through to the CTProduct block.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class RailingResource : PackedResource, IBuyBuildCatalogResource
    {
        /// <summary>
        /// Type id given to the key built by the parameterless constructor. It is a public static
        /// field rather than a const, so it can be reassigned at run time.
        /// </summary>
        public static uint Type = 0x1C1CF1F7;

        private uint version;
        CTProduct common;
        IResourceKey model_key_1;
        IResourceKey model_key_2;
        IResourceKey model_key_3;
        IResourceKey model_key_4;
        IResourceKey model_key_5;
        IResourceKey model_key_6;
        IResourceKey model_key_7;
        IResourceKey model_key_8;
        uint u1;
        ulong prototype_id;
        uint u2;
        List<Color> swatch_colors;

        /// <summary>
        /// All eight model keys are created here because Read passes the existing key objects to
        /// ReadITG instead of assigning new ones, so each must exist before the first Read.
        /// </summary>
        public RailingResource(IResourceKey key) : base(key)
        {
            common = new CTProduct();
            swatch_colors = new List<Color>();
            model_key_1 = new ResourceKey(Geometry.Model.Type);
            model_key_2 = new ResourceKey(Geometry.Model.Type);
            model_key_3 = new ResourceKey(Geometry.Model.Type);
            model_key_4 = new ResourceKey(Geometry.Model.Type);
            model_key_5 = new ResourceKey(Geometry.Model.Type);
            model_key_6 = new ResourceKey(Geometry.Model.Type);
            model_key_7 = new ResourceKey(Geometry.Model.Type);
            model_key_8 = new ResourceKey(Geometry.Model.Type);
        }

        public RailingResource() : this(new ResourceKey(Type))
        {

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

        public IResourceKey ModelKey8
        {
            get { return model_key_8; }
            set
            {
                // Static Equals treats two nulls as equal and otherwise defers to the key's own
                // Equals. When it reports a match, the field is kept and no notification is
                // raised.
                if (Equals(value, model_key_8)) return;
                model_key_8 = value;
                OnPropertyChanged("ModelKey8");
            }
        }

        public IResourceKey ModelKey7
        {
            get { return model_key_7; }
            set
            {
                if (Equals(value, model_key_7)) return;
                model_key_7 = value;
                OnPropertyChanged("ModelKey7");
            }
        }

        public IResourceKey ModelKey6
        {
            get { return model_key_6; }
            set
            {
                if (Equals(value, model_key_6)) return;
                model_key_6 = value;
                OnPropertyChanged("ModelKey6");
            }
        }

        public IResourceKey ModelKey5
        {
            get { return model_key_5; }
            set
            {
                if (Equals(value, model_key_5)) return;
                model_key_5 = value;
                OnPropertyChanged("ModelKey5");
            }
        }

        public IResourceKey ModelKey4
        {
            get { return model_key_4; }
            set
            {
                if (Equals(value, model_key_4)) return;
                model_key_4 = value;
                OnPropertyChanged("ModelKey4");
            }
        }

        public IResourceKey ModelKey3
        {
            get { return model_key_3; }
            set
            {
                if (Equals(value, model_key_3)) return;
                model_key_3 = value;
                OnPropertyChanged("ModelKey3");
            }
        }

        public IResourceKey ModelKey2
        {
            get { return model_key_2; }
            set
            {
                if (Equals(value, model_key_2)) return;
                model_key_2 = value;
                OnPropertyChanged("ModelKey2");
            }
        }

        public IResourceKey ModelKey1
        {
            get { return model_key_1; }
            set
            {
                if (Equals(value, model_key_1)) return;
                model_key_1 = value;
                OnPropertyChanged("ModelKey1");
            }
        }

        public ulong PrototypeId
        {
            get { return prototype_id; }
            set
            {
                if (value == prototype_id) return;
                prototype_id = value;
                OnPropertyChanged("PrototypeId");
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

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            // Fields are assigned directly, not through the properties, so reading a record raises
            // no PropertyChanged events for the version, keys or prototype id.
            version = wrapper.ReadUInt32();
            // The common block reads from the raw stream, not from the wrapper, and must consume
            // exactly its own bytes so that the model keys after it start at the right offset.
            common.Read(stream);
            // Keys are filled in place, so whatever object a ModelKeyN setter installed is the one
            // that receives the data.
            wrapper.ReadITG(model_key_1);
            wrapper.ReadITG(model_key_2);
            wrapper.ReadITG(model_key_3);
            wrapper.ReadITG(model_key_4);
            wrapper.ReadITG(model_key_5);
            wrapper.ReadITG(model_key_6);
            wrapper.ReadITG(model_key_7);
            wrapper.ReadITG(model_key_8);
            u1 = wrapper.ReadUInt32();
            prototype_id = wrapper.ReadUInt64();
            u2 = wrapper.ReadUInt32();

            // The count is a single byte, so a record holds 0 to 255 colours. Clear runs first so
            // that a second Read replaces the list instead of appending to it.
            var num_swatches = wrapper.ReadByte();
            swatch_colors.Clear();
            for (var i = 0; i < num_swatches; i++)
            {
                swatch_colors.Add(wrapper.ReadColor());
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            wrapper.Write(version);
            common.Write(stream);
            wrapper.WriteITG(model_key_1);
            wrapper.WriteITG(model_key_2);
            wrapper.WriteITG(model_key_3);
            wrapper.WriteITG(model_key_4);
            wrapper.WriteITG(model_key_5);
            wrapper.WriteITG(model_key_6);
            wrapper.WriteITG(model_key_7);
            wrapper.WriteITG(model_key_8);
            wrapper.Write(u1);
            wrapper.Write(prototype_id);
            wrapper.Write(u2);

            // Casting to byte keeps only the low eight bits of the count. A list of 300 colours
            // writes a count of 44 but still writes all 300 colours, which Read would then split
            // wrongly, so the list must hold 255 entries or fewer. A null list throws here.
            wrapper.Write((byte)swatch_colors.Count);
            foreach (var swatch in swatch_colors)
            {
                wrapper.Write(swatch);
            }
        }

        /// <summary>
        /// The setter swaps the list without a notification. Read and Write both work on whichever
        /// list is held at that moment.
        /// </summary>
        public List<Color> SwatchColors
        {
            get { return swatch_colors; }
            set { swatch_colors = value; }
        }

        /// <summary>
        /// The value is kept in the common block rather than in this class, so replacing Common
        /// changes it without this notification firing.
        /// </summary>
        public ulong VariantThumbnailInstance
        {
            get { return Common.VariantThumbImageHash; }
            set
            {
                Common.VariantThumbImageHash = value;
                OnPropertyChanged("VariantThumbnailInstance");
            }
        }

        public List<IPackedResource> Materials
        {
            get { return null; }
            set {  }
        }

        /// <summary>
        /// Replacing the block also changes what both thumbnail properties return, since neither
        /// keeps a copy.
        /// </summary>
        public CTProduct Common
        {
            get { return common; }
            set { common = value; }
        }

        public ulong ThumbnailInstance
        {
            get
            {
                return common.ThumbnailHash;
            }
            set { common.ThumbnailHash = value; }
        }
    }
}
