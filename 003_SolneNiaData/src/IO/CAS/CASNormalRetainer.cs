/*
 * Replaces normals on body-type CAS part geometry with normals from basis meshes at coinciding
 * positions, then gives vertices that share a position across the part's separate geometries one
 * averaged normal. The entry point acts only on full, upper, lower and shoe body types and picks a
 * basis list by age/gender. For each basis instance it loads the basis CAS part, takes its lowest
 * LOD, and for each basis model reprocesses every LOD of the target. Basis matching uses
 * three-decimal keys, while the cross-geometry grouping uses four.
 */
using SolneNia.Data.IO.Core.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public static class CASNormalRetainer
    {
        private const int precision = 3;
        private const float EPSILON = .0001f;

        private static ulong[] YF = new ulong[] { 0x000000000000198C, 0x0000000000001990 };
        private static ulong[] YM = new ulong[] { 0x00000000000019A2, 0x00000000000019AE };
        private static ulong[] CU = new ulong[] { 0x0000000000005635, 0x000000000000563A };

        /// <summary>
        /// p sets decimal places: 0.12346 gives 0.123 at the default 3 and 0.1235 at 4.
        /// </summary>
        private static string ApproximatePosition(Vertex vx, int p = 3)
        {
            var trunc_position = vx.Position.Select(x => Math.Round(x, p)).ToArray();
            string pos = string.Join(",", trunc_position);
            return pos;
        }

        /// <summary>
        /// Groups every vertex by its four-decimal key and keeps the vertex objects themselves, so
        /// normals set through the map land in the geometry.
        /// </summary>
        private static IDictionary<string, IList<Vertex>> GenerateVertexMap(GeometryResource basis)
        {
            var dict = new Dictionary<string, IList<Vertex>>();

            foreach (var vertex in basis.Vertices)
            {
                var pos = ApproximatePosition(vertex, 4);

                if (!dict.ContainsKey(pos))
                {
                    dict[pos] = new List<Vertex>();
                }

                dict[pos].Add(vertex);
            }

            return dict;
        }

        /// <summary>
        /// Keeps only the first basis vertex for each three-decimal key.
        /// </summary>
        private static IDictionary<string, Vertex> GenerateBasisMap(GeometryResource basis)
        {
            var dict = new Dictionary<string, Vertex>();

            foreach (var vertex in basis.Vertices)
            {
                var pos = ApproximatePosition(vertex);

                if (!dict.ContainsKey(pos))
                {
                    dict[pos] = vertex;
                }
            }

            return dict;
        }

        private static void RetainNormals(IDictionary<string, Vertex> basis_map, GeometryResource target)
        {
            foreach(var vertex in target.Vertices)
            {
                var pos = ApproximatePosition(vertex);

                if(basis_map.ContainsKey(pos))
                {
                    var map_vertex = basis_map[pos];
                    // Only matched vertices change, and they share the basis vertex's normal
                    // array.
                    vertex.Normal = map_vertex.Normal;
                }
            }
        }

        private static void RetainNormals(ulong basis_instance, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source)
        {
            // First() throws when no matching basis resource exists or the basis part has no LODs.
            var basis_res = game_source.FindAll(0x34AEECBu, instance: basis_instance).First().Data<CASPartResource>();
            var lod = basis_res.Lods.OrderBy(x => x.Level).First();

            // Cache basis data
            foreach (var lodmodel in lod.LodModels)
            {
                var geom_res = game_source.Find(lodmodel.Key).Data<GeometryResource>();
                var map = GenerateBasisMap(geom_res);

                // Each basis model runs over all target LODs, so a later basis model overwrites
                // normals an earlier one set, and the averaging below is redone on each pass.
                foreach (var casp_lod in casp.Lods)
                {
                    // Rebuilt for each target LOD, so averaging only links geometries within the
                    // same LOD.
                    List<IDictionary<string, IList<Vertex>>> geometries = new List<IDictionary<string, IList<Vertex>>>();

                    foreach (var casp_lodmodel in casp_lod.LodModels)
                    {
                        var geom_handle = local_source.Find(casp_lodmodel.Key);

                        if(geom_handle == null)
                        {
                            continue;
                        }

                        var casp_geom_res = geom_handle.Data<GeometryResource>();

                        RetainNormals(map, casp_geom_res);

                        geometries.Add(GenerateVertexMap(casp_geom_res));
                    }

                    // Maps go smallest first; for each key the average comes only from this map's
                    // vertices and is pushed to the other maps. The key is then removed from them
                    // so they never push back, e.g. normals (0,0,1) and (0,1,0) give (0,0.5,0.5),
                    // not renormalised.
                    foreach(var vertmap in geometries.OrderBy(x => x.Keys.Count))
                    {
                        foreach(var key in vertmap.Keys)
                        {
                            var n1 = vertmap[key].Average(x => x.Normal[0]);
                            var n2 = vertmap[key].Average(x => x.Normal[1]);
                            var n3 = vertmap[key].Average(x => x.Normal[2]);
                            // One array is shared by every vertex it is assigned to.
                            var norms = new float[] { n1, n2, n3 };

                            // Compared by reference, so only the map being read is excluded.
                            foreach(var v in geometries.Where(x => x != vertmap))
                            {
                                if(v.ContainsKey(key))
                                {
                                    foreach(var v2 in v[key])
                                    {
                                        v2.Normal = norms;
                                    }

                                    v.Remove(key);
                                }
                            }
                        }
                    }
                }
            }
        }

        public static void RetainNormals(ulong[] basis_instances, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source)
        {
            foreach(var instance in basis_instances)
            {
                RetainNormals(instance, game_source, casp, local_source);
            }
        }

        public static void RetainNormals(CASPartResource casp, IResourceProvider game_source, IResourceProvider local_source)
        {
            // Parts of other body types are returned untouched.
            var body_types = new BodyType[] { BodyType.FullBody, BodyType.UpperBody, BodyType.LowerBody, BodyType.Shoes };

            if(body_types.Contains(casp.BodyType))
                if (casp.AgeGender.Child)
                    RetainNormals(CU, game_source, casp, local_source);
                else if (casp.AgeGender.Female)
                    RetainNormals(YF, game_source, casp, local_source);
                else
                    RetainNormals(YM, game_source, casp, local_source);
        }
    }
}
