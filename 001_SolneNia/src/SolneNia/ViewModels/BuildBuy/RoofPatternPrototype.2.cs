/*
 * Builds a standalone package holding a renamed copy of one roof pattern: the pattern resource
 * found under this prototype's type and instance, its material definition, a new local string
 * table and up to four thumbnails. One salt, made from the current time and a random number, feeds
 * every new hash, so two clones of the same pattern normally get different string keys and
 * instances. Clone first reads the display strings from the global table and moves them under
 * salted hashes in the local table. It then hands the material and the pattern to CloneEngine and
 * adds the thumbnails under the pattern's new instance.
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
using System.Diagnostics;
using System.Linq;

namespace SolneNia.ViewModels.BuildBuy
{
    public class RoofPatternPrototype : BuyBuildPrototypeBase
    {
        /// <summary>
        /// Shader fields passed to CloneMaterial as its omission list when the pattern's material
        /// is copied.
        /// </summary>
        private static readonly ShaderField[] OmittedShaderFields = new ShaderField[]
        {
            (ShaderField)0x19D7A3C0u,
            (ShaderField)0x7ED0505Du,
            (ShaderField)0x6CC0FD85u,
            (ShaderField)0xCEBA7E8Au,
            (ShaderField)0x6E56548Au,
            (ShaderField)0x6CC0FD85u,
            (ShaderField)0x48372E62u,
            (ShaderField)0x79C44C9Bu,
            (ShaderField)0xC094259Fu
        };

        public RoofPatternPrototype(Data.IResourceProvider gameFiles, Data.FileDb.Models.RoofPatternContentMetadata meta, StringTable stbl) :
            base(gameFiles, meta, stbl, RoofPatternResource.Type)
        {

        }

        public override DBPFPackage Clone(StringTable global_stbl, bool isReplace = false, bool isStandalone = true)
        {
            var package = new DBPFPackage(null, true);

            // Timestamp followed by a random int, so the salt normally differs between calls;
            // every hash below uses this same salt, which keeps the keys consistent within one
            // package.
            string hash_salt = $"{CloneEngine.GetTimestamp(DateTime.Now)}{new Random().Next()}";

            var item = game_files.FindAll(Type, null, Instance).FirstOrDefault().Data<RoofPatternResource>();
            var value = item.Copy();

            // Only when cloning as new content rather than replacing, and only for content tied to
            // a pack (PackID not 0), is the pack icon hidden.
            if (!isReplace && value.Common.PackID != 0)
                value.Common.PackFlags.HidePackIcon = true;

            // Change names/descriptions to external STBL

            string name = global_stbl[value.Common.NameHash];
            // Both strings are looked up with the original hashes, so this must happen before the
            // hashes are rewritten below, or the lookup would use the salted values.
            string desc = global_stbl[value.Common.DescriptionHash];

            ulong str_inst = CloneEngine.GetLocalStringTableInstance(FNV.Hash64($"STBL{hash_salt}"));

            StringTable str = new StringTable(new ResourceKey(StringTable.Type, 0x80000000u, str_inst));
            // The new hash is Hash32 of the old hash's text plus the salt, e.g. NameHash 4660 with
            // salt S hashes the string "4660S".
            value.Common.NameHash = FNV.Hash32($"{value.Common.NameHash}{hash_salt}");
            value.Common.DescriptionHash = FNV.Hash32($"{value.Common.DescriptionHash}{hash_salt}");
            value.Common.ThumbnailHash = 0;
            str[value.Common.NameHash] = name;
            str[value.Common.DescriptionHash] = desc;

            // Passed to CloneResource for the pattern and also written onto every thumbnail's key,
            // so they share one instance.
            ulong opt_instance = FNV.Hash64($"ROOF_PATTERN_{Instance}{hash_salt}");

            if (isStandalone)
                value.PrototypeId = FNV.Hash64($"{hash_salt}{Instance}");


            // Clone the material and other values
            var matd = game_files.Find(value.Material.Key).Data<MaterialDefinition>().Copy();

            CloneEngine.CloneMaterial(game_files, package, hash_salt, matd, !isReplace, true, OmittedShaderFields);

            // CloneMaterial rewrites the material first, then CloneResource adds it, and the
            // pattern is pointed at the key that call returns; !isReplace is passed as the
            // renumber flag throughout.
            value.Material.Key = CloneEngine.CloneResource(matd, hash_salt, !isReplace, package).Key;


            CloneEngine.CloneResource(value, hash_salt, !isReplace, package, false, false, opt_instance);

            package.Add(str, DBPFCompressionType.ZLIB);
            CloneEngine.FixLanguageSTBL(package, str.Key.Instance, str);

            // Thumbnail groups 0 to 3 are probed under the source instance; found ones are copied
            // to opt_instance, missing ones are only logged.
            for (uint i = 0; i < 4; i++)
            {
                var thumb = game_files.Find(BuyBuildThumbnailResource.Type, i, Instance);
                if (thumb != null)
                {
                    var img = thumb.Data<BuyBuildThumbnailResource>().Copy();
                    img.Key.Instance = opt_instance;
                    package.Add(img, DBPFCompressionType.ZLIB);
                }
                else
                {
                    Debug.WriteLine("Missing thumb?");
                }
            }

            return package;
        }
    }
}
