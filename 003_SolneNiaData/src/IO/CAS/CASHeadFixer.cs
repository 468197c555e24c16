/*
 * Copies per-vertex Index and Color values from basis meshes onto a CAS part's own geometry,
 * matching vertices by position rounded to four decimals. The age/gender entry point picks a basis
 * instance list, then each instance loads a basis CAS part from game_source and pairs its LODs
 * with the target's by Level. For each matched LOD it builds one position map from all basis
 * geometries and rewrites every target geometry found in local_source. Geometry objects are
 * changed in place and nothing is written back here.
 */
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public static class CASHeadFixer
    {
        /// <summary>
        /// Decimal places kept when building position keys, e.g. 0.123456 becomes 0.1235.
        /// </summary>
        private static int precision = 4;

        private static ulong[] YF = new ulong[] { 0x1B41 };
        private static ulong[] YM = new ulong[] { 0x229C };
        private static ulong[] CU = new ulong[] { 0x6CA8 };

        private static string ApproximatePosition(Vertex vx)
        {
            // Components are rounded with Math.Round's default midpoint-to-even rule and joined
            // with commas, e.g. {0.12346, 1, -0.5} gives "0.1235,1,-0.5"; positions closer than
            // the rounding step can still land on different keys when they straddle a rounding
            // boundary.
            var trunc_position = vx.Position.Select(x => Math.Round(x, precision)).ToArray();
            string pos = string.Join(",", trunc_position);
            return pos;
        }

        /// <summary>
        /// The first vertex seen for a key wins, across all geometries in enumeration order; later
        /// vertices at the same rounded position are ignored.
        /// </summary>
        private static IDictionary<string, Vertex> GenerateBasisMap(IEnumerable<GeometryResource> geoms)
        {
            var dict = new Dictionary<string, Vertex>();

            foreach(var geom in geoms)
            {
                foreach(var vertex in geom.Vertices)
                {
                    var pos = ApproximatePosition(vertex);

                    if (!dict.ContainsKey(pos))
                    {
                        dict[pos] = vertex;
                    }
                }
            }

            return dict;
        }

        private static void FixHead(IDictionary<string, Vertex> basis_map, GeometryResource target)
        {
            // Adds a 4-byte Uint Index element only when the format has none, so repeated runs
            // don't stack duplicate declarations.
            if(!target.VertexFormat.Declarations.Any(x => x.Usage == VertexElementUsage.Index))
            {
                target.VertexFormat.Declarations.Add(new VertexDeclaration()
                {
                    Format = VertexElementFormat.Uint,
                    Size = 4,
                    Usage = VertexElementUsage.Index
                });
            }

            int num_match = 0;

            foreach(var vertex in target.Vertices)
            {
                var pos = ApproximatePosition(vertex);

                if(basis_map.ContainsKey(pos))
                {
                    num_match++;

                    var map_vertex = basis_map[pos];

                    // Index and Color are assigned by reference, so the target vertex shares the
                    // basis vertex's array and list.
                    vertex.Index = map_vertex.Index;
                    vertex.Color = map_vertex.Color;
                }
                else
                {
                    // Unmatched vertices get a single zero index and keep their existing Color.
                    vertex.Index = new float[1] { 0 };
                }
            }

            System.Diagnostics.Debug.WriteLine("{0} matched, {1} changed", new object[] { num_match, target.Vertices.Count - num_match });
        }


        /// <summary>
        /// First() throws if game_source has no resource of type 0x34AEECB with this instance.
        /// Target LODs go in ascending Level, and a level missing from the basis is skipped with a
        /// debug message.
        /// </summary>
        private static void FixHead(ulong basis_instance, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source)
        {
            var basis_res = game_source.FindAll(0x34AEECBu, instance: basis_instance).First().Data<CASPartResource>();

            foreach (var casp_lod in casp.Lods.OrderBy(x => x.Level))
            {
                var basis_lod = basis_res.Lods.FirstOrDefault(x => x.Level == casp_lod.Level);

                if (basis_lod == null)
                {
                    System.Diagnostics.Debug.WriteLine("Unable to find LOD on basis mesh");
                    continue;
                }

                var map = GenerateBasisMap(basis_lod.LodModels.Select(x => game_source.Find(x.Key).Data<GeometryResource>()));

                foreach (var lodmodel in casp_lod.LodModels)
                {
                    // Target geometries absent from local_source are skipped, not created.
                    var geom_handle = local_source.Find(lodmodel.Key);

                    if(geom_handle == null)
                    {
                        continue;
                    }

                    var geom_res = geom_handle.Data<GeometryResource>();

                    FixHead(map, geom_res);
                }
            }
        }


        /// <summary>
        /// Every pass rewrites every target vertex's Index, matched or not, so with several
        /// instances the final Index comes from the last one.
        /// </summary>
        public static void FixHead(ulong[] basis_instances, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source)
        {
            foreach (var instance in basis_instances)
            {
                FixHead(instance, game_source, casp, local_source);
            }
        }

        public static void FixHead(CASPartResource casp, IResourceProvider game_source, IResourceProvider local_source)
        {
            // Child is tested before Female, so a child part uses CU whatever its gender, and any
            // part that is neither child nor female uses YM.
            if(casp.AgeGender.Child)
                FixHead(CU, game_source, casp, local_source);
            else if(casp.AgeGender.Female)
                FixHead(YF, game_source, casp, local_source);
            else
                FixHead(YM, game_source, casp, local_source);
        }
    }
}
