/*
 * Implements the "modelexport" console command, which loads the game files, finds a model by key
 * and exports each mesh of its first LOD. For each mesh it picks one material, reads that mesh's
 * vertices and indices for the requested state, and writes them as indented JSON. When the chosen
 * material has a diffuse texture, it also saves the texture as a PNG. A running counter numbers
 * the files for each mesh.
 */
using BRADATO;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Resources;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows;

namespace SolneNia.Shared
{
    public class S4SCLIModelExport : S4SCLAction
    {
        public override string Command => "modelexport";

        public override string Help => "Exports a model and its variant texture. Example: modelexport 0x1234567897654321 set1-materialvariant. Optionally pass the FNV of the variant name prefixed with 0x.";

        public override void Execute(IList<string> args)
        {
            AppModel.Instance.Init();
            // Init loads the game files on a worker thread; the query needs them loaded.
            AppModel.Instance.WaitForInit();
            BRADATO.Query.Default = new BRADATO.Query(AppModel.Instance.GlobalFiles);

            var key = UnHex(args[0]);
            var variant = GetHash(args[1]);
            // The optional third and fourth arguments default to 0 when absent; the third selects
            // the mesh state and the fourth the material state.
            var state = (uint)(args.Count > 2 ? GetHash(args[2]) : 0);

            var materialState = (uint)(args.Count > 3 ? GetHash(args[3]) : 0);

            // The chain is lazy and only runs in the foreach below. Materials are ranked by an
            // exact variant match first, then variant 0, then an exact state match, then state 0.
            // For example, with candidates (variant 0, matching state) and (requested variant,
            // state 5), the second wins because variant outranks state. The nested anonymous types
            // are flattened at the end into diffuse, data and variant.
            var meshes = BRADATO.Query.Find<Model>(key)!.QueryLods()
                .Take(1)
                .SelectMany(lod => lod.Meshes, (lod, mesh) => new { lod, mesh })

                .Select(a => new { a, mats = a.mesh.QueryMaterials().ToArray() })

                .Select(a => new
                {
                    a.a,
                    matd = a.a.mesh.QueryMaterials().OrderByDescending(x => x.VariantID == variant)
                        .ThenByDescending(x => x.VariantID == 0)
                        .ThenByDescending(x => x.StateID == materialState)
                        .ThenByDescending(x => x.StateID == 0)
                        .FirstOrDefault()!
                })

                .Select(a => new
                {
                    a.a,
                    a.matd,
                    diffuseKey = a.matd.MaterialDefinition.Material?.DiffuseMap?.Texture?.Key
                })

                .Select(a => new
                {
                    a.a,
                    a.matd,
                    a.diffuseKey,
                    diffuse = a.diffuseKey is not null
                        ? BRADATO.Query.Find<DSTImageResource>(a.diffuseKey)?.Bitmap
                        : null,
                })

                .Select(a => new { a, vbuf = (VertexBuffer)a.a.mesh.VertexBuffer.Resource! })
                .Select(a => new { a, ibuf = (IndexBuffer)a.a.a.mesh.IndexBuffer.Resource! })
                .Select(a => new { a, vertices = a.a.vbuf.ReadVertices(a.a.a.a.mesh, state) })
                .Select(a => new { a, indices = a.a.ibuf.GetIndices(a.a.a.a.a.mesh, state) })
                .Select(a => new { a, data = new { a.a.vertices, a.indices } })

                .Select(a => new
                {
                    a.a.a.a.a.a.diffuse,
                    a.data,
                    variant = a.a.a.a.a.a.matd.VariantID
                });

            var counter = 0;
            foreach (var m in meshes)
            {
                // The name is key and state as padded hex, so key 0x1234 with state 0 gives
                // "0000000000001234_00000000_0.json".
                using (StreamWriter sw = File.CreateText($"{key:X16}_{state:X8}_{counter}.json"))
                    sw.Write(JsonSerializer.Serialize(m.data, new JsonSerializerOptions { WriteIndented = true }));

                if (m.diffuse is not null)
                {
                    // The PNG name uses the chosen material's VariantID rather than the state.
                    using var fs = File.Create($"{key:X16}_{m.variant:X8}_{counter}.png");
                    m.diffuse.SaveStream(fs);
                }

                counter++;
            }
        }
    }
}
