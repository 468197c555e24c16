/*
 * Copies game resources into a package under new keys derived from a salt. RenumberResourceKey
 * computes the new key by hashing the old instance's decimal text together with the salt through
 * FNV. CloneResource and CloneResourceKey build on that key and add the copy to the package only
 * when the new key is not already there. CloneCatalogResource clones a catalog item: it gives the
 * item a new instance, optionally a new prototype id, a local string table for its name and
 * description, and its thumbnails. The CloneRenumberOption decides which of these steps run.
 */
using System;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using static SolneNia.Data.IO.Locale.StringTableManager;

namespace SolneNia.Core
{
    public static class CloneUtils
    {
        /// <summary>
        /// Produces 18 fixed-width digits from the year down to ten-thousandths of a second, so
        /// later times also sort later as text.
        /// </summary>
        public static string GetTimestamp(this DateTime value)
        {
            return value.ToString("yyyyMMddHHmmssffff");
        }

        /// <summary>
        /// Works on a copy, so originalKey itself is not changed, and with renumber false the copy
        /// comes back as is. When inst is given it replaces the hash, but only for a non-zero
        /// instance, so a zero instance stays zero.
        /// </summary>
        public static ResourceKey RenumberResourceKey(IResourceKey originalKey, string hashSalt, bool renumber, bool dontChangeHighBit, bool maskObject, ulong? inst)
        {
            var newKey = new ResourceKey(originalKey);
            if (renumber)
            {
                if (newKey.Instance != 0)
                {
                    newKey.Instance = inst ?? FNV.Hash64(newKey.Instance.ToString() + hashSalt);

                    if (maskObject)
                    {
                        // Keeps only the low 28 bits of the instance, e.g. 0x123456789 becomes
                        // 0x3456789.
                        newKey.Instance = (newKey.Instance & 0xFFFFFFF);
                    }
                }

                if (!dontChangeHighBit)
                {
                    ResourceKey.ChangeHighBit(newKey);
                }
                else
                {
                    // Clears the group's top bit if it is set, e.g. 0x80000001 becomes 0x00000001,
                    // instead of handing the key to ChangeHighBit.
                    if ((newKey.Group & 0x80000000) > 0)
                        newKey.Group = newKey.Group ^ 0x80000000;
                }
            }

            return newKey;
        }

        /// <summary>
        /// Renames the given resource in place by setting its own key, then stores that same object
        /// in the package. If the package already holds the new key, nothing is added, but the
        /// resource still carries the new key.
        /// </summary>
        public static ResourceKey CloneResource(PackedResource resource, string hashSalt, bool renumber, IDBPFPackage package, bool dontChangeHighBit = false, bool maskObject = false, ulong? inst = null)
        {
            var newKey = RenumberResourceKey(resource.Key, hashSalt, renumber, dontChangeHighBit, maskObject, inst);

            resource.Key.Set(newKey);

            if (package != null && package.FindKey(newKey) == null)
            {
                package.Add(resource, DBPFCompressionType.Zlib);
            }

            return newKey;
        }

        public static ResourceKey CloneResourceKey(IResourceKey originalKey, IResourceProvider game, string hashSalt, bool renumber, IDBPFPackage package, bool dontChangeHighBit = false, bool maskObject = false, ulong? inst = null)
        {
            var newKey = RenumberResourceKey(originalKey, hashSalt, renumber, dontChangeHighBit, maskObject, inst);

            // With no package, or with the new key already present, only the computed key is
            // returned and nothing is copied.
            if (package != null && package.FindKey(newKey) == null)
            {
                var resource = game.Find(originalKey);
                if (resource != null)
                {
                    var original = resource.Data<BasicResource>();
                    // Copying keeps the game's resource untouched when its key is overwritten on
                    // the next line.
                    var cloned = original.Copy();
                    cloned.Key.Set(newKey);
                    package.Add(cloned, DBPFCompressionType.Zlib);
                }
                else
                {
                    package.FindKey(originalKey);
                    // When the game has no resource under the original key, the caller gets the
                    // original key back without renumbering.
                    return new ResourceKey(originalKey);
                }
            }

            return newKey;
        }

        /// <summary>
        /// ISwatchResource exposes the thumbnail instances read-only; the implementers that keep
        /// them give a public setter, which this sets.
        /// </summary>
        static void SetSwatchInstance(ISwatchResource item, string property, ulong value)
        {
            item.GetType().GetProperty(property)?.GetSetMethod()?.Invoke(item, new object[] { value });
        }

        public static ulong GetLocalStringTableInstance(ulong instance)
        {
            // Clears the top eight bits and keeps the low 56, e.g. 0xAB00_0000_0000_0001 becomes
            // 0x1.
            return instance & 72057594037927935;
        }

        public static T CloneCatalogResource<T>(IResourceProvider gameFiles, IStringTableCache globalStbl, IDBPFPackage result, ulong instance, string hashSalt, CloneRenumberOption renumberOption, bool includeVariantThumb = true, Settings settings = null) where T : ISwatchResource
        {
            // Typed wrapper around the overload below; the cast fails if the returned item is not
            // a T.
            return (T)CloneCatalogResource(typeof(T), gameFiles, globalStbl, result, instance, hashSalt, renumberOption, includeVariantThumb, settings);
        }

        public static ISwatchResource CloneCatalogResource(Type resourceType, IResourceProvider gameFiles, IStringTableCache globalStbl, IDBPFPackage result, ulong instance, string hashSalt, CloneRenumberOption renumberOption, bool includeVariantThumb = true, Settings settings = null)
        {
            if (settings == null)
            {
                settings = Settings.Default;
            }

            // The resource type id comes from a public static field named Type, searched through
            // base classes too, because the type is only known as a System.Type here.
            var typeField = resourceType.GetField("Type", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy);
            if (typeField == null)
            {
                throw new Exception($"Type {resourceType} does not have a TypeID field.");
            }
            var type = (uint)typeField.GetValue(null);

            var overrideInst = (renumberOption == CloneRenumberOption.Override);
            var standalone = (renumberOption == CloneRenumberOption.Standalone);

            // The item is copied so the edits below do not change the resource held by gameFiles.
            var newItem = ((ISwatchResource)gameFiles.Find(type, instance).Data(resourceType)).Copy();
            // The new instance depends only on the original instance and the salt, so the same
            // inputs always give the same instance. The top bit is forced on.
            var newInst = FNV.Hash64("SWATCH_" + instance.ToString() + hashSalt) | 0x8000_0000_0000_0000;

            if (standalone)
            {
                newItem.PrototypeId = FNV.Hash32(hashSalt + newItem.PrototypeId.ToString());
            }

            // In every mode except Override the item moves to group 0x80000000 and its new
            // instance, and its thumbnail instance is cleared.
            if (!overrideInst)
            {
                newItem.Key.Group = 0x80000000;
                if (newItem is ColumnResource)
                {
                    // Columns keep only the low 56 bits, which also drops the top bit forced on
                    // above.
                    newInst = newInst & 0xFFFFFFFFFFFFFF;
                }
                newItem.Key.Instance = newInst;
                SetSwatchInstance(newItem, nameof(ISwatchResource.ThumbnailInstance), 0);
            }

            // AddSwatch skips the string handling entirely. Override reads the text and builds a
            // table, but because the inner block is skipped, it never adds that table.
            if (newItem is ICatalogNameDescription nd && renumberOption != CloneRenumberOption.AddSwatch)
            {
                var name = globalStbl.GetValue(nd.NameKey);
                var desc = globalStbl.GetValue(nd.DescKey);
                // The table instance depends only on the salt, so every clone made with the same
                // salt targets the same string table key.
                var stblInst = GetLocalStringTableInstance(FNV.Hash64("STBL" + hashSalt));
                var stbl = new StringTable(new ResourceKey(StringTable.Type, 0x80000000, stblInst));

                if (renumberOption != CloneRenumberOption.Override)
                {
                    // The name and description keys are rehashed with the salt, so the clone's
                    // text lives under its own keys, filled with the values read above.
                    nd.NameKey = FNV.Hash32(nd.NameKey.ToString() + hashSalt);
                    nd.DescKey = FNV.Hash32(nd.DescKey.ToString() + hashSalt);
                    stbl[nd.NameKey] = name;
                    stbl[nd.DescKey] = desc;
                    result.Add(stbl, DBPFCompressionType.Zlib);
                    FixLanguageSTBL(result, stbl.Key.Instance, stbl, true);
                }
            }

            if (newItem is IPackID pi)
            {
                if (renumberOption != CloneRenumberOption.AddSwatch)
                {
                    // The cast to ushort means only the low 16 bits of PackID are tested against
                    // zero.
                    if (settings.HidePackIconForStandalones && standalone && (ushort)pi.PackID != 0)
                    {
                        pi.PackFlags.HidePackIcon = true;
                    }
                }
            }

            // Variant thumbnails are copied only in Override mode. Renumber is false there, so
            // each copy keeps its key and is added only if absent, and the last match found sets
            // the item's instance.
            if (includeVariantThumb && newItem.VariantThumbnailInstance > 0 && renumberOption == CloneRenumberOption.Override)
            {
                var variantThumbs = gameFiles.FindAllByInstance(newItem.VariantThumbnailInstance);
                foreach (var variantThumb in variantThumbs)
                {
                    var variantThumbResource = variantThumb.Data<BasicResource>();
                    if (variantThumbResource != null)
                    {
                        var clonedVariantThumb = CloneResource(variantThumbResource.Copy(), hashSalt, !overrideInst, result, true);
                        SetSwatchInstance(newItem, nameof(ISwatchResource.VariantThumbnailInstance), clonedVariantThumb.Instance);
                    }
                    else
                    {
                        SetSwatchInstance(newItem, nameof(ISwatchResource.VariantThumbnailInstance), 0);
                    }
                }
            }
            else if (renumberOption != CloneRenumberOption.Override)
            {
                // Every mode other than Override drops the variant thumbnail link.
                SetSwatchInstance(newItem, nameof(ISwatchResource.VariantThumbnailInstance), 0);
            }

            // Added only after all edits, so the stored item carries its final key and fields; the
            // thumbnail loop below reads that key.
            result.Add(newItem, DBPFCompressionType.Zlib);

            if (newItem is IBuyBuildCatalogResource && renumberOption != CloneRenumberOption.Override)
            {
                // Looks for thumbnails in groups 0 to 3 under the original instance and moves each
                // copy onto the clone's instance. overrideInst is always false inside this branch.
                for (uint i = 0; i < 4; i++)
                {
                    var thumbnail = gameFiles.Find(BuyBuildThumbnailResource.Type, i, instance);
                    if (thumbnail != null)
                    {
                        var bb = thumbnail.Data<BuyBuildThumbnailResource>().Copy();
                        if (!overrideInst)
                        {
                            bb.Key.Instance = newItem.Key.Instance;
                        }
                        result.Add(bb, DBPFCompressionType.Zlib);
                    }
                }
            }

            return newItem;
        }
    }
}
