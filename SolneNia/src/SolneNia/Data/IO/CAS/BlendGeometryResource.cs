/*
 * Reads and writes blend geometry: per-LOD lists of vertex deltas, each with an optional position
 * and normal offset keyed by vertex id. ReadData parses a header and per-LOD index base, entry
 * count and vector count. It then reads one 16-bit entry per id for every LOD, then all
 * 16-bit-component vectors, and rebuilds BlendVertex objects by decoding each entry's flag and
 * vector offset. WriteData runs the reverse path: MapBlends turns each LOD's sorted vertices back
 * into that entry stream before anything is written, and the vectors follow LOD by LOD. Both
 * directions carry vector offsets across LOD boundaries instead of restarting at zero.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Util;
using System.Numerics;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// A blend geometry model
    /// </summary>
    public class BlendGeometryResource : LinkedResource, IVersionResource
    {
        /// <summary>
        /// The resource type
        /// </summary>
        public static uint Type = 0x067caa11;

        /// <summary>
        /// Initializes a new instance of the BlendGeometryResource class.
        /// </summary>
        /// <param name="key">The resource key</param>
        public BlendGeometryResource(IResourceKey key) : base(key)
        {
        }

        /// <summary>
        /// Initializes a new instance of the BlendGeometryResource class.
        /// </summary>
        public BlendGeometryResource() : this(new ResourceKey(Type))
        {
        }

        /// <inheritdoc />
        protected override string Tag => "BGEO";

        /// <summary>
        /// Exactly four LODs are preallocated. ReadData replaces the array with one sized to the
        /// file's LOD count.
        /// </summary>
        private BlendLOD[] lods = new[] { new BlendLOD(), new BlendLOD(), new BlendLOD(), new BlendLOD() };
        /// <summary>
        /// Gets the BlendLOD arrays
        /// </summary>
        public BlendLOD[] Lods
        {
            get => lods;
            set
            {
                // Arrays do not override Equals, so this is a reference check: assigning a new
                // array with identical contents still marks the resource changed.
                if (Equals(lods, value))
                {
                    return;
                }

                lods = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Lods));
            }
        }

        /// <summary>
        /// Default for new instances; ReadData overwrites it with the file's value.
        /// </summary>
        private uint version = 0x600;
        /// <summary>
        /// Gets or sets the version number
        /// </summary>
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

        /// <inheritdoc />
        public override void ReadData(Stream stream, IReferenceList references)
        {
            var br = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            // Assigned through the setter before CheckVersion, so the property already holds the
            // file's value when it is checked.
            Version = br.ReadUInt32();
            this.CheckVersion(0x600);
            uint lodCount = br.ReadUInt32();
            // Replaces the preallocated LODs with fresh empty ones, one per file LOD; going
            // through the setter marks the resource changed during a load.
            Lods = Enumerable.Range(0, (int)lodCount).Select(_ => new BlendLOD()).ToArray();

            // Both totals are skipped; WriteData recomputes them from the LODs instead of keeping
            // them.
            br.ReadUInt32(); // totalIndex
            br.ReadUInt32(); // totalDelta
            int[] index = new int[lodCount];
            int[] length = new int[lodCount];
            int[] delta = new int[lodCount];

            // Each LOD header is three 32-bit ints: first vertex id, number of 16-bit entries, and
            // number of vectors.
            for (int i = 0; i < lodCount; i++)
            {
                index[i] = br.ReadInt32();
                length[i] = br.ReadInt32();
                delta[i] = br.ReadInt32();
            }
            var ranges = new short[lodCount][];
            // All LODs' entry tables come before any vector data, so they must be read in full
            // before the vectors.
            for (int i = 0; i < lodCount; i++)
            {
                ranges[i] = Enumerable.Range(0, length[i])
                    .Select(_ => br.ReadInt16())
                    .ToArray();
            }
            for (int i = 0; i < lodCount; i++)
            {
                BlendLOD lod = Lods[i];
                // Each vector is three 16-bit components converted through Float16, six bytes per
                // vector.
                for (int j = 0; j < delta[i]; j++)
                {
                    lod.Vectors.Add(new(
                        (float)(Float16)br.ReadUInt16(),
                        (float)(Float16)br.ReadUInt16(),
                        (float)(Float16)br.ReadUInt16()));
                }
            }

            // Running vector offset; it is not reset between LODs, matching prevIndex in
            // MapBlends.
            int deltaCount = 0;
            for (int i = 0; i < lodCount; i++)
            {
                BlendLOD lod = Lods[i];
                short[] range = ranges[i];
                int rangeCount = 0;
                int indexBase = index[i];
                for (int j = 0; j < length[i]; j++)
                {
                    // The low two bits are the flag and the rest is an offset from the previous
                    // entry's first vector. For example, mask 13 gives flag 1 and offset 3; with
                    // deltaCount 5 the position is Vectors[8] and deltaCount becomes 8.
                    short mask = range[rangeCount++];
                    int flag = mask & 3;
                    int count = deltaCount + (mask >> 2);
                    // deltaCount is stored before the count++ below, so an entry with flag 3 moves
                    // the base only to its first vector, and its normal is read from count + 1.
                    deltaCount = count;
                    // Entry j always stands for id indexBase + j, so ids without data still take a
                    // zero entry.
                    int indexVal = indexBase + j;

                    // Flag 3 reads the position and then the normal from consecutive vectors.
                    BlendVertex? bv = flag switch
                    {
                        0 => null,
                        1 => new(indexVal, lod.Vectors[count++], Vector3.Zero) { HasPosition = true },
                        2 => new(indexVal, Vector3.Zero, lod.Vectors[count++]) { HasNormal = true },
                        3 => new(indexVal, lod.Vectors[count++], lod.Vectors[count++]) { HasPosition = true, HasNormal = true },
                        _ => throw new NotSupportedException($"Unsupported flag type: {flag}"),
                    };

                    // An entry whose vectors are all zero is dropped. The first and last entries,
                    // when empty, become a vertex with no data. This keeps the LOD's id range
                    // intact on write.
                    if (bv != null && bv.Position == Vector3.Zero && bv.Normal == Vector3.Zero)
                    {
                        bv = null;
                    }
                    if (bv == null && (j == 0 || j == length[i] - 1))
                    {
                        bv = new(indexVal);
                    }

                    if (bv != null)
                    {
                        lod.VertexDeltas.Add(bv);
                    }
                }
            }
        }

        /// <inheritdoc />
        public override void WriteData(Stream stream, IReferenceList references)
        {
            var bw = new BinaryStreamWrapper(stream);
            // Mapping runs before the tag is written, so a duplicate-id exception leaves the
            // stream untouched.
            var sourceRange = MapBlends();
            WriteTag(stream);
            bw.Write(Version);
            bw.Write(Lods.Length);
            // The header totals are derived: the sum of index ranges and the sum of vector counts.
            bw.Write(Lods.Sum(x => x.IndexRange));
            bw.Write(Lods.Any() ? Lods.Sum(x => x.Vectors.Count) : 0);
            foreach (BlendLOD lod in Lods)
            {
                // These mirror the per-LOD header ReadData expects: index base, entry count,
                // vector count.
                bw.Write(lod.IndexBase);
                bw.Write(lod.IndexRange);
                bw.Write(lod.DeltaCount);
            }
            // One flat entry stream for all LODs, in LOD order, as ReadData consumes it.
            foreach (ushort s in sourceRange)
            {
                bw.Write((ushort)s);
            }
            foreach (BlendLOD lod in Lods)
            {
                foreach (Vector3 v in lod.Vectors)
                {
                    bw.Write((ushort)(Float16)v.X);
                    bw.Write((ushort)(Float16)v.Y);
                    bw.Write((ushort)(Float16)v.Z);
                }
            }
        }

        /// <summary>
        /// Builds the 16-bit entry stream. Ids with no vertex and vertices without data both become
        /// 0. Any other vertex becomes its vector offset shifted left by two, with the flag in the
        /// low bits.
        /// </summary>
        private List<ushort> MapBlends()
        {
            int prevIndex = 0;
            List<ushort> output = new();
            foreach (BlendLOD lod in Lods)
            {
                // A duplicate id would need two entries for one slot, so duplicates are rejected
                // with the LOD number and each id's count.
                var duplicateVertexIds = lod.VertexDeltas.GroupBy(x => x.Id).Where(x => x.Count() > 1).ToArray();
                if (duplicateVertexIds.Any())
                {
                    throw new InvalidDataException($"Unable to write duplicate vertex ids for LOD {Lods.ToList().IndexOf(lod)}: {string.Join(", ", duplicateVertexIds.Select(x => $"{x.Key} ({x.Count()})"))}");
                }

                // Starting at IndexBase makes the first gap relative to the LOD's first id; for
                // example, base 100 and a first vertex id of 103 emits three zeros.
                int prevId = lod.IndexBase;
                foreach (BlendVertex v in lod.VertexDeltas.OrderBy(x => x.Id))
                {
                    // fill in zero spaces between existing vertices
                    output.AddRange(new ushort[v.Id - prevId]);

                    // add value
                    if (v.HasNone())
                    {
                        output.Add(0);
                    }
                    else
                    {
                        int index = (short)lod.GetIndex(v, prevIndex);
                        // Offset from the previous encoded vertex: index 8 after 5 gives 3, and
                        // with position only the entry becomes 3 << 2 | 1 = 13, the value ReadData
                        // decodes back.
                        ushort value = (ushort)(index - prevIndex);
                        prevIndex = index;
                        value <<= 2;
                        value |= (byte)(v.HasAll() ? 3 : v.HasPosition ? 1 : 2);
                        output.Add(value);
                    }
                    // The next gap is measured from the id after this vertex.
                    prevId = v.Id + 1;
                }
            }
            return output;
        }
    }
}
