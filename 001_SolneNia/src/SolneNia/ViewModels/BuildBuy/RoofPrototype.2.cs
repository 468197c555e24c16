/*
 * Builds a package holding a renamed copy of a roof together with the pieces it references: up to
 * two trims with their models and trim keys, the roof pattern with its material, a local string
 * table and up to four thumbnails. Clone creates one salt from the time and a random number and
 * threads it through CloneTrim, ClonePattern and the CloneEngine calls, so all new hashes in the
 * package derive from it. The helpers read from and patch the roof passed in, so Clone sets fields
 * such as PrototypeId before calling them. The roof itself is added last, under a salted instance.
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
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using static SolneNia.Core.CloneEngine;

namespace SolneNia.ViewModels.BuildBuy
{
    public class RoofPrototype : BuyBuildPrototypeBase
    {
        private static readonly ShaderField[] OmittedShaderFields = new ShaderField[]
        {
            (ShaderField)0x19D7A3C0u,
            (ShaderField)0x7ED0505Du
        };

        public RoofPrototype(Data.IResourceProvider gameFiles, Data.FileDb.Models.RoofContentMetadata meta, StringTable stbl) : base(gameFiles, meta, stbl, RoofResource.Type)
        {
        }

        // Pattern
        public void ClonePattern(DBPFPackage package, RoofResource roof, IResourceKey pattern_key, string hash_salt, bool renumber)
        {
            var item = game_files.Find(pattern_key).Data<RoofPatternResource>().Copy();

            item.Common.ThumbnailHash = 0;
            // The pattern is tied to its roof by taking the roof's PrototypeId, so that id must
            // already be final when this is called; the thumbnail hash above is cleared.
            item.PrototypeId = roof.PrototypeId;

            var matd = game_files.Find(item.Material.Key).Data<MaterialDefinition>().Copy();
            CloneEngine.CloneMaterial(game_files, package, hash_salt, matd, renumber, true);

            item.Material.Key = CloneEngine.CloneResource(matd, hash_salt, renumber, package).Key;


            CloneEngine.CloneResource(item, hash_salt, renumber, package);
            // Read after CloneResource so the roof points at the key the pattern holds once it has
            // been cloned.
            roof.PatternKey = item.Key;
        }


        /// <summary>
        /// Copies one trim and its model into the package and returns the copy, or null when
        /// trim_key is not found, in which case the caller keeps its original key. The model is
        /// cloned first so the trim can take the model's new key before the trim itself is cloned;
        /// renumber is forwarded to every CloneEngine call.
        /// </summary>
        public RoofTrimResource CloneTrim(DBPFPackage package, RoofResource roof, IResourceKey trim_key, string hash_salt, bool renumber)
        {
            var trim = game_files.Find(trim_key);

            if (trim == null)
                return null;

            // Ignore trims that don't exist
            var item = trim.Data<RoofTrimResource>().Copy();

            // Copy the model
            var model = game_files.Find(item.ModelKey).Data<Model>().Copy();

            bool isSkin = false;

            CloneEngine.CloneModel(game_files, ref isSkin, model, package, hash_salt, "", "", new List<uint>(), renumber, true, true);


            // Patch the trim model key
            CloneEngine.CloneResource(model, hash_salt, renumber, package);
            item.ModelKey = model.Key;

            // Patch the key referenced by the roof for the trim
            CloneEngine.CloneResource(item, hash_salt, renumber, package);

            // Copy the parent key for trims
            item.TrimKey = CloneResourceKey(item.TrimKey, game_files, hash_salt, renumber, package);

            return item;
        }


        public override DBPFPackage Clone(StringTable global_stbl, bool isReplace = false, bool isStandalone = true)
        {
            var package = new DBPFPackage(null, true);

            string hash_salt = $"{CloneEngine.GetTimestamp(DateTime.Now)}{new Random().Next()}";

            var item = game_files.FindAll(Type, null, Instance).FirstOrDefault().Data<RoofResource>();
            var value = item.Copy();

            // Change names/descriptions to external STBL

            string name = global_stbl[value.Common.NameHash];
            string desc = global_stbl[value.Common.DescriptionHash];

            ulong str_inst = CloneEngine.GetLocalStringTableInstance(FNV.Hash64($"STBL{hash_salt}"));

            StringTable str = new StringTable(new ResourceKey(StringTable.Type, 0x80000000u, str_inst));
            // The lookups above used the old hashes; the new ones are Hash32 of the old value's
            // text plus the salt, and the strings are stored under those.
            value.Common.NameHash = FNV.Hash32($"{value.Common.NameHash}{hash_salt}");
            value.Common.DescriptionHash = FNV.Hash32($"{value.Common.DescriptionHash}{hash_salt}");
            str[value.Common.NameHash] = name;
            str[value.Common.DescriptionHash] = desc;

            package.Add(str, DBPFCompressionType.ZLIB);

            // Used only for the thumbnails and the roof's own key; it is not passed to the trim or
            // pattern helpers.
            ulong opt_instance = FNV.Hash64($"ROOF_{Instance}{hash_salt}");

            // A 32-bit hash widened to ulong, so the upper 32 bits are zero; it is set before
            // ClonePattern, which copies it onto the pattern.
            if (isStandalone)
                value.PrototypeId = (ulong)FNV.Hash32($"{hash_salt}{Instance}");


            // Do COM first for references
            RoofTrimResource com = CloneTrim(package, value, value.TrimKey1, hash_salt, !isReplace);

            // A null result means the trim key did not resolve, and TrimKey1 then keeps its source
            // value; the same holds for TrimKey2 below.
            if (com != null)
            {
                value.TrimKey1 = com.Key;
            }

            RoofTrimResource trimm = CloneTrim(package, value, value.TrimKey2, hash_salt, !isReplace);

            if (trimm != null)
            {
                value.TrimKey2 = trimm.Key;
            }


            ClonePattern(package, value, value.PatternKey, hash_salt, !isReplace);

            // Thumbnail groups 0 to 3 under the source instance; missing ones are logged and
            // skipped.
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


            // The roof is added last, after its trim and pattern keys are patched, with its
            // instance set to the one its thumbnails also use.
            var key = value.Key;
            key.Group = 0x80000000u;
            key.Instance = opt_instance;
            value.Key = key;

            package.Add(value, DBPFCompressionType.ZLIB);
            return package;
        }
    }
}
