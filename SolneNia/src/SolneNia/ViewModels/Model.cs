/*
 * Defines the abstract view model for one mesh, with its counts, name, skin data and geometry, and
 * a small value type that pairs a name with a bind-pose matrix.
 */
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;
using System.Numerics;

namespace SolneNia.ViewModels
{
    public abstract class MeshItem : Sims4CustomContent
    {
        public abstract int PolygonCount { get; }

        public abstract int VertexCount { get; }

        public virtual bool IsRenderable => true;

        public abstract string Name { get; }

        public abstract IEnumerable<SkinData> SkinData { get; set; }

        public abstract MeshData MeshData { get; set; }

        protected MeshItem(ISims4CustomContent other) : base(other)
        {
        }
    }

    /// <summary>
    /// A struct, so assigning it copies Name and the array reference, but the matrix rows stay
    /// shared.
    /// </summary>
    public struct SkinData
    {
        public string Name { get; set; }
        public float[][] BindPoseMatrix { get; set; }
    }
}
