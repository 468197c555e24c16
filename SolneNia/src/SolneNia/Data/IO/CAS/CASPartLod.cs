/*
 * Reads and writes one level-of-detail entry of a CAS part: a level byte, a four-byte value kept
 * as is, a byte-counted list of CASPartLodAsset records and a byte-counted list of model keys.
 * Model keys are stored as one-byte indexes into the caller's IReferenceList, so Read and Write
 * must get the reference list that the enclosing resource reads or builds. Copy builds a new
 * instance whose asset list holds copies of each asset.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartLod : DataObject, IDeepCopy<CASPartLod>
    {
        private byte level;
        private uint unused;
        private List<CASPartLodAsset> assets;
        private List<IResourceKey> lodModels;

        public byte Level { get => level; set { if (level != value) { level = value; OnPropertyChanged(); } } }
        public uint Unused { get => unused; set { if (unused != value) { unused = value; OnPropertyChanged(); } } }
        public List<CASPartLodAsset> Assets { get => assets; set { if (assets != value) { assets = value; OnPropertyChanged(); } } }
        public List<IResourceKey> LodModels { get => lodModels; set { if (lodModels != value) { lodModels = value; OnPropertyChanged(); } } }

        /// <summary>
        /// The layout is level (1 byte), unused (4), asset count (1), that many 12-byte assets,
        /// model count (1), then one index byte per model. For example, counts of 1 and 2 give
        /// 1+4+1+12+1+2 = 21 bytes.
        /// </summary>
        public void Read(Stream stream, IReferenceList resources)
        {
            var br = new BinaryReader(stream);

            Level = br.ReadByte();
            Unused = br.ReadUInt32();

            var assetCount = br.ReadByte();

            Assets = new List<CASPartLodAsset>();

            for (var i = 0; i < assetCount; i++)
            {
                var asset = new CASPartLodAsset();

                asset.Read(stream);

                Assets.Add(asset);
            }

            var lodModelCount = br.ReadByte();

            LodModels = new List<IResourceKey>();

            for (var i = 0; i < lodModelCount; i++)
            {
                // Each index byte is resolved through resources, and the resolved key is wrapped
                // in a new ResourceKey.
                LodModels.Add(new ResourceKey(resources.GetResource(br.ReadByte()).Key));
            }
        }

        public void Write(Stream stream, IReferenceList resources)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(Level);
            bw.Write(Unused);

            // Both counts are single bytes, matching Read, so the stream can describe at most 255
            // entries per list.
            bw.Write((byte)Assets.Count);

            foreach (var asset in Assets)
            {
                asset.Write(stream);
            }

            bw.Write((byte)LodModels.Count);

            foreach (var lodModel in LodModels)
            {
                // Each model key is turned back into its index in resources, so the key has to be
                // present in that list, and the index is written as one byte.
                bw.Write((byte)resources.GetResourceIndex(new ExternalResource(lodModel)));
            }
        }

        public override string ToString()
        {
            return $"Level: {Level}";
        }

        public CASPartLod Copy()
        {
            return new CASPartLod()
            {
                Level = Level,
                Unused = Unused,
                Assets = Assets.Select(x => x.Copy()).ToList(),
                LodModels = LodModels.Copy()
            };
        }
    }
}
