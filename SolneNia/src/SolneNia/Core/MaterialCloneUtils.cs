/*
 * Clones a material set or a single material into an output package, optionally renumbering name
 * hashes and resource keys with a salt. CloneMaterialSet first turns its inputs into variant
 * hashes and a list of variants to keep. It then redirects alpha maps, drops unwanted variant
 * entries, clones each kept entry's linked material and hands the definition to CloneMaterial.
 * CloneMaterial renames the material and re-keys its texture references, including the textures
 * listed inside terrain blend resources. CopyMaterialSetEntries duplicates one variant's entries
 * under another variant id, derives fresh ids for the copies and re-sorts the set.
 */
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Core
{
	public static class MaterialCloneUtils
	{
		public static MaterialSet CloneMaterialSet(IResourceProvider gameFiles, IDBPFPackage result,
			string hashSalt, MaterialSet material, CloneObjectOptions cloneOptions, uint originalVariant,
			uint? newVariant = null)
		{
			// Collects the distinct variant ids to keep: every id when CloneAll is set, otherwise
			// only entries matching originalVariant, which may give an empty array.
			uint[] allVariants = material.Entries.Where(
						x => cloneOptions.CloneAll || x.VariantId == originalVariant
					).Select(x => x.VariantId).Distinct().ToArray();

			// With no newVariant the original id is passed as the target, so a renumber leaves the
			// variant id as it was.
			return CloneMaterialSet(gameFiles, result, hashSalt, material, cloneOptions.Renumber,
				originalVariant, newVariant ?? originalVariant, cloneOptions.CloneAll, allVariants,
				cloneOptions.CloneTextures);
		}

		public static MaterialSet CloneMaterialSet(IResourceProvider game, IDBPFPackage result,
			string hashSalt, MaterialSet mtst, bool renumber, string materialVariant,
			string newMaterialVariant, bool cloneAll, IEnumerable<uint> variants, bool includeTextures)
		{
			// A null or empty variant name becomes hash 0, and the uint overload never removes
			// variant 0 entries.
			uint materialHash = string.IsNullOrEmpty(materialVariant) ? 0 : FNV.Hash32(materialVariant);
			uint newMaterialHash = string.IsNullOrEmpty(newMaterialVariant) ? 0 : FNV.Hash32(newMaterialVariant);

			return CloneMaterialSet(game, result, hashSalt, mtst, renumber, materialHash, newMaterialHash,
				cloneAll, variants, includeTextures);
		}

		public static MaterialSet CloneMaterialSet(IResourceProvider game, IDBPFPackage result,
			string hashSalt, MaterialSet mtst, bool renumber, uint materialHash,
			uint newMaterialHash, bool cloneAll, IEnumerable<uint> variants, bool includeTextures)
		{
			if (renumber)
			{
				// The new hash is taken from the old value as 8 uppercase hex digits plus the
				// salt, so 0x1A2B hashes the text "00001A2B" followed by the salt.
				mtst.NameHash = FNV.Hash32(mtst.NameHash.ToString("X8") + hashSalt);
			}

			var keysToClone = new List<IResourceKey>();

			// With no entries both flags are true, because All holds on an empty set and zero
			// distinct ids is at most one.
			bool singleVariant = mtst.Entries.All(x => x.VariantId == 0);
			bool variantsAreSingle = mtst.Entries.Select(x => x.VariantId).Distinct().Count() <= 1;

			foreach (var entry in mtst.Entries)
			{
				var material = (MaterialDefinition)entry.Material.Resource;
				// When a material has both alpha and diffuse textures, its alpha map entry is
				// replaced by its diffuse map entry.
				if (material.Material.AlphaMap != null && material.Material.AlphaMap.Texture != null
					&& material.Material.DiffuseMap != null && material.Material.DiffuseMap.Texture != null)
				{
					material.Material.AlphaMap = material.Material.DiffuseMap;
				}
			}

			// Iterates over a snapshot because entries are removed from the list in the loop.
			// Removal is only considered when the set has more than one distinct variant id.
			foreach (var entry in mtst.Entries.ToArray())
			{
				var material = (MaterialDefinition)entry.Material.Resource;

				// not multistate, so there should only be this one entry
				if (!singleVariant && !variantsAreSingle)
				// figure out if we shouldn't include it?
				if ((renumber && !cloneAll && entry.VariantId != materialHash &&
						entry.VariantId > 0) ||
					(!variants.Contains(entry.VariantId) && entry.VariantId > 0))
				{
					// Removes a non-zero variant when a renumbering, non-clone-all run does not
					// target it, or when it is missing from the variants list.
					mtst.Entries.Remove(entry);
					if (material.Material.DiffuseMap != null && material.Material.DiffuseMap.Texture != null)
						keysToClone.Add(material.Material.DiffuseMap.Texture.Key);
					continue;
				}

				// The linked material is cloned into the result with its key's high bit left as it
				// is.
				LinkedResourceCloneUtils.CloneLinkedResource(entry.Material, hashSalt, renumber,
					result, dontChangeHighBit: true, externalize: false);

				if (renumber && entry.VariantId == materialHash)
				{
					entry.VariantId = newMaterialHash;
				}

				// In a set that mixes zero and non-zero variants, variant 0 entries keep their
				// linked resource cloned but skip CloneMaterial, so their names and textures are
				// untouched.
				if ((entry.VariantId != 0) || singleVariant)
					CloneMaterial(game, result, hashSalt, material, renumber, includeTextures);

				if (material.Material.DiffuseMap != null && material.Material.DiffuseMap.Texture != null)
					keysToClone.Add(material.Material.DiffuseMap.Texture.Key);
			}

			// Entries are left ordered by variant id, then by state id.
			mtst.Entries = mtst.Entries.OrderBy(x => x.VariantId).ThenBy(x => x.StateId).ToList();

			return mtst;
		}

		/// <summary>
		/// Texture instance ids that CloneMaterial never re-keys.
		/// </summary>
		private static readonly ulong[] SkipTextureInstances =
		{
			11878261284483434091,
		};

		/// <summary>
		/// Default shader fields whose textures are not re-keyed; passing omit replaces this list
		/// rather than adding to it.
		/// </summary>
		private static readonly ShaderField[] SkipTextures =
		{
			ShaderField.CubeEnvMap,
			ShaderField.CubeMapTex,
			ShaderField.DropShadowAtlas,
		};

		public static void CloneMaterial(IResourceProvider game, IDBPFPackage result, string hashSalt,
			MaterialDefinition matd, bool renumber, bool includeTextures, ShaderField[] omit = null)
		{
			omit ??= SkipTextures;

			if (renumber)
			{
				matd.MaterialName = FNV.Hash32(matd.MaterialName.ToString("X8") + hashSalt);
			}

			// Shadow shaders still get the renamed material name before returning.
			if (matd.Shader is ShaderType.Shadowmap or ShaderType.Dropshadow)
			{
				// these ones don't have parameters to clone
				return;
			}

			if (!includeTextures)
			{
				return;
			}

			foreach (var set in matd.Material.Items.Where(x => x.Texture != null))
			{
				if (omit.Contains(set.Field) || SkipTextureInstances.Contains(set.Texture.Key.Instance))
				{
					continue;
				}

				// The texture reference is rewritten in place with the key returned for the result
				// package.
				set.Texture.Key.Set(CloneUtils.CloneResourceKey(set.Texture.Key, game, hashSalt,
					renumber, result, dontChangeHighBit: false, maskObject: false));

				if (set.Texture.Key.Type == ColorBlendedTerrainResource.Type)
				{
					// The terrain resource is looked up in the result under the new key. If it is
					// not there, its inner textures keep their old keys.
					var resource = result.FindKey(set.Texture.Key);
					if (resource != null)
					{
						var terrain = result.FetchResource<ColorBlendedTerrainResource>(resource);
						foreach (var txtr in terrain.Textures)
						{
							txtr.Set(CloneUtils.CloneResourceKey(txtr, game, hashSalt, renumber,
								result, dontChangeHighBit: false, maskObject: false));
						}
					}
				}
			}
		}

		public static IEnumerable<MaterialSetEntry> CopyMaterialSetEntries(MaterialSet mtst,
			string src, string dest, string hashSalt)
		{
			return CopyMaterialSetEntries(mtst, FNV.Hash32(src), FNV.Hash32(dest), hashSalt);
		}

		public static IEnumerable<MaterialSetEntry> CopyMaterialSetEntries(MaterialSet mtst,
			uint src, uint dest, string hashSalt)
		{
			// The salt plus both variant hashes as hex, so copies from one source to two targets
			// get different ids.
			string extra = hashSalt + src.ToString("X8") + dest.ToString("X8");

			var newEntries = mtst.Entries.Where(x => x.VariantId == src).ToArray().Select(x => new MaterialSetEntry
			{
				Material = x.Material.Copy(),
				StateId = x.StateId,
				VariantId = dest
			}).ToArray();

			foreach (var newEntry in newEntries)
			{
				var matd = (MaterialDefinition)newEntry.Material.Resource;

				// Here the old values are hashed as decimal text, not as hex, before the suffix is
				// added.
				matd.Key.Instance = FNV.Hash64(matd.Key.Instance.ToString() + extra);
				matd.MaterialName = FNV.Hash32(matd.MaterialName.ToString() + extra);
			}

			// The copies are appended and the whole set re-sorted; only the new entries are
			// returned.
			mtst.Entries.AddRange(newEntries);
			mtst.Entries = mtst.Entries.OrderBy(x => x.VariantId).ThenBy(x => x.StateId).ToList();

			return newEntries;
		}
	}
}
