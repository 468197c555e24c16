/*
 * Builds a new package holding a renamed copy of one floor catalog entry, together with copies of
 * its strings, materials, textures and thumbnails. Clone reads the entry through the game resource
 * provider and works on a copy. It moves the name and description into a fresh local string table,
 * clones each material definition and its textures under new keys, then copies thumbnails and adds
 * the floor resource last. Every new key mixes in a timestamp plus a random number. The static
 * constructor fills the shader field list that texture copying skips.
 */
using System;
using System.Diagnostics;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Core;

namespace SolneNia.ViewModels.BuildBuy
{
    public class FloorPrototype : BuyBuildPrototypeBase
    {
        /// <summary>
        /// Passing FloorResource.Type makes the base class look up floor catalog resources by this
        /// type.
        /// </summary>
        public FloorPrototype(IResourceProvider gameFiles, FloorContentMetadata meta, StringTable stbl)
            : base(gameFiles, meta, stbl, FloorResource.Type)
        {
        }

        public override DBPFPackage Clone(StringTable global_stbl, bool isReplace = false, bool isStandalone = true)
        {
            var package = new DBPFPackage(null, true);

            // build unique timestamp
            string timestamp = CloneEngine.GetTimestamp(DateTime.Now) + new Random().Next();

            // get catalog resource
            var catalogRes = game_files.FindAll(Type, null, Instance).FirstOrDefault().Data<FloorResource>();
            var replaceRes = catalogRes.Copy();
            // get stbl strings
            string name = global_stbl[replaceRes.Common.NameHash];
            string descp = global_stbl[replaceRes.Common.DescriptionHash];

            // local string table
            var lStblInst = CloneEngine.GetLocalStringTableInstance(FNV.Hash64("STBL" + timestamp));
            // The table's instance comes from the same timestamp, so each clone gets its own
            // string table.
            var local_stbl = new StringTable(new ResourceKey(StringTable.Type, 0x80000000, lStblInst));

            // set new instance hashes
            replaceRes.Common.NameHash = FNV.Hash32(replaceRes.Common.NameHash + timestamp);
            replaceRes.Common.DescriptionHash = FNV.Hash32(replaceRes.Common.DescriptionHash + timestamp);
            replaceRes.Common.ThumbnailHash = 0x0;

            // add strings
            local_stbl[replaceRes.Common.NameHash] = name;
            local_stbl[replaceRes.Common.DescriptionHash] = descp;

            // add strings to package
            package.Add(local_stbl, DBPFCompressionType.ZLIB);

            // hide pack icon if the clone is not a replacement
            if (!isReplace && replaceRes.Common.PackID != 0)
                replaceRes.Common.PackFlags.HidePackIcon = true;


            // new instance for the floor resource and its thumbnails
            ulong newInstance = FNV.Hash64("FLOOR_" + Instance + timestamp);

            // A non-standalone clone keeps the original PrototypeId.
            if (isStandalone)
                replaceRes.PrototypeId = FNV.Hash32(timestamp + Instance);


            // remove material references temporarily
            var mats = replaceRes.Materials.ToArray();
            // The list is emptied so the loop can add back the cloned definitions in their
            // original order.
            replaceRes.Materials.Clear();

            DSTImageResource image;
            // make clones of material definitions
            foreach (var mat in mats)
            {
                var matd = game_files.Find(mat.Key).Data<MaterialDefinition>().Copy();
                // Each material in this loop gets the same name hash, built from the new floor
                // instance and the prototype id.
                matd.MaterialName = GetMaterialNameHash(newInstance, replaceRes.PrototypeId, 0);

                // Textures on omitted fields keep their original references and are not added to
                // the package.
                foreach (var shader in matd.Material.Items.Where(x => x.Texture != null && !OmittedShaderFields.Contains(x.Field)))
                {
                    // add texture data
                    image = game_files.Find(shader.Texture.Key).Data<DSTImageResource>().Copy();
                    image.Key.Group = 0x80000000;
                    // The texture keeps its type but gets a new group and an instance tied to the
                    // old instance and the timestamp.
                    image.Key.Instance = FNV.Hash64("texture" + image.Key.Instance + timestamp);
                    shader.Texture = image;
                    package.Add(image, DBPFCompressionType.ZLIB);
                }

                // update material data
                matd.Key.Group = 0x80000000;
                matd.Key.Instance = FNV.Hash64(matd.Key.Instance + "MATD" + timestamp);

                // add new material to package
                package.Add(matd, DBPFCompressionType.ZLIB);

                // add material back
                replaceRes.Materials.Add(matd);
            }

            // add thumbnail images
            #region expansion 1 resources
            for (uint i = 0; i < 4; i++)
            {
                // Thumbnails are looked up with groups 0 to 3 under the original floor instance.
                var s_image = game_files.Find(BuyBuildThumbnailResource.Type, i, Instance);
                if (s_image != null)
                {
                    var thumb = s_image.Data<BuyBuildThumbnailResource>().Copy();
                    // The group stays i, so only the instance changes to match the cloned floor.
                    thumb.Key.Instance = newInstance;
                    package.Add(thumb, DBPFCompressionType.ZLIB);
                }
                else
                {
                    // A missing thumbnail is only logged, and the clone continues without it.
                    Debug.WriteLine("Missing thumb?");
                }
            }
            #endregion

            replaceRes.Key.Group = 0x80000000;
            // The floor resource shares newInstance with its thumbnails.
            replaceRes.Key.Instance = newInstance;
            package.Add(replaceRes, DBPFCompressionType.ZLIB);

            return package;
        }

        static FloorPrototype()
        {
            // These fields are read by the texture filter in Clone.
            OmittedShaderFields = new ShaderField[]
            {
                (ShaderField)433562560u,
                (ShaderField)2127581277u,
                (ShaderField)333444021u,
                (ShaderField)2042907803u,
                (ShaderField)2298377204u
            };
        }

    }
}
