/*
 * Holds three 32-bit integer settings for one LOD asset and serializes them as 12 bytes. The
 * stream order is Sorting, SpecularLevel, CastShadow, which is the reverse of the field
 * declarations. Write follows the same order as Read, so the two must change together. Copy makes
 * a new instance with the same three values.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartLodAsset : Serializable, IDeepCopy<CASPartLodAsset>
    {
        private int castShadow;
        private int specularLevel;
        private int sorting;

        public int CastShadow { get => castShadow; set { if (castShadow != value) { castShadow = value; OnPropertyChanged(); } } }
        public int SpecularLevel { get => specularLevel; set { if (specularLevel != value) { specularLevel = value; OnPropertyChanged(); } } }
        public int Sorting { get => sorting; set { if (sorting != value) { sorting = value; OnPropertyChanged(); } } }

        public override void Read(Stream stream)
        {
            var br = new BinaryReader(stream);

            // The order matters here, because reading CastShadow first would swap its value with
            // Sorting.
            Sorting = br.ReadInt32();
            SpecularLevel = br.ReadInt32();
            CastShadow = br.ReadInt32();
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(Sorting);
            bw.Write(SpecularLevel);
            bw.Write(CastShadow);
        }

        public override string ToString()
        {
            return $"CastShadow: {CastShadow}, SpecularLevel: {SpecularLevel}, Sorting: {Sorting}";
        }

        public CASPartLodAsset Copy()
        {
            return new CASPartLodAsset()
            {
                Sorting = Sorting,
                CastShadow = CastShadow,
                SpecularLevel = SpecularLevel
            };
        }
    }
}
