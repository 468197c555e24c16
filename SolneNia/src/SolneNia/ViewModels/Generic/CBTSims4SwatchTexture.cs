/*
 * Exposes one texture of a terrain preview, identified by the resource key given at construction,
 * as an object texture view model. The image is found in the global source by that key and decoded
 * as a DST image. The texture counts as local when the local package contains the key.
 */
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.ViewModels.Objects;

namespace SolneNia.ViewModels.Generic
{
    /// <summary>
    /// Represents a Sims 4 texture in the context of a Color Blended Terrain preview.
    /// </summary>
    public class CBTSims4SwatchTexture : ObjectTextureViewModel
    {
        private ColorBlendedTerrainResource cbt;
        private ResourceKey t;
        public CBTSims4SwatchTexture(ObjectMeshItem mesh, ShaderData shader, MaterialSetEntry entry, ColorBlendedTerrainResource cbt, ResourceKey tx) : base(mesh, shader, entry)
        {
            this.cbt = cbt;
            this.t = tx;
        }

        /// <summary>
        /// Not cached: each read repeats the lookup and the decode.
        /// </summary>
        public override Sims4Image Image => GlobalSource.Find(t).Data<DSTImageResource>();

        public override IResourceKey Key => t;
        public override bool IsLocal => LocalPackage.FindKey(t) != null;
    }
}
