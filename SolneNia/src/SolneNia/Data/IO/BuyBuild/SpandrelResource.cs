/*
 * Holds a spandrel catalog record and converts it to and from its binary form. Read and Write walk
 * the same fixed field sequence: a version, the shared CTProduct block, four model lists, seven
 * model keys, the material variant, the prototype id, then a byte-counted run of swatch colours.
 * Read fills the lists and key objects made in the constructor rather than replacing them, so
 * those objects must exist before Read runs. The public properties expose the same fields to the
 * editor and raise change notifications only when a value differs from the stored one.
 */
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;

namespace SolneNia.Data.IO.BuyBuild
{
    public class SpandrelResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource, IBuyBuildCatalogVariantResource
    {
        /// <summary>
        /// Every list and key is created here because Read and Write use them in place. The seven
        /// keys start with the model type, so a new record has typed keys before anything is
        /// loaded.
        /// </summary>
        public SpandrelResource(IResourceKey key) : base(key)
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
            model_list_1 = new List<BuildModelEntry>();
            model_list_2 = new List<BuildModelEntry>();
            model_list_3 = new List<BuildModelEntry>();
            model_list_4 = new List<BuildModelEntry>();
        }
        /// <summary>
        /// A new spandrel gets a key carrying this class's Type constant.
        /// </summary>
        public SpandrelResource() : this(new ResourceKey(Type)) { }

        /// <summary>
        /// Setters of this shape return early on an equal value, so a no-op assignment raises no
        /// notification. For the list properties, object.Equals compares references, so assigning a
        /// different list with the same entries still notifies.
        /// </summary>
        public uint MaterialVariant { get { return material_variant; } set { if (value == material_variant) return; material_variant = value; OnPropertyChanged("MaterialVariant"); } }
        public IResourceKey ModelKey7 { get { return model_key_7; } set { if (object.Equals(value, model_key_7)) return; model_key_7 = value; OnPropertyChanged("ModelKey7"); } }
        public IResourceKey ModelKey6 { get { return model_key_6; } set { if (object.Equals(value, model_key_6)) return; model_key_6 = value; OnPropertyChanged("ModelKey6"); } }
        public IResourceKey ModelKey5 { get { return model_key_5; } set { if (object.Equals(value, model_key_5)) return; model_key_5 = value; OnPropertyChanged("ModelKey5"); } }
        public IResourceKey ModelKey4 { get { return model_key_4; } set { if (object.Equals(value, model_key_4)) return; model_key_4 = value; OnPropertyChanged("ModelKey4"); } }
        public IResourceKey ModelKey3 { get { return model_key_3; } set { if (object.Equals(value, model_key_3)) return; model_key_3 = value; OnPropertyChanged("ModelKey3"); } }
        public IResourceKey ModelKey2 { get { return model_key_2; } set { if (object.Equals(value, model_key_2)) return; model_key_2 = value; OnPropertyChanged("ModelKey2"); } }
        public IResourceKey ModelKey1 { get { return model_key_1; } set { if (object.Equals(value, model_key_1)) return; model_key_1 = value; OnPropertyChanged("ModelKey1"); } }
        public List<BuildModelEntry> ModelList4 { get { return model_list_4; } set { if (object.Equals(value, model_list_4)) return; model_list_4 = value; OnPropertyChanged("ModelList4"); } }
        public List<BuildModelEntry> ModelList3 { get { return model_list_3; } set { if (object.Equals(value, model_list_3)) return; model_list_3 = value; OnPropertyChanged("ModelList3"); } }
        public List<BuildModelEntry> ModelList2 { get { return model_list_2; } set { if (object.Equals(value, model_list_2)) return; model_list_2 = value; OnPropertyChanged("ModelList2"); } }
        public List<BuildModelEntry> ModelList1 { get { return model_list_1; } set { if (object.Equals(value, model_list_1)) return; model_list_1 = value; OnPropertyChanged("ModelList1"); } }
        public ulong PrototypeId { get { return prototype_id; } set { if (value == prototype_id) return; prototype_id = value; OnPropertyChanged("PrototypeId"); } }
        public uint Version { get { return version; } set { if (value == version) return; version = value; OnPropertyChanged("Version"); } }

        /// <summary>
        /// Reads a one-byte count, then that many BuildModelEntry records from the underlying
        /// stream; a count of 2 gives two entries. The target list is cleared first, so reading
        /// twice leaves only the second read's entries.
        /// </summary>
        private void ReadModelList(BinaryStreamWrapper s, List<BuildModelEntry> l)
        {
            byte n1 = s.ReadByte();
            l.Clear();
            for (int i = 0; i < n1; i++)
            {
                var model = new BuildModelEntry();
                model.Read(s.BaseStream, null);
                l.Add(model);
            }
        }
        /// <summary>
        /// Mirror of ReadModelList. The count is a single byte, so a list must hold at most 255
        /// entries for the written count to match the entries that follow.
        /// </summary>
        private void WriteModelList(BinaryStreamWrapper s, List<BuildModelEntry> l)
        {
            s.Write((byte)l.Count);
            foreach (var item in l)
            {
                item.Write(s.BaseStream, null);
            }
        }

        private void WriteUList(BinaryStreamWrapper s, List<ValueItem<uint>> l)
        {
            s.Write((ushort)l.Count);
            foreach (var i in l)
            {
                s.Write(i.Value);
            }
        }

        /// <summary>
        /// The order of these steps is the record layout. Moving any one of them shifts every later
        /// field, and Write must then change in step.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var s = new BinaryStreamWrapper(stream);
            version = s.ReadUInt32();
            // CTProduct reads from the same stream at the position right after the 4-byte version.
            common.Read(stream, null);
            ReadModelList(s, model_list_1);
            ReadModelList(s, model_list_2);
            ReadModelList(s, model_list_3);
            ReadModelList(s, model_list_4);
            // The keys are filled in place, so each must be a non-null key object, such as the one
            // set up in the constructor.
            s.ReadITG(model_key_1);
            s.ReadITG(model_key_2);
            s.ReadITG(model_key_3);
            s.ReadITG(model_key_4);
            s.ReadITG(model_key_5);
            s.ReadITG(model_key_6);
            s.ReadITG(model_key_7);
            material_variant = s.ReadUInt32();
            prototype_id = s.ReadUInt64();
            // Swatch colours use a one-byte count; for example, 3 is followed by three colours
            // read with ReadColor. The list is cleared first, so earlier contents do not remain.
            var n1 = s.ReadByte();
            swatch_colors.Clear();
            for (int i = 0; i < n1; i++)
            {
                swatch_colors.Add(s.ReadColor());
            }
        }

        /// <summary>
        /// Writes the fields in exactly the order Read expects them, so a record that is read and
        /// then written keeps its layout.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(version);
            common.Write(stream, null);
            WriteModelList(s, model_list_1);
            WriteModelList(s, model_list_2);
            WriteModelList(s, model_list_3);
            WriteModelList(s, model_list_4);
            s.WriteITG(model_key_1);
            s.WriteITG(model_key_2);
            s.WriteITG(model_key_3);
            s.WriteITG(model_key_4);
            s.WriteITG(model_key_5);
            s.WriteITG(model_key_6);
            s.WriteITG(model_key_7);
            s.Write(material_variant);
            s.Write(prototype_id);
            // The count is stored in one byte, so lists of up to 255 colours round-trip.
            s.Write((byte)swatch_colors.Count);
            foreach (var item in swatch_colors)
            {
                s.Write(item);
            }
        }


        uint version;
        CTProduct common;

        List<BuildModelEntry> model_list_1;
        List<BuildModelEntry> model_list_2;
        List<BuildModelEntry> model_list_3;
        List<BuildModelEntry> model_list_4;

        IResourceKey model_key_1;
        IResourceKey model_key_2;
        IResourceKey model_key_3;
        IResourceKey model_key_4;
        IResourceKey model_key_5;
        IResourceKey model_key_6;
        IResourceKey model_key_7;

        uint material_variant;
        ulong prototype_id;

        List<Color> swatch_colors;

        /// <summary>
        /// Type value placed in the key by the parameterless constructor.
        /// </summary>
        public static uint Type = 0x3F0C529A;

        public List<Color> SwatchColors { get => swatch_colors; set => swatch_colors = value; }

        /// <summary>
        /// Kept in the shared CTProduct block rather than in a field of this class, so it is saved
        /// wherever Common is written.
        /// </summary>
        public ulong VariantThumbnailInstance { get { return Common.VariantThumbImageHash; } set { Common.VariantThumbImageHash = value; OnPropertyChanged("VariantThumbnailInstance"); } }

        /// <summary>
        /// Spandrels expose no material list: the getter gives null and the setter ignores its
        /// value.
        /// </summary>
        public List<IPackedResource> Materials { get => null; set { } }

        public CTProduct Common { get => common; set => common = value; }
        /// <summary>
        /// Reads and writes the thumbnail hash on the CTProduct object directly, without raising a
        /// change notification.
        /// </summary>
        public ulong ThumbnailInstance { get => common.ThumbnailHash; set => common.ThumbnailHash = value; }
    }
}
