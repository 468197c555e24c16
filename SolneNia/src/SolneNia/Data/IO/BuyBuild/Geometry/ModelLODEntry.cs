/*
 * Holds one level-of-detail entry: a link to a ModelLOD block, flags, a LOD id and a MinZ/MaxZ
 * pair. Read and Write move the same five values in the same order, with the link stored as a
 * signed block index resolved through the reference list. Flags and Id serialize to JSON as enum
 * names, and each setter raises a change notification only when the value changes.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class ModelLODEntry : Serializable
    {
        private ResourceLink model;
        private ModelLODFlags flags;
        private ObjectLODID id;
        private float min_z;
        private float max_z;

        /// <summary>
        /// resources must be an ILinkedResourceProvider so the block index can become a link to a
        /// ModelLOD. The enums are read as raw uints and cast, so values without a name are kept as
        /// they are.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);

            model = ((ILinkedResourceProvider)resources).GetBlock<ModelLOD>(reader.ReadInt32());
            flags = (ModelLODFlags)reader.ReadUInt32();
            id = (ObjectLODID)reader.ReadUInt32();
            min_z = reader.ReadFloat();
            max_z = reader.ReadFloat();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);

            // The link goes back to its block index, mirroring the GetBlock call in Read.
            writer.Write(resources.GetBlockIndex(model));
            writer.Write((uint)flags);
            writer.Write((uint)id);
            writer.Write(min_z);
            writer.Write(max_z);
        }
        [ExpandableObject]
        public ResourceLink Model
        {
            get { return model; }
            set
            {
                if (Equals(value, model)) return;
                model = value;
                OnPropertyChanged("Model");
            }
        }
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ModelLODFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == flags) return;
                flags = value;
                OnPropertyChanged("Flags");
            }
        }
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ObjectLODID Id
        {
            get { return id; }
            set
            {
                if (value == id) return;
                id = value;
                OnPropertyChanged("Id");
            }
        }
        /// <summary>
        /// A shadow level sets bits above the detail level (ObjectLODID).
        /// </summary>
        public bool IsShadowLOD => ((uint)Id & 0xFFFF0000) != 0;

        public float MinZ
        {
            get { return min_z; }
            set
            {
                // float.Equals counts NaN as equal to NaN, so repeated NaN assignments do not
                // notify again.
                if (value.Equals(min_z)) return;
                min_z = value;
                OnPropertyChanged("MinZ");
            }
        }
        public float MaxZ
        {
            get { return max_z; }
            set
            {
                if (value.Equals(max_z)) return;
                max_z = value;
                OnPropertyChanged("MaxZ");
            }
        }

        public override string ToString()
        {
            // Shows the id followed by the flags, both as enum names.
            return string.Format("{0} Flags: {1}", Id, Flags);
        }
    }
}
