/*
 * Builds a package holding a renamed copy of one wall resource, its material definitions with
 * their textures, the corner textures, a local string table and up to four thumbnails. The
 * resource type comes from the constructor, so one class serves whatever type the caller passes.
 * Clone makes one salt from the current time and a random number and derives every new hash from
 * it. Wall materials are copied and linked back in place, and each corner's diffuse texture is
 * copied and re-keyed, along with its normal and specular textures for bump/spec corners. The wall
 * itself is added last, under the salted instance its thumbnails also take.
 */
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IResource;
using SolneNia.Data.Util;
using System;
using System.Linq;

namespace SolneNia.ViewModels.BuildBuy.Walls
{
    public class WallPrototype : BuyBuildPrototypeBase
    {
        /// <summary>
        /// The type is supplied by the caller, and Clone reads whatever it finds under that type as
        /// a WallResource.
        /// </summary>
        public WallPrototype(Data.IResourceProvider gameFiles, Data.FileDb.Models.BuyBuildContentMetadata meta, StringTable stbl, uint type) :
            base(gameFiles, meta, stbl, type)
        {

        }


        public override DBPFPackage Clone(StringTable global_stbl, bool isReplace = false, bool isStandalone = true)
        {
            var package = new DBPFPackage(null, true);

            var item = game_files.FindAll(Type, null, Instance).FirstOrDefault().Data<WallResource>();

            Random rand = new Random();

            string hash_salt = $"{CloneEngine.GetTimestamp(DateTime.Now)}{rand.Next()}";

            var value = item.Copy();

            // The pack icon is hidden only for new content tied to a pack (PackID not 0), never on
            // a replace.
            if (!isReplace && value.Common.PackID != 0)
                value.Common.PackFlags.HidePackIcon = true;

            // Change names/descriptions to external STBL

            string name = global_stbl[value.Common.NameHash];
            // Both strings are looked up with the old hashes before those hashes are replaced just
            // below.
            string desc = global_stbl[value.Common.DescriptionHash];

            ulong str_inst = CloneEngine.GetLocalStringTableInstance(FNV.Hash64($"STBL{hash_salt}"));

            StringTable str = new StringTable(new ResourceKey(StringTable.Type, 0x80000000u, str_inst));
            value.Common.NameHash = FNV.Hash32($"{value.Common.NameHash}{hash_salt}");
            value.Common.DescriptionHash = FNV.Hash32($"{value.Common.DescriptionHash}{hash_salt}");
            value.Common.ThumbnailHash = 0;
            str[value.Common.NameHash] = name;
            str[value.Common.DescriptionHash] = desc;

            package.Add(str, DBPFCompressionType.ZLIB);
            // Called with the instance alone, after the table has already been added to the
            // package.
            CloneEngine.FixLanguageSTBL(package, str_inst);

            // Keys the wall and its thumbnails, and feeds the name of each wall material.
            ulong opt_instance = FNV.Hash64($"WALL{Instance.ToString()}{hash_salt}");

            if (isStandalone)
                value.PrototypeId = (ulong)FNV.Hash32($"{hash_salt}{Instance}");

            // Each WallMaterials entry is edited in place: its material is replaced by the copy
            // before the copy's textures and key are rewritten, so the entry ends up pointing at
            // the re-keyed copy.
            foreach(var wmat in value.WallMaterials)
            {
                MaterialDefinition ptr;
                ptr = game_files.Find(wmat.Material.Key).Data<MaterialDefinition>().Copy();
                wmat.Material = ptr;
                // The wall height is part of the name, so materials for different heights of the
                // same wall get different names.
                ptr.MaterialName = BuyBuildPrototypeBase.GetMaterialNameHash(opt_instance, value.PrototypeId, wmat.WallHeight);

                // Copy textures
                foreach (var texptr in ptr.Material.Items.Where(x => x.Texture != null))
                {
                    var img = game_files.Find(texptr.Texture.Key).Data<DSTImageResource>().Copy();
                    var key = img.Key;

                    key.Group = 0x80000000u;
                    key.Instance = FNV.Hash64($"texture{key.Instance}{hash_salt}");
                    img.Key = key;

                    texptr.Texture = img;

                    package.Add(img, DBPFCompressionType.ZLIB);
                }

                var mat_key = ptr.Key;
                mat_key.Group = 0x80000000u;
                // The material's instance hashes its old instance, the text MATD and the salt, a
                // different pattern from the texture keys.
                mat_key.Instance = FNV.Hash64($"{ptr.Key.Instance}MATD{hash_salt}");
                ptr.Key = mat_key;

                package.Add(ptr, DBPFCompressionType.ZLIB);
            }

            // Missing thumbnails in groups 0 to 3 are skipped without logging.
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

            // Corner textures get their own salted instances, with a per-slot label mixed into
            // each hash, so they differ from the material textures even when the source instance
            // is the same.
            foreach (var cornerResource in value.WallCorners)
            {
                var texdiff = game_files.Find(cornerResource.TextureDiffuse.Key).Data<DSTImageResource>().Copy();
                texdiff.Key.Group = 0x80000000u;
                texdiff.Key.Instance = FNV.Hash64($"{cornerResource.TextureDiffuse.Key.Instance}_CORNER_DIFFUSE_{hash_salt}");
                cornerResource.TextureDiffuse = texdiff;
                package.Add(texdiff, DBPFCompressionType.ZLIB);

                if (cornerResource.Flags.BumpSpec) // Some are just diffuse
                {
                    var texnorm = game_files.Find(cornerResource.TextureNormal.Key).Data<DSTImageResource>().Copy();
                    texnorm.Key.Group = 0x80000000u;
                    texnorm.Key.Instance = FNV.Hash64($"{cornerResource.TextureNormal.Key.Instance}_CORNER_SPECULAR_{hash_salt}");
                    cornerResource.TextureNormal = texnorm;
                    package.Add(texnorm, DBPFCompressionType.ZLIB);

                    var texspec = game_files.Find(cornerResource.TextureSpecular.Key).Data<DSTImageResource>().Copy();
                    texspec.Key.Group = 0x80000000u;
                    texspec.Key.Instance = FNV.Hash64($"{cornerResource.TextureSpecular.Key.Instance}_CORNER_NORMAL_{hash_salt}");
                    cornerResource.TextureSpecular = texspec;
                    package.Add(texspec, DBPFCompressionType.ZLIB);
                }
            }

            // Rewritten last, after all materials and corners are patched, to the same instance as
            // the thumbnails.
            var res_key = value.Key;
            res_key.Group = 0x80000000u;
            res_key.Instance = opt_instance;
            value.Key = res_key;


            package.Add(value, DBPFCompressionType.ZLIB);

            return package;
        }
    }
}
