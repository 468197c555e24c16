/*
 * Holds a roof pattern catalog record and converts it to and from its binary form. After the
 * version and the shared CTProduct block, the stream carries a number, the material key and then
 * the floor key, each as an 8-byte instance, a 4-byte type and a 4-byte group. The prototype id
 * follows, then a one-byte count and that many colours. Read assigns through the properties, so
 * loading a record raises a change notification for each value that differs. The material and
 * floor references are ExternalResource wrappers whose keys are replaced on every Read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Media;
using Newtonsoft.Json;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class RoofPatternResource : PackedResource, IBuyBuildCatalogResource
    {
        public static uint Type = 0xF1EDBD86;

        private CTProduct _common;

        private ulong _prototypeId;
        private uint _version;

        private byte _b1;
        private byte _b2;
        ExternalResource _floor;
        private uint _u1;
        ExternalResource _material;
        private List<Color> _swatchColors;

        /// <summary>
        /// The two wrappers start with keys of the floor and material types. Read overwrites each
        /// key with the type found in the stream, so these starting types last only until the first
        /// Read.
        /// </summary>
        public RoofPatternResource(IResourceKey key) : base(key)
        {
            Common = new CTProduct();

            Floor = new ExternalResource(FloorResource.Type);
            Material = new ExternalResource(MaterialDefinition.Type);

            SwatchColors = new List<Color>();
        }

        public RoofPatternResource() : this(new ResourceKey(Type)) { }

        public uint Version
        {
            get { return _version; }
            set
            {
                if (value == _version) return;
                _version = value;
                OnPropertyChanged("Version");
            }
        }


        public ExternalResource Floor
        {
            get { return _floor; }
            set
            {
                if (Equals(value, _floor)) return;
                _floor = value;
                OnPropertyChanged("Floor");
            }
        }

        public uint U1
        {
            get { return _u1; }
            set
            {
                if (value == _u1) return;
                _u1 = value;
                OnPropertyChanged("U1");
            }
        }

        public ExternalResource Material
        {
            get { return _material; }
            set
            {
                if (Equals(value, _material)) return;
                _material = value;
                OnPropertyChanged("Material");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            Version = wrapper.ReadUInt32();
            Common.Read(stream);

            U1 = wrapper.ReadUInt32();
            // Each key is built in full before it is set on its wrapper, so the wrapper never
            // holds a half-read key.
            var materialKey = new ResourceKey();
            materialKey.Instance = wrapper.ReadUInt64();
            materialKey.Type = wrapper.ReadUInt32();
            materialKey.Group = wrapper.ReadUInt32();
            // The stream stores the material before the floor, the reverse of the property
            // declarations, and Write keeps that same order.
            Material.Key = materialKey;
            var floorKey = new ResourceKey();
            floorKey.Instance = wrapper.ReadUInt64();
            floorKey.Type = wrapper.ReadUInt32();
            floorKey.Group = wrapper.ReadUInt32();
            Floor.Key = floorKey;
            PrototypeId = wrapper.ReadUInt64();


            // The one-byte count limits a record to 0 to 255 colours. Clear stops a repeated Read
            // from appending to the earlier colours.
            var numSwatches = wrapper.ReadByte();
            SwatchColors.Clear();
            for (var i = 0; i < numSwatches; i++)
            {
                SwatchColors.Add(wrapper.ReadColor());
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

            wrapper.Write(Version);
            Common.Write(stream);

            wrapper.Write(U1);
            // Reads the wrapper's current key, so a Material or Floor set to null, or one whose
            // key is null, throws here.
            wrapper.Write(Material.Key.Instance);
            wrapper.Write(Material.Key.Type);
            wrapper.Write(Material.Key.Group);
            wrapper.Write(Floor.Key.Instance);
            wrapper.Write(Floor.Key.Type);
            wrapper.Write(Floor.Key.Group);
            wrapper.Write(PrototypeId);

            // Only the low eight bits of the count survive the cast, so more than 255 colours
            // would write a count that no longer matches the colours that follow.
            wrapper.Write((byte)SwatchColors.Count);
            foreach (var swatch in SwatchColors)
            {
                wrapper.Write(swatch);
            }
        }

        public List<Color> SwatchColors
        {
            get { return _swatchColors; }
            set
            {
                _swatchColors = value;
                OnPropertyChanged("SwatchColors");
                OnPropertyChanged("SwatchColors");
            }
        }

        public ulong PrototypeId
        {
            get { return _prototypeId; }
            set
            {
                if (value == _prototypeId) return;
                _prototypeId = value;
                OnPropertyChanged("PrototypeId");
            }
        }

        

        public ulong VariantThumbnailInstance
        {
            get { return Common.VariantThumbImageHash; }
            set
            {
                Common.VariantThumbImageHash = value;
                OnPropertyChanged("VariantThumbnailInstance");
            }
        }

        [Browsable(false)]
        public List<IPackedResource> Materials
        {
            // Each get builds a new one-item list, so adding to or removing from the returned list
            // changes nothing. The setter ignores its argument.
            get { return new List<IPackedResource>() { Material }; }
            set { }
        }

        public CTProduct Common
        {
            get { return _common; }
            set
            {
                // VariantThumbnailInstance reads from the common block, so replacing the block
                // raises that notification as well.
                if (Equals(value, _common)) return;
                _common = value;
                OnPropertyChanged("Common");
                OnPropertyChanged("VariantThumbnailInstance");
            }
        }


        /// <summary>
        /// Passes through to the common block. It is hidden from JSON and the property grid, and
        /// setting it raises no notification.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public ulong ThumbnailInstance
        {
            get
            {
                return _common.ThumbnailHash;
            }
            set { _common.ThumbnailHash = value; }
        }
    }
}
