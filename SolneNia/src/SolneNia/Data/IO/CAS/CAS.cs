/*
 * BlendLOD keeps per-vertex blend deltas and a shared pool of vectors. GetIndex reuses a matching
 * pool entry near a hint index, or appends new entries, so a vertex with both a position and a
 * normal sits in two adjacent slots, position first.
 */
using System.Numerics;

namespace SolneNia.Data.IO.CAS
{
    public class BlendLOD
    {
        public List<BlendVertex> VertexDeltas { get; set; } = new();
        public List<Vector3> Vectors { get; set; } = new();

        public int DeltaCount => Vectors.Count;
        public int IndexBase => VertexDeltas.Count > 0 ? VertexDeltas.Min(x => x.Id) : 0;
        /// <summary>
        /// Example: ids 5, 7 and 9 give a base of 5 and a range of 9 - 5 + 1 = 5. An empty list
        /// gives 0 for both.
        /// </summary>
        public int IndexRange => VertexDeltas.Count > 0 ? (VertexDeltas.Max(x => x.Id) - IndexBase + 1) : 0;

        internal int GetIndex(BlendVertex blend, int i)
        {
            var checkdata = blend.HasNormal && !blend.HasPosition ? blend.Normal : blend.Position;
            // Candidates spread outward from i as i, i, i+1, i-1, i+2, i-2, dropping any out of
            // range; for 4 vectors and i = 1 the order is 1, 1, 2, 0, 3.
            var indices = Enumerable.Range(0, Math.Max(Vectors.Count - i, i))
                .SelectMany(x => new[] { i + x, i - x })
                .Where(x => x >= 0 && x < Vectors.Count);
            foreach (var index in indices)
            {
                if (Vectors[index] == checkdata)
                {
                    // A vertex carrying both vectors matches only when its normal sits right after
                    // the matched position.
                    if (!blend.HasAll() || index + 1 < Vectors.Count && Vectors[index + 1] == blend.Normal)
                        return index;
                }
            }
            // Nothing matched, so the new vectors start at the current end of the pool.
            var ret = Vectors.Count;
            if (blend.HasPosition)
                Vectors.Add(blend.Position);
            if (blend.HasNormal)
                Vectors.Add(blend.Normal);
            return ret;
        }
    }

    public class BlendVertex
    {
        public BlendVertex() : this(0) { }
        public BlendVertex(int id) : this(id, Vector3.Zero, Vector3.Zero) { }
        public BlendVertex(int id, Vector3 pos, Vector3 normal)
        {
            Id = id;
            Position = pos;
            Normal = normal;
        }

        public bool HasNormal { get; set; }
        public bool HasPosition { get; set; }
        public int Id { get; set; }
        public Vector3 Position { get; set; }
        public Vector3 Normal { get; set; }
        public bool HasAll()
            => HasNormal && HasPosition;
        public bool HasNone()
            => !HasNormal && !HasPosition;

        public override string ToString()
            => (HasPosition ? $" P={Position}" : "") + " " + (HasNormal ? $" N={Normal}" : "");
    }
}
