/*
 * Models a column catalog resource of type 0x1D6DF1CF as a flat set of fields serialized in a
 * fixed sequence: version, CTProduct, AuralProperties, several integers, the prototype id, a
 * byte-counted swatch color list, then a run of resource keys. Read and Write must visit the
 * fields in exactly the same order. Two fields steer the layout: a version of 0x19 or more adds
 * the external column key, and u8 picks which key block follows. Each property wraps one field and
 * notifies only on a changed value; the thumbnail properties pass through to the CTProduct.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ColumnResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource, IMaterialListResource, IBuyBuildModelResource
    {
        /// <summary>
        /// Type value used to build the key in the parameterless constructor.
        /// </summary>
        public static uint Type = 0x1D6DF1CF;

        public ColumnResource(IResourceKey key)
            : base(key)
        {
            // A new resource defaults to version 0x19, so Write emits external_column_key unless
            // the version is lowered first.
            version = 0x19;
            common = new CTProduct();
            aural_properties = new AuralProperties();
            swatch_colors = new List<Color>();
            // Every key field gets its own ResourceKey object up front, since Read passes the
            // existing objects to ReadITG instead of creating new ones.
            external_column_key = new ResourceKey();
            model_key_1 = new ResourceKey();
            model_key_2 = new ResourceKey();
            model_key_3 = new ResourceKey();
            model_key_4 = new ResourceKey();
            model_key_5 = new ResourceKey();
            model_key_6 = new ResourceKey();
            model_key_7 = new ResourceKey();
            model_key_8 = new ResourceKey();
            model_key_9 = new ResourceKey();
            footprint_key_1 = new ResourceKey();
            footprint_key_2 = new ResourceKey();
            footprint_key_3 = new ResourceKey();
            footprint_key_4 = new ResourceKey();
            footprint_key_5 = new ResourceKey();
            footprint_key_6 = new ResourceKey();
            footprint_key_7 = new ResourceKey();
            footprint_key_8 = new ResourceKey();
            footprint_key_9 = new ResourceKey();
            unknown_key_1 = new ResourceKey();
            unknown_key_2 = new ResourceKey();
            unknown_key_3 = new ResourceKey();
            unknown_key_4 = new ResourceKey();
        }

        public ColumnResource() : this(new ResourceKey(Type)) { }

        /// <summary>
        /// Backing fields for the properties below. Read and Write use these fields directly, so no
        /// property notifications fire during serialization.
        /// </summary>
        AuralProperties aural_properties;
        uint version;
        CTProduct common;
        /// <summary>
        /// u1 to u7, l1, b1, b2 and s1 are carried through unchanged at their fixed positions, with
        /// no interpretation here.
        /// </summary>
        uint u1;
        uint u2;
        uint u3;
        uint u4;
        uint u5;
        uint u6;
        uint u7;
        /// <summary>
        /// u8 selects the key block: 0 for the four unknown keys, 1 for the nine model and nine
        /// footprint keys. Any other value stores no keys at all.
        /// </summary>
        uint u8;
        ulong l1;
        ulong prototype_id;
        byte b1;
        byte b2;
        /// <summary>
        /// The colors are stored with a one-byte count, so the format holds at most 255 of them.
        /// </summary>
        List<Color> swatch_colors;
        ushort s1;
        /// <summary>
        /// This key is in the stream only when version is 0x19 or higher.
        /// </summary>
        ResourceKey external_column_key;
        ResourceKey model_key_1;
        ResourceKey model_key_2;
        ResourceKey model_key_3;
        ResourceKey model_key_4;
        ResourceKey model_key_5;
        ResourceKey model_key_6;
        ResourceKey model_key_7;
        ResourceKey model_key_8;
        ResourceKey model_key_9;
        ResourceKey footprint_key_1;
        ResourceKey footprint_key_2;
        ResourceKey footprint_key_3;
        ResourceKey footprint_key_4;
        ResourceKey footprint_key_5;
        ResourceKey footprint_key_6;
        ResourceKey footprint_key_7;
        ResourceKey footprint_key_8;
        ResourceKey footprint_key_9;
        ResourceKey unknown_key_1;
        ResourceKey unknown_key_2;
        ResourceKey unknown_key_3;
        ResourceKey unknown_key_4;

        /// <summary>
        /// The model and footprint keys that are set (an unused slot has instance 0), as the
        /// column prototype clones them in place.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels() =>
            new[] { model_key_1, model_key_2, model_key_3, model_key_4, model_key_5, model_key_6, model_key_7, model_key_8, model_key_9 }
                .Where(k => k.Instance != 0);

        /// <summary>
        /// Both helpers put references to the nine current key objects into an array at call time
        /// and filter lazily. Replacing a key property afterwards is not seen by a result already
        /// returned, but an Instance change on one of the referenced objects is.
        /// </summary>
        public IEnumerable<IResourceKey> AllFootprints() =>
            new[] { footprint_key_1, footprint_key_2, footprint_key_3, footprint_key_4, footprint_key_5, footprint_key_6, footprint_key_7, footprint_key_8, footprint_key_9 }
                .Where(k => k.Instance != 0);

        /// <summary>
        /// UnknownKey1 to UnknownKey4 are serialized only when u8 is 0.
        /// </summary>
        public ResourceKey UnknownKey4
        {
            get { return unknown_key_4; }
            set
            {
                // The key setters compare with ==, so assigning the current value raises no
                // notification. A newly set object is the one Read next passes to ReadITG and
                // Write emits.
                if (value == unknown_key_4)
                    return;

                unknown_key_4 = value;
                OnPropertyChanged("UnknownKey4");
            }
        }

        public ResourceKey UnknownKey3
        {
            get { return unknown_key_3; }
            set
            {
                if (value == unknown_key_3)
                    return;

                unknown_key_3 = value;
                OnPropertyChanged("UnknownKey3");
            }
        }

        public ResourceKey UnknownKey2
        {
            get { return unknown_key_2; }
            set
            {
                if (value == unknown_key_2)
                    return;

                unknown_key_2 = value;
                OnPropertyChanged("UnknownKey2");
            }
        }

        public ResourceKey UnknownKey1
        {
            get { return unknown_key_1; }
            set
            {
                if (value == unknown_key_1)
                    return;

                unknown_key_1 = value;
                OnPropertyChanged("UnknownKey1");
            }
        }

        /// <summary>
        /// Footprint slots 1 to 9 are serialized only in the u8 == 1 block, directly after model
        /// slot 9.
        /// </summary>
        public ResourceKey FootprintKey9
        {
            get { return footprint_key_9; }
            set
            {
                if (value == footprint_key_9)
                    return;

                footprint_key_9 = value;
                OnPropertyChanged("FootprintKey9");
            }
        }

        public ResourceKey FootprintKey8
        {
            get { return footprint_key_8; }
            set
            {
                if (value == footprint_key_8)
                    return;

                footprint_key_8 = value;
                OnPropertyChanged("FootprintKey8");
            }
        }

        public ResourceKey FootprintKey7
        {
            get { return footprint_key_7; }
            set
            {
                if (value == footprint_key_7)
                    return;

                footprint_key_7 = value;
                OnPropertyChanged("FootprintKey7");
            }
        }

        public ResourceKey FootprintKey6
        {
            get { return footprint_key_6; }
            set
            {
                if (value == footprint_key_6)
                    return;

                footprint_key_6 = value;
                OnPropertyChanged("FootprintKey6");
            }
        }

        public ResourceKey FootprintKey5
        {
            get { return footprint_key_5; }
            set
            {
                if (value == footprint_key_5)
                    return;

                footprint_key_5 = value;
                OnPropertyChanged("FootprintKey5");
            }
        }

        public ResourceKey FootprintKey4
        {
            get { return footprint_key_4; }
            set
            {
                if (value == footprint_key_4)
                    return;

                footprint_key_4 = value;
                OnPropertyChanged("FootprintKey4");
            }
        }

        public ResourceKey FootprintKey3
        {
            get { return footprint_key_3; }
            set
            {
                if (value == footprint_key_3)
                    return;

                footprint_key_3 = value;
                OnPropertyChanged("FootprintKey3");
            }
        }

        public ResourceKey FootprintKey2
        {
            get { return footprint_key_2; }
            set
            {
                if (value == footprint_key_2)
                    return;

                footprint_key_2 = value;
                OnPropertyChanged("FootprintKey2");
            }
        }

        public ResourceKey FootprintKey1
        {
            get { return footprint_key_1; }
            set
            {
                if (value == footprint_key_1)
                    return;

                footprint_key_1 = value;
                OnPropertyChanged("FootprintKey1");
            }
        }

        /// <summary>
        /// Model slots 1 to 9 are serialized in numeric order at the start of the u8 == 1 block.
        /// Setting them has no effect on the stream while U8 is 0.
        /// </summary>
        public ResourceKey ModelKey9
        {
            get { return model_key_9; }
            set
            {
                if (value == model_key_9)
                    return;

                model_key_9 = value;
                OnPropertyChanged("ModelKey9");
            }
        }

        public ResourceKey ModelKey8
        {
            get { return model_key_8; }
            set
            {
                if (value == model_key_8)
                    return;

                model_key_8 = value;
                OnPropertyChanged("ModelKey8");
            }
        }

        public ResourceKey ModelKey7
        {
            get { return model_key_7; }
            set
            {
                if (value == model_key_7)
                    return;

                model_key_7 = value;
                OnPropertyChanged("ModelKey7");
            }
        }

        public ResourceKey ModelKey6
        {
            get { return model_key_6; }
            set
            {
                if (value == model_key_6)
                    return;

                model_key_6 = value;
                OnPropertyChanged("ModelKey6");
            }
        }

        public ResourceKey ModelKey5
        {
            get { return model_key_5; }
            set
            {
                if (value == model_key_5)
                    return;

                model_key_5 = value;
                OnPropertyChanged("ModelKey5");
            }
        }

        public ResourceKey ModelKey4
        {
            get { return model_key_4; }
            set
            {
                if (value == model_key_4)
                    return;

                model_key_4 = value;
                OnPropertyChanged("ModelKey4");
            }
        }

        public ResourceKey ModelKey3
        {
            get { return model_key_3; }
            set
            {
                if (value == model_key_3)
                    return;

                model_key_3 = value;
                OnPropertyChanged("ModelKey3");
            }
        }

        public ResourceKey ModelKey2
        {
            get { return model_key_2; }
            set
            {
                if (value == model_key_2)
                    return;

                model_key_2 = value;
                OnPropertyChanged("ModelKey2");
            }
        }

        public ResourceKey ModelKey1
        {
            get { return model_key_1; }
            set
            {
                if (value == model_key_1)
                    return;

                model_key_1 = value;
                OnPropertyChanged("ModelKey1");
            }
        }

        /// <summary>
        /// S1 is the 2-byte value stored between u6 and the optional external column key.
        /// </summary>
        public ushort S1
        {
            get { return s1; }
            set
            {
                if (value == s1)
                    return;

                s1 = value;
                OnPropertyChanged("S1");
            }
        }

        /// <summary>
        /// Replacing the list object raises SwatchColors, but adding to or removing from the
        /// current list raises nothing.
        /// </summary>
        public List<Color> SwatchColors
        {
            get { return swatch_colors; }
            set
            {
                if (value == swatch_colors)
                    return;

                swatch_colors = value;
                OnPropertyChanged("SwatchColors");
            }
        }

        /// <summary>
        /// B2 sits just before the swatch color count, and B1 sits between u5 and L1.
        /// </summary>
        public byte B2
        {
            get { return b2; }
            set
            {
                if (value == b2)
                    return;

                b2 = value;
                OnPropertyChanged("B2");
            }
        }

        public byte B1
        {
            get { return b1; }
            set
            {
                if (value == b1)
                    return;

                b1 = value;
                OnPropertyChanged("B1");
            }
        }

        /// <summary>
        /// PrototypeId is an 8-byte value read and written right after L1.
        /// </summary>
        public ulong PrototypeId
        {
            get { return prototype_id; }
            set
            {
                if (value == prototype_id)
                    return;

                prototype_id = value;
                OnPropertyChanged("PrototypeId");
            }
        }

        public ulong L1
        {
            get { return l1; }
            set
            {
                if (value == l1)
                    return;

                l1 = value;
                OnPropertyChanged("L1");
            }
        }

        /// <summary>
        /// Changing U8 changes which key block Write emits; a value other than 0 or 1 leaves every
        /// key out of the output.
        /// </summary>
        public uint U8
        {
            get { return u8; }
            set
            {
                if (value == u8)
                    return;

                u8 = value;
                OnPropertyChanged("U8");
            }
        }

        public uint U7
        {
            get { return u7; }
            set
            {
                if (value == u7)
                    return;

                u7 = value;
                OnPropertyChanged("U7");
            }
        }

        public uint U6
        {
            get { return u6; }
            set
            {
                if (value == u6)
                    return;

                u6 = value;
                OnPropertyChanged("U6");
            }
        }

        public uint U5
        {
            get { return u5; }
            set
            {
                if (value == u5)
                    return;

                u5 = value;
                OnPropertyChanged("U5");
            }
        }

        public uint U4
        {
            get { return u4; }
            set
            {
                if (value == u4)
                    return;

                u4 = value;
                OnPropertyChanged("U4");
            }
        }

        public uint U3
        {
            get { return u3; }
            set
            {
                if (value == u3)
                    return;

                u3 = value;
                OnPropertyChanged("U3");
            }
        }

        public uint U2
        {
            get { return u2; }
            set
            {
                if (value == u2)
                    return;

                u2 = value;
                OnPropertyChanged("U2");
            }
        }

        public uint U1
        {
            get { return u1; }
            set
            {
                if (value == u1)
                    return;

                u1 = value;
                OnPropertyChanged("U1");
            }
        }

        /// <summary>
        /// Common is the CTProduct serialized right after the version, and its thumbnail hashes
        /// back ThumbnailInstance and VariantThumbnailInstance.
        /// </summary>
        public CTProduct Common
        {
            get { return common; }
            set
            {
                if (value == common)
                    return;

                common = value;
                OnPropertyChanged("Common");
                OnPropertyChanged("Common");
                // ThumbnailInstance reads through common, so swapping the CTProduct changes it as
                // well, and its notification is raised here too.
                OnPropertyChanged("ThumbnailInstance");
            }
        }

        /// <summary>
        /// Moving Version across 0x19 adds or drops external_column_key in the next Write.
        /// </summary>
        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version)
                    return;

                version = value;
                OnPropertyChanged("Version");
            }
        }

        /// <summary>
        /// AuralProperties is serialized between Common and u1.
        /// </summary>
        public AuralProperties AuralProperties
        {
            get { return aural_properties; }
            set
            {
                if (value == aural_properties)
                    return;

                aural_properties = value;
                OnPropertyChanged("AuralProperties");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);

            version = reader.ReadUInt32();
            // common and aural_properties read themselves from the same stream, so the position
            // has moved past them before u1. The resources list is not passed on to them.
            common.Read(stream);
            aural_properties.Read(stream);

            u1 = reader.ReadUInt32();
            u2 = reader.ReadUInt32();
            u3 = reader.ReadUInt32();
            u4 = reader.ReadUInt32();
            u5 = reader.ReadUInt32();
            b1 = reader.ReadByte();
            // The fixed block after AuralProperties is five 4-byte integers, one byte, then two
            // 8-byte values: 37 bytes before b2.
            l1 = reader.ReadUInt64();
            prototype_id = reader.ReadUInt64();

            b2 = reader.ReadByte();
            // The swatch count is a single byte. Example: a byte of 3 reads three colors, and
            // reading then continues at u6.
            byte count = reader.ReadByte();
            // Clearing keeps the same list object that SwatchColors returns.
            swatch_colors.Clear();
            for (int i = 0; i < count; i++)
                swatch_colors.Add(reader.ReadColor());

            // u6 and s1 follow the colors. With a count of 0 they come straight after the count
            // byte.
            u6 = reader.ReadUInt32();
            s1 = reader.ReadUInt16();

            // Below 0x19 the key is not read and keeps whatever it held before.
            if (version >= 0x19)
                reader.ReadITG(external_column_key);

            u7 = reader.ReadUInt32();
            u8 = reader.ReadUInt32();

            // Only the branch matching u8 is read. Keys in the other branch are not passed to
            // ReadITG, so they keep their earlier values, whether constructor defaults or those
            // from a previous Read into this object.
            if (u8 == 0x00)
            {
                reader.ReadITG(unknown_key_1);
                reader.ReadITG(unknown_key_2);
                reader.ReadITG(unknown_key_3);
                reader.ReadITG(unknown_key_4);
            }
            else if (u8 == 0x01)
            {
                // The nine model keys come before the nine footprint keys, and AllModels and
                // AllFootprints expose these same objects.
                reader.ReadITG(model_key_1);
                reader.ReadITG(model_key_2);
                reader.ReadITG(model_key_3);
                reader.ReadITG(model_key_4);
                reader.ReadITG(model_key_5);
                reader.ReadITG(model_key_6);
                reader.ReadITG(model_key_7);
                reader.ReadITG(model_key_8);
                reader.ReadITG(model_key_9);
                reader.ReadITG(footprint_key_1);
                reader.ReadITG(footprint_key_2);
                reader.ReadITG(footprint_key_3);
                reader.ReadITG(footprint_key_4);
                reader.ReadITG(footprint_key_5);
                reader.ReadITG(footprint_key_6);
                reader.ReadITG(footprint_key_7);
                reader.ReadITG(footprint_key_8);
                reader.ReadITG(footprint_key_9);
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);

            // Write must mirror Read field for field, including both the version and u8 checks, or
            // a written resource will not read back.
            writer.Write(version);
            common.Write(stream);
            // As in Read, common and aural_properties write themselves to the stream between the
            // version and u1.
            aural_properties.Write(stream);

            writer.Write(u1);
            writer.Write(u2);
            writer.Write(u3);
            writer.Write(u4);
            writer.Write(u5);
            writer.Write(b1);
            writer.Write(l1);
            writer.Write(prototype_id);

            writer.Write(b2);
            // The count is cast to one byte, so it agrees with Read only for up to 255 colors.
            writer.Write((byte)swatch_colors.Count);
            foreach (Color color in swatch_colors)
                writer.Write(color);

            writer.Write(u6);
            writer.Write(s1);

            // Same version test as Read: at 0x19 or above, the external key sits between s1 and
            // u7.
            if (version >= 0x19)
                writer.WriteITG(external_column_key);

            writer.Write(u7);
            writer.Write(u8);

            // The key order here is the order Read expects; moving any WriteITG call shifts every
            // key that follows it.
            if (u8 == 0x00)
            {
                writer.WriteITG(unknown_key_1);
                writer.WriteITG(unknown_key_2);
                writer.WriteITG(unknown_key_3);
                writer.WriteITG(unknown_key_4);
            }
            else if (u8 == 0x01)
            {
                writer.WriteITG(model_key_1);
                writer.WriteITG(model_key_2);
                writer.WriteITG(model_key_3);
                writer.WriteITG(model_key_4);
                writer.WriteITG(model_key_5);
                writer.WriteITG(model_key_6);
                writer.WriteITG(model_key_7);
                writer.WriteITG(model_key_8);
                writer.WriteITG(model_key_9);
                writer.WriteITG(footprint_key_1);
                writer.WriteITG(footprint_key_2);
                writer.WriteITG(footprint_key_3);
                writer.WriteITG(footprint_key_4);
                writer.WriteITG(footprint_key_5);
                writer.WriteITG(footprint_key_6);
                writer.WriteITG(footprint_key_7);
                writer.WriteITG(footprint_key_8);
                writer.WriteITG(footprint_key_9);
            }
        }

        /// <summary>
        /// Passes through to the CTProduct. The value lives in that object, so the notification is
        /// raised here by hand.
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
            set { }
        }
        /// <summary>
        /// Writes straight into common and, unlike VariantThumbnailInstance, raises no notification
        /// itself.
        /// </summary>
        public ulong ThumbnailInstance
        {
            get { return common.ThumbnailHash; }
            set { common.ThumbnailHash = value; }
        }
    }
}
