/*
 * Builds a package holding a renamed copy of one terrain paint with its materials, their textures,
 * a local string table and up to four thumbnails. One salt from the current time and a random
 * number drives every new hash. The material and texture copying is done inline rather than
 * through CloneEngine. Each material definition and texture is copied, moved to group 0x80000000
 * with a salted instance, added to the package and linked back into the copy. The terrain paint is
 * added last, under the salted instance its thumbnails also take.
 */
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IResource;
using SolneNia.Data.Util;
using System;
using System.Linq;
using static SolneNia.Core.CloneEngine;

namespace SolneNia.ViewModels.BuildBuy
{
    public class TerrainPaintPrototype : BuyBuildPrototypeBase
    {
        /// <summary>
        /// Textures in these shader fields are skipped by the material loop below, so those entries
        /// keep their original texture references.
        /// </summary>
        private static readonly ShaderField[] OmittedShaderFields = new ShaderField[]
        {
            (ShaderField)0x19D7A3C0u,
            (ShaderField)0x7ED0505Du
        };

        public TerrainPaintPrototype(Data.IResourceProvider gameFiles, Data.FileDb.Models.TerrainContentMetadata meta, StringTable stbl) : base(gameFiles, meta, stbl, TerrainPaintResource.Type)
        {

        }

        public override DBPFPackage Clone(StringTable global_stbl, bool isReplace = false, bool isStandalone = true)
        {
            var package = new DBPFPackage(null, true);


            string hash_salt = $"{CloneEngine.GetTimestamp(DateTime.Now)}{new Random().Next()}";

            var item = game_files.FindAll(Type, null, Instance).FirstOrDefault().Data<TerrainPaintResource>();
            var value = item.Copy();

            // Only for new content that belongs to a pack (PackID not 0) is the pack icon hidden;
            // a replace leaves it as is.
            if (!isReplace && value.Common.PackID != 0)
                value.Common.PackFlags.HidePackIcon = true;

            // Change names/descriptions to external STBL

            string name = global_stbl[value.Common.NameHash];
            // Lookups use the original hashes, so they must come before the rewrite below, which
            // also clears the thumbnail hash.
            string desc = global_stbl[value.Common.DescriptionHash];

            ulong str_inst = CloneEngine.GetLocalStringTableInstance(FNV.Hash64($"STBL{hash_salt}"));

            StringTable str = new StringTable(new ResourceKey(StringTable.Type, 0x80000000u, str_inst));
            value.Common.NameHash = FNV.Hash32($"{value.Common.NameHash}{hash_salt}");
            value.Common.DescriptionHash = FNV.Hash32($"{value.Common.DescriptionHash}{hash_salt}");
            value.Common.ThumbnailHash = 0;
            str[value.Common.NameHash] = name;
            str[value.Common.DescriptionHash] = desc;

            package.Add(str, DBPFCompressionType.ZLIB);

            // Keys the terrain resource and its thumbnails, and feeds GetMaterialNameHash for each
            // material.
            ulong opt_instance = FNV.Hash64($"TERRAIN_{Instance}{hash_salt}");

            // Copy textures and materials
            var mats = value.Materials.ToArray();
            value.Materials.Clear();
            foreach (var mat in mats)
            {
                var ptr = game_files.Find(mat.Key).Data<MaterialDefinition>().Copy();

                // Every material gets the same name, built from opt_instance with both other
                // arguments zero.
                ptr.MaterialName = GetMaterialNameHash(opt_instance, 0, 0);

                // Copy textures
                foreach (var texptr in ptr.Material.Items.Where(x => x.Texture != null && !OmittedShaderFields.Contains(x.Field)))
                {
                    var img = game_files.Find(texptr.Texture.Key).Data<DSTImageResource>().Copy();
                    var key = img.Key;

                    key.Group = 0x80000000u;
                    // e.g. a texture at instance 77 gets Hash64 of "texture77" followed by the
                    // salt.
                    key.Instance = FNV.Hash64($"texture{key.Instance}{hash_salt}");
                    img.Key = key;

                    texptr.Texture = img;

                    package.Add(img, DBPFCompressionType.ZLIB);
                }

                var mat_key = ptr.Key;
                mat_key.Group = 0x80000000u;
                // The material's new instance hashes its old instance, the text MATD and the salt,
                // a different pattern from the one used for textures.
                mat_key.Instance = FNV.Hash64($"{ptr.Key.Instance}MATD{hash_salt}");
                ptr.Key = mat_key;

                package.Add(ptr, DBPFCompressionType.ZLIB);

                value.Materials.Add(ptr);
            }

            // Missing thumbnails are skipped without logging.
            for (uint i = 0; i < 4; i++)
            {
                var thumb = game_files.Find(BuyBuildThumbnailResource.Type, i, Instance);
                if (thumb != null)
                {
                    var img = thumb.Data<BuyBuildThumbnailResource>().Copy();
                    img.Key.Instance = opt_instance;

                    package.Add(img, DBPFCompressionType.ZLIB);
                }
            }

            // Added last, once Materials holds only the new copies.
            var res_key = value.Key;
            res_key.Group = 0x80000000u;
            res_key.Instance = opt_instance;
            value.Key = res_key;

            package.Add(value, DBPFCompressionType.ZLIB);

            return package;
        }
    }
}
