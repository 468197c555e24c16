/*
 * Reads and writes one level-of-detail entry of a part: a level byte, a 32-bit word, a
 * byte-counted list of CASPartLodAsset records and a byte-counted list of model references. Models
 * are stored as one-byte indices that Read resolves through the IReferenceList and Write turns
 * back into indices, so a matching resource list is needed on both paths.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartLod : Serializable
    {
        #region Attributes
        private byte level;
        private uint unused;
        private List<CASPartLodAsset> assets;
        private List<PackedResource> lod_models;
        #endregion

        #region Properties
        public byte Level
        {
            get { return level; }
            set
            {
                if (value == level)
                    return;

                level = value;
                OnPropertyChanged("Level");
            }
        }

        public uint Unused
        {
            get { return unused; }
            set
            {
                if (value == unused)
                    return;

                unused = value;
                OnPropertyChanged("Unused");
            }
        }

        /// <summary>
        /// Equals on lists compares references, so adding to or removing from the current list
        /// raises no notification; only assigning a different list does.
        /// </summary>
        public List<CASPartLodAsset> Assets
        {
            get { return assets; }
            set
            {
                if (Equals(value, assets))
                    return;

                assets = value;
                OnPropertyChanged("Assets");
            }
        }

        public List<PackedResource> LodModels
        {
            get { return lod_models; }
            set
            {
                if (Equals(value, lod_models))
                    return;

                lod_models = value;
                OnPropertyChanged("LodModels");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Assigns fields directly, so loading raises no property change notifications. resources
        /// may be null only when the model count is zero, since each model byte is looked up in it.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryReader reader = new BinaryReader(stream);

            level = reader.ReadByte();
            unused = reader.ReadUInt32();
            byte numAssets = reader.ReadByte();
            assets = new List<CASPartLodAsset>();
            for (int i = 0; i < numAssets; i++)
            {
                CASPartLodAsset asset = new CASPartLodAsset();
                // Each asset consumes its own fixed-size record from the same stream, so the model
                // count byte follows the last asset.
                asset.Read(stream, resources);
                assets.Add(asset);
            }

            byte numModels = reader.ReadByte();
            lod_models = new List<PackedResource>();
            for (int i = 0; i < numModels; i++)
            {
                lod_models.Add(resources.GetResource(reader.ReadByte()));
            }
        }

        /// <summary>
        /// Writes fields in the order Read expects; counts and model indices are single bytes, so
        /// each list needs at most 255 entries and every model an index below 256 to round-trip.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(level);
            writer.Write(unused);

            writer.Write((byte)assets.Count);
            foreach (CASPartLodAsset asset in assets)
            {
                asset.Write(stream, resources);
            }

            writer.Write((byte)lod_models.Count);
            foreach (PackedResource model in lod_models)
            {
                writer.Write((byte) resources.GetResourceIndex(model));
            }
        }

        public override string ToString()
        {
            return string.Format("Level: {0}", Level);
        }
        #endregion
    }
}
