/*
 * Level-of-detail contracts: a holder lists its LODs and tracks the selected one, and each LOD
 * reports vertex count, polygon count and name.
 */
using System.Collections.Generic;

namespace SolneNia.ViewModels.Generic
{
    public interface IHasLevelOfDetail
    {
        IEnumerable<ILevelOfDetail> Lods { get; }

        ILevelOfDetail SelectedLod { get; set; }
    }

    public interface ILevelOfDetail
    {
        int VertexCount { get; }
        int PolygonCount { get; }

        string LODName { get; }
    }
}
