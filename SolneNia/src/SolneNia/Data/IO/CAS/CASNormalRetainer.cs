/*
 * Copies vertex normals from a base body mesh in the game files onto the geometry of a clothing or
 * body part, then averages normals so that vertices at the same spot in different models of one
 * level of detail agree. The public RetainNormals chooses an array of basis instance ids from the
 * part's body type, species and age flags. The private overload takes one id at a time and loads
 * that basis part from game_source. It pairs the basis vertices with the part's vertices, which
 * come from local_source, through keys made from rounded positions. The part's geometry objects
 * are changed in place, and nothing is returned.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Logging;
using SolneNia.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public static class CASNormalRetainer
    {
        /// <summary>
        /// Basis and target vertices are matched at 3 decimals, while GenerateVertexMap groups a
        /// part's own vertices at precision + 1, so 4 decimals.
        /// </summary>
        private const int precision = 3;
        private const float EPSILON = 0.0001f;

        /// <summary>
        /// Rounds each coordinate with Math.Round (ties go to the even digit) and joins the results
        /// with commas, so (0.12345, 1.0, -2.5) at p = 3 gives "0.123,1,-2.5". Two vertices share a
        /// key only if every rounded coordinate is equal.
        /// </summary>
        private static string ApproximatePosition(Vertex vx, int p = precision)
        {
            // hash the positions of the vertexes after rounding them to p decimal places
            double[] position = vx.Position.Select(x => Math.Round(x, p)).ToArray();
            return string.Join(",", position);
        }

        /// <summary>
        /// Groups every vertex of the geometry by its position rounded to 4 decimals, so vertices
        /// that coincide, such as duplicates along a seam, share one list. Each list holds at least
        /// one vertex.
        /// </summary>
        private static IDictionary<string, IList<Vertex>> GenerateVertexMap(GeometryResource basis)
        {
            Dictionary<string, IList<Vertex>> verts = new Dictionary<string, IList<Vertex>>();

            foreach (Vertex vx in basis.Vertices)
            {
                string key = ApproximatePosition(vx, precision + 1);
                if (!verts.ContainsKey(key)) { verts[key] = new List<Vertex>(); }
                verts[key].Add(vx);
            }

            return verts;
        }

        /// <summary>
        /// Keeps one vertex per 3-decimal key. When several basis vertices round to the same key,
        /// the first one in Vertices order wins and the rest are ignored.
        /// </summary>
        private static IDictionary<string, Vertex> GenerateBasisMap(GeometryResource basis)
        {
            Dictionary<string, Vertex> verts = new Dictionary<string, Vertex>();

            foreach (Vertex vx in basis.Vertices)
            {
                string key = ApproximatePosition(vx, precision);
                if (!verts.ContainsKey(key)) { verts[key] = vx; }
            }

            return verts;
        }

        /// <summary>
        /// Each target vertex whose 3-decimal key appears in the basis map takes that basis
        /// vertex's normal. Vertices with no match keep the normal they already had.
        /// </summary>
        private static void RetainNormals(IDictionary<string, Vertex> basis_map, GeometryResource target)
        {
            // for each vertex in the target 
            foreach (Vertex vx in target.Vertices)
            {
                string position = ApproximatePosition(vx);
                if (!basis_map.ContainsKey(position)) { continue; }

                Vertex basisVertex = basis_map[position];
                vx.Normal = basisVertex.Normal;
            }
        }

        /// <summary>
        /// Handles a single basis instance id: it copies basis normals into every model of every
        /// target LOD, then averages normals within each LOD.
        /// </summary>
        private static void RetainNormals(ulong basis_instance, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source)
        {
            CASPartResource basis = game_source.FindAll(CASPartResource.Type, instance: basis_instance).FirstOrDefault()?.Data<CASPartResource>();
            // When the basis part is missing, the id is looked up once in fallbackBasis. No
            // fallback value is itself a key there, so the recursion is at most one level deep.
            if (basis == null)
            {

                if (fallbackBasis.ContainsKey(basis_instance))
                {
                    RetainNormals(fallbackBasis[basis_instance], game_source, casp, local_source);
                }
                else
                {
                    BRADATOLog.Instance.Log(LogLevel.Error, $"Unable to retain normals. Basis part {basis_instance:X16} not found in game files.");
                }
                return;
            }

            // use highest basis LOD
            IResourceKey[] basis_lod_models = basis.Lods.OrderBy(x => x.Level).First().LodModels.ToArray();
            // create a normalmap for each one
            foreach (IResourceKey basis_key in basis_lod_models)
            {
                IResourceHandle basis_handle = game_source.Find(basis_key);

                // A separate basis map is built for each model of the chosen basis LOD. Each one
                // is applied to every target model, so a later basis model overwrites normals at
                // positions an earlier one also matched.
                IDictionary<string, Vertex> basis_map = GenerateBasisMap(basis_handle.Data<GeometryResource>());

                // for each DIFFERENT LOD in target retain normals and build combined map
                foreach (CASPartLod lod in casp.Lods)
                {
                    // The position maps are gathered per target LOD and rebuilt for each LOD, so
                    // averaging never mixes vertices from different LODs.
                    List<IDictionary<string, IList<Vertex>>> lodVertexMaps = new List<IDictionary<string, IList<Vertex>>>();

                    foreach (IResourceKey key in lod.LodModels)
                    {
                        // Target models that local_source cannot find are skipped without a
                        // message.
                        IResourceHandle handle = local_source.Find(key);

                        if (handle != null)
                        {
                            GeometryResource res = handle.Data<GeometryResource>();
                            // Basis normals are copied in before the position map is built, so the
                            // averaging below starts from basis normals wherever a match exists.
                            RetainNormals(basis_map, res);

                            // build combined map (maps position to vertexes that share that the same position)
                            IDictionary<string, IList<Vertex>> geometryVertexMap = GenerateVertexMap(res);
                            lodVertexMaps.Add(geometryVertexMap);
                        }
                    }

                    // normalize
                    foreach (IDictionary<string, IList<Vertex>> map in lodVertexMaps.OrderBy(x => x.Keys.Count))
                    {
                        // Maps are visited from fewest keys to most. Removals only touch the other
                        // maps, because others leaves out the current map by reference, so the map
                        // being enumerated is never changed.
                        foreach (string key in map.Keys)
                        {
                            // The average uses only this map's vertices at the key, and it is not
                            // rescaled to unit length. For example, normals (0,0,1) and (0,1,0)
                            // give (0,0.5,0.5).
                            var avgx = map[key].Average(x => x.Normal[0]);
                            var avgy = map[key].Average(x => x.Normal[1]);
                            var avgz = map[key].Average(x => x.Normal[2]);
                            float[] average = new float[] { avgx, avgy, avgz };
                            var others = lodVertexMaps.Where(x => x != map);
                            foreach (IDictionary<string, IList<Vertex>> other in others)
                            {
                                if (other.ContainsKey(key))
                                {
                                    foreach (Vertex vx in other[key])
                                    {
                                        // Every vertex in the other maps at this key gets the same
                                        // average array. The current map's own vertices keep their
                                        // normals.
                                        vx.Normal = average;
                                    }
                                    // The key is dropped from the other map so that when that map
                                    // becomes the current map later, it cannot overwrite these
                                    // vertices or spread its own average back.
                                    other.Remove(key);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each BASIS_ array lists the basis part instance ids for one branch of the public
        /// RetainNormals, and every id in it is processed in order.
        /// </summary>
        private static readonly ulong[] BASIS_YF = new ulong[]
        {
            6540,
            6544
        };
        private static readonly ulong[] BASIS_YM = new ulong[]
{
            6562,
            6574
};
        private static readonly ulong[] BASIS_CU = new ulong[]
{
    22069,
    22074
        };
        private static readonly ulong[] BASIS_PU = new ulong[]
        {
            132807,
            132812
        };
        private static readonly ulong[] BASIS_IU = new ulong[]
          {
                284037,
                284039
};
        /// <summary>
        /// The pet arrays take their three ids, head, body and feet, from SimBody constants.
        /// </summary>
        private static readonly ulong[] BASIS_AL = new ulong[]{
            SimBody.AL.Head,
            SimBody.AL.Body,
            SimBody.AL.Feet
        };
        private static readonly ulong[] BASIS_AD = new ulong[]{
            SimBody.AD.Head,
            SimBody.AD.Body,
            SimBody.AD.Feet
        };
        private static readonly ulong[] BASIS_AX = new ulong[]{
            SimBody.AX.Head,
            SimBody.AX.Body,
            SimBody.AX.Feet
        };
        private static readonly ulong[] BASIS_CD = new ulong[]{
            SimBody.CD.Head,
            SimBody.CD.Body,
            SimBody.CD.Feet
        };
        private static readonly ulong[] BASIS_AC = new ulong[]{
            SimBody.AC.Head,
            SimBody.AC.Body,
            SimBody.AC.Feet
        };
        private static readonly ulong[] BASIS_CC = new ulong[]{
            SimBody.CC.Head,
            SimBody.CC.Body,
            SimBody.CC.Feet
        };

        /// <summary>
        /// Holds a replacement instance id to try when a basis id is absent from game_source. Only
        /// 6540, 6544 and 6574 have one; for example, a missing 6540 leads to a lookup of 24424,
        /// and if that is also missing an error is logged.
        /// </summary>
        private static readonly Dictionary<ulong, ulong> fallbackBasis = new Dictionary<ulong, ulong>
        {
            { 6540, 24424 },
            { 6544, 24432 },
            { 6574, 24539 }
        };

        /// <summary>
        /// The ids are processed in array order, so a later id overwrites normals at positions that
        /// an earlier one also matched.
        /// </summary>
        public static void RetainNormals(ulong[] basis_instances, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source)
        {
            foreach (ulong instance in basis_instances)
            {
                RetainNormals(instance, game_source, casp, local_source);
            }
        }

        public static void RetainNormals(CASPartResource casp, IResourceProvider game_source, IResourceProvider local_source)
        {
            // Parts of any body type other than full body, upper body, lower body or shoes return
            // unchanged.
            if (!new BodyType[] { BodyType.FullBody, BodyType.UpperBody, BodyType.LowerBody, BodyType.Shoes }.Contains(casp.BodyType)) { return; }

            switch (casp.Species)
            {
                case Species.LargeDog:
                    if (casp.AgeGender.Child)
                    {
                        RetainNormals(BASIS_CD, game_source, casp, local_source);
                    }
                    else
                    {
                        RetainNormals(BASIS_AD, game_source, casp, local_source);
                    }
                    break;
                case Species.SmallDog:
                    RetainNormals(BASIS_AL, game_source, casp, local_source);
                    break;
                case Species.Fox:
                    RetainNormals(BASIS_AX, game_source, casp, local_source);
                    break;
                case Species.Cat:
                    if (casp.AgeGender.Child)
                    {
                        RetainNormals(BASIS_CC, game_source, casp, local_source);
                    }
                    else
                    {
                        RetainNormals(BASIS_AC, game_source, casp, local_source);
                    }
                    break;
                default:
                    // human
                    if (casp.AgeGender.Child)
                    {
                        RetainNormals(BASIS_CU, game_source, casp, local_source);
                    }
                    else if (casp.AgeGender.Toddler)
                    {
                        RetainNormals(BASIS_PU, game_source, casp, local_source);
                    }
                    else if (casp.AgeGender.Infant)
                    {
                        RetainNormals(BASIS_IU, game_source, casp, local_source);
                    }
                    else if (casp.AgeGender.Female)
                    {
                        RetainNormals(BASIS_YF, game_source, casp, local_source);
                    }
                    else
                    {
                        RetainNormals(BASIS_YM, game_source, casp, local_source);
                    }
                    break;
            }
        }
    }
}
