/*
 * Builds vertex stitch tables for adult CAS part geometry. Each vertex within EPSILON on every
 * axis of a seam-basis point for its LOD, or of an LOD 0 point as a fallback, is recorded with
 * that point's Id. The bulk entry point loads every CAS part in local_source, logs and skips any
 * that fail to load, and processes one part per PrototypeId. The single-part method replaces each
 * geometry's stitch list in place.
 */
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public static class CASVertexStitchUtility
    {
        /// <summary>
        /// Per-axis tolerance, e.g. |0.10005 - 0.1| = 0.00005 passes and 0.1002 against 0.1 does
        /// not.
        /// </summary>
        private const float EPSILON = .0001f;

        public static void StitchVertices(IResourceProvider local_source)
        {
            var casps = new List<CASPartResource>();

            foreach(var handle in local_source.FindAllByType(CASPartResource.Type))
            {
                try
                {
                    var casp = handle.Data<CASPartResource>();
                    casps.Add(casp);
                }
                catch(Exception ex)
                {
                    BRADATOLog.Instance.Log(ex);
                }
            }

            // Only the first part of each PrototypeId group is processed; the rest are not visited
            // here.
            foreach(var group in casps.GroupBy(x => x.PrototypeId))
            {
                var casp = group.FirstOrDefault();
                StitchVertices(casp, local_source);
            }
        }

        public static void StitchVertices(CASPartResource casp, IResourceProvider local_source)
        {
            // Parts at version 38 or below are left unchanged.
            if (casp.Version <= 38)
                return;

            foreach (var lod in casp.Lods)
            {
                foreach (var lod_model in lod.LodModels)
                {
                    var geom_handle = local_source.Find(lod_model);

                    if (geom_handle == null)
                    {
                        continue;
                    }

                    var geom = geom_handle.Data<GeometryResource>();

                    // Non-adult parts have their geometry loaded but not modified.
                    if (casp.AgeGender.Adult)
                    {
                        var vsd = new List<VertexStitchData>();
                        var baseMap = casp.AgeGender.Female ? VertexSeamBasis.AdultFemale : VertexSeamBasis.AdultMale;
                        var lowestLodBasis = baseMap[0];
                        // lod.Level indexes the basis table directly, as 0 does for the fallback.
                        var lodBasis = baseMap[lod.Level];

                        for (int i = 0; i < geom.Vertices.Count; i++)
                        {
                            var vertex = geom.Vertices[i];
                            // Linear scan, so the first basis point within tolerance wins and the
                            // cost is vertices times basis points.
                            var intersect_basis = lodBasis.FirstOrDefault(x => CompareVertex(vertex, x));

                            // The LOD 0 fallback is only tried on higher LODs, since at level 0 it
                            // would repeat the same search.
                            if(intersect_basis == null && lod.Level != 0)
                            {
                                intersect_basis = lowestLodBasis.FirstOrDefault(x => CompareVertex(vertex, x));

                                if(intersect_basis != null)
                                {
                                    System.Diagnostics.Debug.WriteLine("Test");
                                }
                            }

                            if (intersect_basis != null)
                            {
                                vsd.Add(new VertexStitchData()
                                {
                                    Index = (uint)i,
                                    VertID = intersect_basis.Id
                                });
                            }
                        }

                        vsd = vsd.OrderBy(x => x.Index).ToList();
                        // Replaces any existing stitches entirely, with an empty list when nothing
                        // matched.
                        geom.VertexStitches = vsd;

                        // Raises the geometry version to at least 13 and leaves higher versions
                        // alone.
                        if (geom.Version < 13)
                            geom.Version = 13;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first three position components are compared, each strictly within EPSILON, so
        /// the match region is a small box rather than a sphere.
        /// </summary>
        private static bool CompareVertex(Vertex vertex, VertexSeamBasis x)
        {
            return Math.Abs(vertex.Position[0] - x.Position[0]) < EPSILON &&
                Math.Abs(vertex.Position[1] - x.Position[1]) < EPSILON &&
                Math.Abs(vertex.Position[2] - x.Position[2]) < EPSILON;
        }
    }
}
