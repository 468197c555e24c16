using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;

namespace SolneNia.Rendering {
    /// <summary>
    /// Writes the mannequin a CAS part is exported onto (the game's base head, body and feet of a
    /// SimBody, at one level of detail) as .simgeom files for the Blender add-on.
    /// </summary>
    public static class SimBuilder {
        /// <summary>
        /// Writes the base parts that stay under the exported part to dir/base, the base part it
        /// takes the place of to dir/socket, and the body's skin texture to dir/skin.dds. A base
        /// part the game files do not hold is skipped; skin_path is null when no skin is found.
        /// </summary>
        public static void ExtractMannequin(IResourceProvider source, string dir, SimBody sim_body, BodyType body_type, int level, out string base_path, out string socket_path, out string skin_path) {
            base_path = Path.Combine(dir, "base");
            socket_path = Path.Combine(dir, "socket");
            skin_path = null;
            Directory.CreateDirectory(base_path);
            Directory.CreateDirectory(socket_path);

            var replaced = body_type == BodyType.Head || body_type == BodyType.Hair || body_type == BodyType.Hat ? sim_body.Head
                : body_type == BodyType.Shoes ? sim_body.Feet
                : body_type == BodyType.FullBody || body_type == BodyType.UpperBody || body_type == BodyType.LowerBody ? sim_body.Body
                : (ulong?)null;

            foreach (var instance in new[] { sim_body.Head, sim_body.Body, sim_body.Feet }) {
                var part = source.FindAll(CASPartResource.Type, instance: instance).FirstOrDefault()?.Data<CASPartResource>();
                if (part == null) continue;
                var lod = part.Lods.FirstOrDefault(x => x.Level == level) ?? part.Lods.OrderBy(x => x.Level).FirstOrDefault();
                var folder = instance == replaced ? socket_path : base_path;
                foreach (var key in lod?.LodModels ?? new List<IResourceKey>()) {
                    var geom = source.Find(key)?.Data<GeometryResource>();
                    if (geom == null) continue;
                    using (var stream = File.Create(Path.Combine(folder, $"{key.Type:X8}-{key.Group:X8}-{key.Instance:X16}.simgeom")))
                        geom.Write(stream);
                }
                if (skin_path == null && instance == sim_body.Body && part.DiffuseMap != null) {
                    var skin = source.Find(part.DiffuseMap)?.Data<Data.IO.Images.DSTImageResource>();
                    if (skin?.RawImageData == null) continue;
                    skin_path = Path.Combine(dir, "skin.dds");
                    File.WriteAllBytes(skin_path, skin.RawImageData);
                }
            }
        }
    }
}
