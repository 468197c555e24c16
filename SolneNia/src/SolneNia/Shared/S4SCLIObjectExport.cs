/*
 * Implements the objmodelexport command, which loads the game files, finds an object definition by
 * the key given in the first argument and exports every mesh from the first level of detail of
 * each of its models. Each mesh gets one material, chosen to prefer the object's variant and the
 * requested material state. Output is an indented JSON file of vertices and indices, plus a PNG of
 * the diffuse texture when one resolves.
 */
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.Util;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace SolneNia.Shared
{
    public class S4SCLIObjectExport : S4SCLAction
    {
        public override string Command => "objmodelexport";
        public override string Help => "Exports an object and its variant texture. Example: objmodelexport 0x1234567897654321. Optionally pass the geometry and material state id.";
        public override void Execute(IList<string> args)
        {
            AppModel.Instance.Init();
            // Init loads the game files on a worker thread; the query needs them loaded.
            AppModel.Instance.WaitForInit();
            BRADATO.Query.Default = new BRADATO.Query(AppModel.Instance.GlobalFiles);

            var objOmRef = UnHex(args[0]);
            // Optional arguments default to 0 when absent.
            uint state = args.Count > 1 ? GetHash(args[1]) : 0;
            uint materialState = args.Count > 2 ? GetHash(args[2]) : 0;
            var odRes = BRADATO.Query.Find<ObjectDefinitionResource>(objOmRef);
            var variant = FNV.Hash32(odRes.MaterialVariant);
            // The query is lazy, so every lookup runs only as the loop below enumerates it.
            var models = from modelKey in odRes.Model
                         let modelId = modelKey.Instance
                         where modelId != 0
                         let model = BRADATO.Query.Find<Data.IO.BuyBuild.Geometry.Model>(modelId)
                         from lod in BRADATO.ResourceQueryExt.QueryLods(model).Take(1)
                         from mesh in lod.Meshes
                         let matd = BRADATO.ResourceQueryExt.QueryMaterials(mesh)
                             .OrderByDescending(x => x.VariantID == variant)
                             .ThenByDescending(x => x.VariantID == 0)
                             .ThenByDescending(x => x.StateID == materialState)
                             .ThenByDescending(x => x.StateID == 0)
                             .FirstOrDefault()
                         let diffuseKey = matd.MaterialDefinition.Material?.DiffuseMap?.Texture?.Key
                         let diffuse = diffuseKey != null ? BRADATO.Query.Find<Data.IO.Images.DSTImageResource>(diffuseKey)?.Bitmap : null
                         let vbuf = (VertexBuffer)mesh.VertexBuffer.Resource
                         let ibuf = (IndexBuffer)mesh.IndexBuffer.Resource
                         let vertices = vbuf.ReadVertices(mesh, state)
                         let indices = ibuf.GetIndices(mesh, state)
                         let data = new { vertices, indices }
                         select new { bitmap = diffuse, d = data, variant = matd.VariantID };

            // Counts meshes across all models, so file names stay unique even when several models
            // are exported.
            int i = 0;
            foreach (var bb in models)
            {
                // For example, the third mesh with state 0 is written to a name ending in
                // _00000000_2.json.
                using (var sw = File.CreateText($"{objOmRef:X16}_{state:X8}_{i}.json")) { sw.Write(JsonSerializer.Serialize(bb.d, new JsonSerializerOptions { WriteIndented = true })); }
                if (bb.bitmap != null)
                    using (var fs = File.Create($"{objOmRef:X16}_{bb.variant:X8}_{i}.png")) { bb.bitmap.SaveStream(fs); }
                i++;
            }
        }
    }
}
