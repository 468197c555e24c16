/*
 * Clones a foundation build item into a new package. Every key it rewrites is hashed with a salt
 * that is made once per call. Clone finds the foundation resource in the game files and copies it.
 * It then moves its name and description into a new local string table and clones the item's
 * models, lights, footprint, trim, thumbnails and cutout table and images into the result.
 * CloneModel walks each model's LODs and clones their materials and mesh resources. The order
 * matters: the trim step reads back the model already written to the result, and the cutout
 * entries gathered while cloning models are only written at the end.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Lookup;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Raster;
using SolneNia.Data.IO.Skin;
using SolneNia.Data.IO.Specular;
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace SolneNia.ViewModels.BuildBuy
{
    /// <summary>
    /// Prototype for foundation resources; the shared prototype base class supplies the rest of its
    /// behaviour.
    /// </summary>
    class FoundationPrototype : BuyBuildPrototypeBase
    {
        /// <summary>
        /// Runs once, before the type is first used, and fills the OmittedShaderFields list for
        /// this prototype.
        /// </summary>
        static FoundationPrototype()
        {
            OmittedShaderFields = new ShaderField[]
            {
                ShaderField.NRaas_PolygonOffset,
                ShaderField.PS3_Bounding_Radius,
                ShaderField.PS3_Base_End_Heights,
                ShaderField.PS3_End_Shaping_Values,
                ShaderField.Midpoint_Values_Julia,
                ShaderField.PS3_Deck_Width_Heights
            };
        }

        /// <summary>
        /// Masks the instance to its low 28 bits and shifts it left by 4, so the result fits in 32
        /// bits, then ORs in the group. For example, instance 0x12345678 and group 3 give
        /// 0x23456780 | 3 = 0x23456783.
        /// </summary>
        public override uint DetermineGroupNumber(uint group, ulong instance)
        {
            return (UInt32)((instance & 0xFFFFFFF) << 4) | group;
        }

        /// <summary>
        /// Passes FoundationResource.Type so the base class works with foundation resources.
        /// </summary>
        public FoundationPrototype(IResourceProvider gameFiles, Data.FileDb.Models.FoundationContentMetadata meta, StringTable stbl)
            : base(gameFiles, meta, stbl, FoundationResource.Type)
        {
        }

        public override DBPFPackage Clone(StringTable global_stbl, bool isReplace = false, bool isStandalone = true)
        {
            // res_list wraps the output package, so later steps can find resources that were
            // already cloned into it.
            var result = new DBPFPackage(null, true);
            var res_list = new PackageResourceProvider(result);

            // The salt joins a timestamp and a random number, so that two clones of the same item
            // get different hashed keys.
            var salt = CloneEngine.GetTimestamp(DateTime.Now) + new Random().Next();

            // Takes the first foundation resource that matches this type and instance.
            var foundation = game_files.FindAll(
               Type,
               null, Instance)
               .FirstOrDefault()
               .Data<FoundationResource>();

            var proto = foundation.Copy();
            // A new item cloned from a pack item hides the pack icon; a replacement keeps the
            // flags as they are.
            if (!isReplace && proto.Common.PackID != 0) proto.Common.PackFlags.HidePackIcon = true;

            // The strings are read under the original hashes, because those hashes are replaced
            // below.
            var name_string = global_stbl[proto.Common.NameHash];
            var desc_string = global_stbl[proto.Common.DescriptionHash];

            ulong local_stbl_inst = CloneEngine.GetLocalStringTableInstance(FNV.Hash64("STBL" + salt));

            var local_stbl = new StringTable(
                new ResourceKey(StringTable.Type, 0x80000000, local_stbl_inst));
            // The new keys hash the old key with the salt appended. The original text is stored
            // under them in the local table, and the thumbnail hash is cleared.
            proto.Common.NameHash = FNV.Hash32(proto.Common.NameHash + salt);
            proto.Common.DescriptionHash = FNV.Hash32(proto.Common.DescriptionHash + salt);
            proto.Common.ThumbnailHash = 0;
            local_stbl[proto.Common.NameHash] = name_string;
            local_stbl[proto.Common.DescriptionHash] = desc_string;

            result.Add(local_stbl);
            // The local table is added to the package first, then passed with its instance to
            // FixLanguageSTBL.
            CloneEngine.FixLanguageSTBL(result, local_stbl.Key.Instance, local_stbl, true);

            ulong internal_identifier = FNV.Hash64("FOUNDATION_" + Instance + salt);

            // Only a standalone clone gets a new prototype id; otherwise the copied id is kept.
            if (isStandalone) proto.PrototypeId = FNV.Hash64(salt + Instance);

            CloneObjectOptions opts = new CloneObjectOptions(true, true, true, true, true,
                false, true, true, true, true,
                false, false, false, true, true, true, true, true);

            bool is_swatchable = false;

            // This variant id replaces the foundation's MaterialVariant on the cloned materials,
            // and is set on the prototype once they are done.
            uint newVariant = FNV.Hash32(salt + "_VARIANT");

            // Gathers cutout entries for the cloned models; it is written to the package only if
            // it ends up with entries.
            CutoutInfoTableResource tbl = new CutoutInfoTableResource();

            IResourceHandle model_handle = null;

            // Every cutout table in the game files is loaded once and searched for both model
            // slots.
            var mtblFiles = game_files
                .FindAllByType(CutoutInfoTableResource.Type)
                .Select(x => x.Data<CutoutInfoTableResource>())
                .Where(x => x != null)
                .ToArray();

            // A key whose Type is 0 means the slot is empty, so that slot is skipped.
            if (proto.ModelResource2.Type != 0)
            {
                model_handle = game_files.Find(proto.ModelResource2);
                if (model_handle != null)
                {
                    var model = model_handle.Data<Model>()?.Copy();

                    // Materials and LODs are cloned before the model itself. The prototype reads
                    // model.Key only after the clone call, so it points at whatever key the cloned
                    // model ends up with.
                    CloneModel(opts, game_files, ref is_swatchable, model, result, salt, foundation.MaterialVariant, newVariant);

                    CloneEngine.CloneResource(model, salt, true, result, false);
                    proto.ModelResource2 = new ResourceKey(model.Key);

                    if (opts.CloneMtbl)
                    {
                        // Copies the first entry whose ModelId is the original model's instance,
                        // then points its ModelId at the cloned model's instance.
                        var entry = mtblFiles
                            .Where(x => x.Entries.Any(y => y.ModelId == model_handle.Instance))
                            .Select(x => x.Entries.FirstOrDefault(y => y.ModelId == model_handle.Instance))
                            .FirstOrDefault()
                            ?.Copy();

                        if (entry != null)
                        {
                            entry.ModelId = model.Key.Instance;
                            tbl.Entries.Add(entry);
                        }
                    }
                }
            }

            if (proto.ModelResource.Type != 0)
            {
                model_handle = game_files.Find(proto.ModelResource);
                if (model_handle != null)
                {
                    var model = model_handle.Data<Model>()?.Copy();

                    CloneModel(opts, game_files, ref is_swatchable, model, result, salt, foundation.MaterialVariant, newVariant);

                    CloneEngine.CloneResource(model, salt, true, result, false);
                    proto.ModelResource = new ResourceKey(model.Key);
                }

                // Lights and footprint are found by the original model's instance, in any group.
                // If the model could not be found, both are skipped.
                if (opts.CloneLite && model_handle != null)
                {
                    var lights = game_files.FindAll(
                        Data.IO.BuyBuild.Lights.LightResource.Type,
                        null, model_handle.Instance).FirstOrDefault();

                    if (lights != null)
                        CloneEngine.CloneResource(
                            lights.Data<BasicResource>().Copy(),
                            salt, opts.Renumber, result, true);
                }

                if (opts.CloneFootprint && model_handle != null)
                {
                    var footprint = game_files.FindAll(
                        FootprintResource.Type,
                        null, model_handle.Instance).FirstOrDefault();

                    if (footprint != null)
                        CloneEngine.CloneResource(
                            footprint.Data<BasicResource>().Copy(),
                            salt, opts.Renumber, result, true);
                }

                if (opts.CloneMtbl && model_handle != null)
                {
                    var entry = mtblFiles
                        .Where(x => x.Entries.Any(y => y.ModelId == model_handle.Instance))
                        .Select(x => x.Entries.FirstOrDefault(y => y.ModelId == model_handle.Instance))
                        .FirstOrDefault()
                        ?.Copy();

                    if (entry != null)
                    {
                        entry.ModelId = proto.ModelResource.Instance;
                        tbl.Entries.Add(entry);
                    }
                }
            }

            // The trim's material set is cloned for its variants, then the set itself, then the
            // trim, which is repointed at the cloned set's key.
            if (proto.TrimResource.Type != 0)
            {
                model_handle = game_files.Find(proto.TrimResource);
                if (model_handle != null)
                {
                    var model = model_handle.Data<TrimResource>().Copy();

                    var material_handle = game_files.Find(model.MaterialSet);
                    if (material_handle != null)
                    {
                        var material = material_handle.Data<Data.IO.Material.MaterialSet>()
                            ?.Copy();

                        // Only distinct non-zero variant ids are passed on. For example, entries
                        // with variants 0, 5, 5 and 9 give {5, 9}.
                        IEnumerable<uint> variants = material.Entries
                            .Select(x => x.VariantId)
                            .Where(x => x != 0)
                            .Distinct();

                        CloneEngine.CloneMaterialSet(
                            game_files, result, salt, material, true, foundation.MaterialVariant,
                            newVariant, false, variants, true);

                        CloneEngine.CloneResource(material, salt, true, result, true);

                        model.MaterialSet = material.Key;
                    }

                    CloneEngine.CloneResource(model, salt, true, result, true);
                    proto.TrimResource = new ResourceKey(model.Key);
                }

                // Looks up the model already cloned into the result, not the game copy. Each of
                // its meshes that uses a material set is cloned once more, with the new trim
                // instance passed in.
                if (proto.ModelResource.Type != 0)
                {
                    var model = res_list.Find(proto.ModelResource)?.Data<Model>();
                    if (model != null)
                    {
                        foreach (var lod in model.Lods
                            .Where(x => x.Model.Resource is ModelLOD)
                            .Select(x => x.Model.Resource as ModelLOD))
                        {
                            foreach (var mesh in lod.Meshes)
                            {
                                if (mesh.Material?.Resource is MaterialSet)
                                {
                                    var material_set = (MaterialSet)mesh.Material.Resource.Copy();
                                    CloneEngine.CloneResource(material_set, salt, true, result, true,
                                        false, proto.TrimResource.Instance);
                                }
                            }
                        }
                    }
                }
            }

            // Set only after every material clone above has been given newVariant.
            proto.MaterialVariant = newVariant;

            // Renumbering is turned off for a replacement, so it keeps the original key;
            // internal_identifier goes with the prototype.
            CloneEngine.CloneResource(
                proto, salt, !isReplace,
                result, false, false, internal_identifier);

            // There are four thumbnail slots. Slot i sits at group Instance*16 + i; instance 0x10
            // gives groups 0x100 to 0x103. Copies are moved to the same layout under the new
            // prototype instance. A missing slot is only logged.
            for (uint i = 0; i < 4; i++)
            {
                var thumb = game_files.Find(
                    BuyBuildThumbnailResource.Type,
                    (uint)((Instance * 16) + i),
                    Instance);

                if (thumb != null)
                {
                    var thumb_image = thumb.Data<BuyBuildThumbnailResource>().Copy();
                    thumb_image.Key.Group = (uint)((proto.Key.Instance * 16) + i);
                    thumb_image.Key.Instance = proto.Key.Instance;

                    result.Add(thumb_image);
                }
                else Debug.WriteLine("Missing thumb?");
            }

            // The cutout table is cloned only when at least one model contributed an entry.
            if (opts.CloneMtbl &&
                tbl.Entries.Any())
            {
                CloneEngine.CloneResource(
                    tbl, salt, opts.Renumber,
                    result, false, false);

                foreach (var entry in tbl.Entries)
                {
                    if (entry.BaseFileNameHash > 0 && opts.CloneCutouts)
                    {
                        // There are 10 × 10 = 100 candidate images per entry, with suffix
                        // "_i_j_f"; i=2 and j=7 give "_2_7_f". Any that exist are copied under the
                        // new ModelId hashed with the same suffix.
                        int facingCount = 10;
                        int pivotalPointCount = 10;

                        for (int i = 0; i < facingCount; i++)
                        {
                            for (int j = 0; j < pivotalPointCount; j++)
                            {
                                string suffix = string.Format("_{0}_{1}_f", i, j);

                                ulong FNV = entry.BaseFileNameHash.Hash64(suffix);

                                var image = game_files.Find(DSTImageResource.Type, FNV);
                                if (image != null)
                                {
                                    var img_data = image.Data<BasicResource>().Copy();
                                    img_data.Key.Instance = entry.ModelId.Hash64(suffix);
                                    result.Add(img_data);
                                }
                            }
                        }

                        // The base name hash is set to ModelId, because the copied images above
                        // were named from ModelId.
                        entry.BaseFileNameHash = entry.ModelId;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Does nothing when model is null. For each LOD it clones every mesh material and flags
        /// material sets as swatchable. When CloneModel is set, it also clones the mesh's linked
        /// resources and the LOD itself.
        /// </summary>
        public static void CloneModel(CloneObjectOptions opts, IResourceProvider game, ref bool swatchable, Model model, DBPFPackage result, string hash_salt, uint original_variant, uint new_variant)
        {
            if (model == null) return;

            foreach (var lod in model.Lods)
            {
                // Uses the LOD if it is already loaded; otherwise it is looked up by key in the
                // game files and copied.
                var lod_res = lod.Model.Resource as ModelLOD ??
                    game.Find(lod.Model.Resource.Key).Data<ModelLOD>()
                    .Copy();

                foreach (var mesh in lod_res.Meshes)
                {
                    var res = mesh.Material.Resource;
                    if (res is MaterialDefinition)
                    {
                        CloneEngine.CloneMaterial(
                            game, result, hash_salt,
                            res as MaterialDefinition, opts.Renumber, opts.CloneTextures);
                    }
                    else if (res is MaterialSet)
                    {
                        // A material set is cloned only for the original variant and is remapped
                        // to new_variant.
                        swatchable = true;
                        CloneEngine.CloneMaterialSet(
                                                    game, result, hash_salt,
                                                    res as MaterialSet, opts.Renumber,
                                                    original_variant, new_variant, opts.CloneAll,
                                                    new[] { original_variant }, opts.CloneTextures);

                    }

                    // With CloneModel off, materials are still cloned, but mesh resources and the
                    // LOD are left alone.
                    if (!opts.CloneModel) continue;

                    CloneEngine.CloneLinkedResource(mesh.Material, hash_salt, opts.Renumber, result, true);
                    if (opts.Externalize)
                    {
                        // When externalizing, the buffers take the LOD's group before they are
                        // cloned.
                        mesh.IndexBuffer.Resource.Key.Group = lod_res.Key.Group;
                        mesh.VertexBuffer.Resource.Key.Group = lod_res.Key.Group;
                    }
                    CloneEngine.CloneLinkedResource(mesh.VertexBuffer, hash_salt, opts.Renumber, result, true, opts.Externalize);
                    CloneEngine.CloneLinkedResource(mesh.IndexBuffer, hash_salt, opts.Renumber, result, true, opts.Externalize);
                    CloneEngine.CloneLinkedResource(mesh.VertexFormat, hash_salt, opts.Renumber, result, true);
                    CloneEngine.CloneLinkedResource(mesh.SkinController, hash_salt, opts.Renumber, result, true);
                    CloneEngine.CloneLinkedResource(mesh.ScaleOffsets, hash_salt, opts.Renumber, result, true);
                }

                if (!opts.CloneModel) continue;

                // The link is repointed at lod_res before it is cloned, so any mesh changes made
                // above go with it.
                lod.Model.Resource = lod_res;
                CloneEngine.CloneLinkedResource(lod.Model, hash_salt, opts.Renumber, result, true);
            }
        }
    }
}
