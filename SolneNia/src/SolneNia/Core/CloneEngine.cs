/*
 * Builds new packages by copying walls, CAS parts, objects and animation clips out of a resource
 * provider under fresh keys, and edits the swatches inside an existing package. Most new keys come
 * from hashing an old value or name together with a salt made of the current time and a random
 * number. Copies meant as new content get the top bit of their group and instance set. The wall,
 * CAS and object cloners share a set of helpers: RenumberResourceKey underlies CloneResource and
 * CloneResourceKey, which CloneMaterial, CloneMaterialSet and CloneModel call while walking model
 * LODs, meshes and material sets. Functions such as AddObjectSwatch, DeleteObjectSwatch and
 * RelinkFakeObjectSwatch read and change the package passed in, so that package must already hold
 * the resources they look up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using System.Windows.Media;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild.Geometry;
using System.Diagnostics;
using SolneNia.Data.IO.BuyBuild.Slots;

namespace SolneNia.Core
{
	/// <summary>
	/// Holds no state apart from the static tables below, and every method works on the packages
	/// and providers it is given. Two calls therefore only affect each other through a package they
	/// share.
	/// </summary>
	public static class CloneEngine
	{
        /// <summary>
        /// Top bit of a 32-bit group. ChangeHighBit sets it together with InstanceHighBit on keys
        /// of copied resources.
        /// </summary>
        public const uint GroupHighBit = 0x80000000;
        /// <summary>
        /// Top bit of a 64-bit instance, set by ChangeHighBit and ORed directly into several new
        /// CAS instances.
        /// </summary>
        public const ulong InstanceHighBit = 0x8000000000000000;
        /// <summary>
        /// These masks are the complements of the two high bits: ANDing with them keeps every bit
        /// but the top one, e.g. 0x80000005 &amp; GroupCASMask gives 0x00000005.
        /// </summary>
        public const uint GroupCASMask = 0x7FFFFFFF;
        public const ulong InstanceCASMask = 0x7FFFFFFFFFFFFFFF;
		#region Common functions

		/// <summary>
		/// FixLanguageSTBL writes one string table copy per byte in this array, 17 in all, and each
		/// byte becomes the top byte of that copy's instance.
		/// </summary>
		public static byte[] STBLLanguageBytes = new byte[] { 0x0, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x11, 0x12, 0x13, 0x15 };

		/// <summary>
		/// Takes the first string table found in the package as the template and passes it to the
		/// overload below. When the package has no string table, nothing is written.
		/// </summary>
		public static void FixLanguageSTBL(DBPFPackage package, ulong instance, bool overwrite)
		{
			var basis_stbl = package.FindAll(x => x.Type == StringTable.Type).FirstOrDefault();
			if (basis_stbl != null)
			{
				var stbl = package.FetchResource<StringTable>(basis_stbl);
				FixLanguageSTBL(package, instance, stbl, overwrite);
			}
		}

		/// <summary>
		/// Adds one copy of stbl for each language byte. Every copy gets group GroupHighBit and the
		/// same low 56 bits taken from instance, so the copies differ only in their top byte. The
		/// source table's own key is left unchanged.
		/// </summary>
		public static void FixLanguageSTBL(DBPFPackage package, ulong instance, StringTable stbl, bool overwrite)
		{
			for (int i = 0; i < STBLLanguageBytes.Length; i++)
			{
				StringTable new_stbl = stbl.Copy();
				var lang = STBLLanguageBytes[i];
				// Example: instance 0xFF00000000000042 masks to 0x0000000000000042; a language
				// byte of 0x05 shifted by 56 gives 0x0500000000000000, and ORing them gives
				// 0x0500000000000042.
				var stbl_instance = GetLocalStringTableInstance(instance) | ((ulong)lang << 56);

				new_stbl.Key = new ResourceKey(StringTable.Type, GroupHighBit, stbl_instance);
				package.Add(new_stbl, DBPFCompressionType.Zlib);
			}
		}

		/// <summary>
		/// Deletes a wall swatch from the package in three passes: the diffuse texture of each wall
		/// material, the diffuse texture of each corner, and then every resource whose instance
		/// matches the wall's. The wall resource read through handle supplies the material and
		/// corner lists, so the texture passes run before the final pass removes the wall itself.
		/// </summary>
		public static void RemoveWallSwatch(DBPFPackage result, IResourceHandle handle)
		{
			PackageResourceProvider provider = new PackageResourceProvider(result);

			//Remove the material textures (at some point we need to account for shared textures)
			WallResource wallItem = handle.Data<WallResource>();
			foreach (var houseItem in wallItem.WallMaterials)
			{
				var materialWallKey = houseItem.Material;
				// Materials are looked up only through a provider over this same package.
				var materialWallHandle = provider.Find(materialWallKey.Key);
				var materialWallDefinition = materialWallHandle.Data<MaterialDefinition>();
				ShaderData shaderData = materialWallDefinition.Material.DiffuseMap;
				// The shader data's Value is cast to PackedResource and removed. A material with
				// no diffuse map is skipped.
				if (shaderData != null) result.Remove((PackedResource)shaderData.Value);
			}

			//Remove the corner textures
			foreach (var corner in wallItem.WallCorners)
			{
				result.Remove(corner.TextureDiffuse);
			}

			var instance = handle.Instance;

			//Find the resources of the wall and delete them
			var resources = result.FindAll(x => x.Instance == instance).ToArray();
			foreach (var resource in resources) result.Remove(new ExternalResource(resource));
		}

		/// <summary>
		/// Adds another swatch of a wall to the same package, copying its materials, their diffuse
		/// textures, the corner textures and the thumbnails under new keys. Textures are read with
		/// result.FetchResource and through a provider over result, so the basis and its resources
		/// must already be in result. Returns a handle found again by the new wall key after the
		/// wall has been added.
		/// </summary>
		public static IResourceHandle AddWallSwatch(DBPFPackage result, IResourceKey basis_key, WallResource basis)
		{
			PackageResourceProvider provider = new PackageResourceProvider(result);

			WallResource wall = basis.Copy();
			// Salt for every key made in this call: the 18-digit timestamp followed by a random
			// non-negative int. Two calls in the same ten-thousandth of a second therefore still
			// differ unless their random numbers match.
			string new_timestamp = GetTimestamp(DateTime.Now) + (new Random()).Next().ToString();

			// Swatches of one wall share a PrototypeId. The new swatch takes the largest instance
			// among those in the package plus one, e.g. siblings at 0x10 and 0x11 give 0x12.
			var walls = provider.FindAllByType(WallResource.Type).Select(x => x.Data<WallResource>()).Where(x => x.PrototypeId == basis.PrototypeId);
			if (walls.Any())
			{
				wall.Key.Instance = walls.Max(x => x.Key.Instance) + 1;
			}
			else
			{
				// When the package has no sibling, the instance is hashed from a fixed prefix and
				// the salt instead.
				wall.Key.Instance = FNV.Hash64("WALL" + new_timestamp);
			}

			foreach (var entry in wall.WallMaterials)
			{
				//Do the basic copy for the materials
				MaterialDefinition mtrl = provider.Find(entry.Material.Key).Data<MaterialDefinition>().Copy();
                var shader = mtrl.Material.DiffuseMap;

				// Only the diffuse texture is copied here; the material's other texture fields
				// keep their original keys. The copy's instance hashes the text form of the whole
				// old key together with the salt.
				DSTImageResource dst = result.FetchResource<DSTImageResource>(shader.Texture.Key).Copy();
				dst.Key.Instance = FNV.Hash64("texture" + dst.Key + new_timestamp);
				shader.Texture = dst;
				result.Add(dst, DBPFCompressionType.Zlib);

				// Must run after the wall instance is settled above, because the name hashes the
				// new instance, the prototype and the entry's height.
				mtrl.MaterialName = GetWallMaterialNameHash(wall.Key.Instance, wall.PrototypeId, entry.WallHeight);
				// The new instance hashes the decimal old instance, a marker text and the salt.
				mtrl.Key.Instance = FNV.Hash64(mtrl.Key.Instance + "MATD" + new_timestamp);
				result.Add(mtrl, DBPFCompressionType.Zlib);
				// The wall entry now points at the copied material, so the wall added below refers
				// to the copies and not to the basis materials.
				entry.Material = mtrl;

			}

			//Loop through the thumbnails and add the orig wall instance as a key so it can be loaded up as a thumbnail
			for (uint hash = 0; hash < 4; hash += 1)
			{
				// Thumbnails are looked up by the basis instance with the middle key value running
				// from 0 to 3. Each one found is copied under the new wall instance, and missing
				// ones are skipped.
				var thumb_handle = provider.Find(BuyBuildThumbnailResource.Type, hash, basis_key.Instance);
				if (thumb_handle != null)
				{
					BuyBuildThumbnailResource thumb = thumb_handle.Data<BuyBuildThumbnailResource>().Copy();
					thumb.Key.Instance = wall.Key.Instance;
					result.Add(thumb, DBPFCompressionType.Zlib);
				}
			}

			foreach (var corner in wall.WallCorners)
			{
				// Corner textures are found through the provider over this package. Each copy's
				// instance hashes the decimal old instance with the salt.
				DSTImageResource value = provider.Find(corner.TextureDiffuse.Key).Data<DSTImageResource>().Copy();
				value.Key.Instance = FNV.Hash64(value.Key.Instance + new_timestamp);
				corner.TextureDiffuse = value;
				result.Add(value, DBPFCompressionType.Zlib);
			}

			// The wall is added last, after every resource it refers to has received its new key.
			result.Add(wall, DBPFCompressionType.Zlib);

			var handle = provider.Find(wall.Key);

			return handle;
		}

		/// <summary>
		/// Hashes to 32 bits the text "{instance as 16 hex digits}-{prototype as 16 hex
		/// digits}-{height in hex}". Example: instance 1, prototype 2 and height 10 give
		/// "0000000000000001-0000000000000002-A". Both wall functions use it, which ties a
		/// material's name to its wall, prototype and height.
		/// </summary>
		public static uint GetWallMaterialNameHash(ulong cwal_instance, ulong property_id, byte height)
		{
			return FNV.Hash32(string.Format("{0:X16}-{1:X16}-{2:X}", cwal_instance, property_id, height));
		}

		/// <summary>
		/// Builds a new package holding a copy of a game wall: a local string table with its name
		/// and description, copies of every material and every material texture, the thumbnails,
		/// the corner textures, and the wall under a new key. isReplace only decides whether the
		/// pack icon is hidden, and isStandalone gives the copy its own PrototypeId. global_stbl is
		/// read for the wall's name and description hashes.
		/// </summary>
		public static DBPFPackage CloneWall(IResourceProvider game, StringTable global_stbl, IResourceKey wallTGI, bool isReplace = false, bool isStandalone = true)
		{
			DBPFPackage result = new DBPFPackage(null, true);

			// Only the instance of wallTGI is used for this lookup.
			var wall_handle = game.Find(WallResource.Type, wallTGI.Instance);
			WallResource basis = wall_handle.Data<WallResource>();


			var rand = new Random();
			string new_timestamp = GetTimestamp(DateTime.Now) + (rand.Next()).ToString();

			WallResource wall = basis.Copy();
			// The strings are read before the hashes below change, because the new hashes no
			// longer match entries in global_stbl.
			string old_name = global_stbl[wall.Common.NameHash];
			string old_desc = global_stbl[wall.Common.DescriptionHash];

			// The local table's instance has its top byte cleared so that FixLanguageSTBL can put
			// a language byte there.
			ulong local_stbl_instance = GetLocalStringTableInstance(FNV.Hash64("STBL" + new_timestamp));
			StringTable new_stbl = new StringTable(new ResourceKey(StringTable.Type, GroupHighBit, local_stbl_instance));
			// The new name and description hashes come from the decimal old hash plus the salt, so
			// they do not clash with the originals in global_stbl.
			wall.Common.NameHash = FNV.Hash32(wall.Common.NameHash + new_timestamp);
			wall.Common.DescriptionHash = FNV.Hash32(wall.Common.DescriptionHash + new_timestamp);
			new_stbl[wall.Common.NameHash] = old_name;
			new_stbl[wall.Common.DescriptionHash] = old_desc;
			result.Add(new_stbl, DBPFCompressionType.Zlib);

			// At this point result holds only new_stbl, so it is the table FixLanguageSTBL copies
			// for each language.
			FixLanguageSTBL(result, local_stbl_instance, true);

			// A new item that belongs to a pack gets its pack icon hidden; a replacement keeps the
			// original flags.
			if (!isReplace && wall.Common.PackID != 0) wall.Common.PackFlags.HidePackIcon = true;

			// The wall instance is fixed before the material loop because every material name
			// hashes it.
			ulong wall_instance = FNV.Hash64("WALL" + wallTGI.Instance.ToString() + new_timestamp);

			// Set before the material loop, which hashes PrototypeId into each material name.
			if (isStandalone) wall.PrototypeId = FNV.Hash32(new_timestamp + wallTGI.Instance);

			foreach (var entry in wall.WallMaterials)
			{
				//Do the basic copy for the materials
				MaterialDefinition mtrl = game.Find(entry.Material.Key).Data<MaterialDefinition>().Copy();
				entry.Material = mtrl;

				mtrl.MaterialName = GetWallMaterialNameHash(wall_instance, wall.PrototypeId, entry.WallHeight);

				// Unlike AddWallSwatch, every texture field of the material is copied, not only
				// the diffuse map. Each copy gets GroupHighBit and a salted instance.
				foreach (var field in mtrl.Material.Items.Where(x => x.Texture != null))
				{
					DSTImageResource texture = game.Find(field.Texture.Key).Data<DSTImageResource>().Copy();
					texture.Key.Group = GroupHighBit;
					texture.Key.Instance = FNV.Hash64("texture" + texture.Key.Instance + new_timestamp);
					field.Texture = texture;
					result.Add(texture, DBPFCompressionType.Zlib);
				}

				// The material's own key is rewritten after its textures, to group GroupHighBit
				// and a salted instance.
				mtrl.Key.Group = GroupHighBit;
				mtrl.Key.Instance = FNV.Hash64(mtrl.Key.Instance + "MATD" + new_timestamp);
				result.Add(mtrl, DBPFCompressionType.Zlib);
			}

			//Loop through the thumbnails and add the orig wall instance as a key so it can be loaded up as a thumbnail
			for (uint hash = 0; hash < 4; hash += 1)
			{
				// Thumbnails are read from game under the original wall instance, for middle key
				// values 0 to 3. Each one found is copied under the new wall instance.
				var thumb_handle = game.Find(BuyBuildThumbnailResource.Type, hash, wallTGI.Instance);
				if (thumb_handle != null)
				{
					BuyBuildThumbnailResource thumb = thumb_handle.Data<BuyBuildThumbnailResource>().Copy();
					thumb.Key.Instance = wall_instance;
					result.Add(thumb, DBPFCompressionType.Zlib);
				}
			}

			// Each corner's diffuse texture is copied. The normal and specular textures are copied
			// only when the BumpSpec flag is set; otherwise the corner's references to them stay
			// as they were.
			foreach (var corner in wall.WallCorners)
			{
				DSTImageResource diffuse = game.Find(corner.TextureDiffuse.Key).Data<DSTImageResource>().Copy();
				diffuse.Key.Group = GroupHighBit;
				// The instance hashes the decimal old instance, a marker text and the salt. The
				// different markers keep the copies made from one corner apart.
				diffuse.Key.Instance = FNV.Hash64(corner.TextureDiffuse.Key.Instance + "_CORNER_DIFFUSE_" + new_timestamp);
				corner.TextureDiffuse = diffuse;
				result.Add(diffuse, DBPFCompressionType.Zlib);

				if (corner.Flags.BumpSpec)
				{
					DSTImageResource normal = game.Find(corner.TextureNormal.Key).Data<DSTImageResource>().Copy();
					normal.Key.Group = GroupHighBit;
					normal.Key.Instance = FNV.Hash64(corner.TextureNormal.Key.Instance + "_CORNER_SPECULAR_" + new_timestamp);
					corner.TextureNormal = normal;
					result.Add(normal, DBPFCompressionType.Zlib);

					DSTImageResource specular = game.Find(corner.TextureSpecular.Key).Data<DSTImageResource>().Copy();
					specular.Key.Group = GroupHighBit;
					specular.Key.Instance = FNV.Hash64(corner.TextureSpecular.Key.Instance + "_CORNER_NORMAL_" + new_timestamp);
					corner.TextureSpecular = specular;
					result.Add(specular, DBPFCompressionType.Zlib);
				}
			}

			// The wall's key is set last, to GroupHighBit and the instance chosen above, so every
			// hash made earlier matches it.
			wall.Key.Group = GroupHighBit;
			wall.Key.Instance = wall_instance;
			result.Add(wall, DBPFCompressionType.Zlib);

			return result;

		}

		/// <summary>
		/// Removes a CAS swatch: its variant thumbnail, its diffuse map and the part itself, then
		/// every other resource in the package that has the same instance, of any type. First
		/// throws when no CAS part has that instance.
		/// </summary>
		public static void DeleteSwatch(DBPFPackage package, ulong instance)
		{
			PackageResourceProvider provider = new PackageResourceProvider(package);

			//Get the CASP
			var caspHandle = provider.FindAll(CASPartResource.Type, null, instance).First();
			var casp = caspHandle.Data<CASPartResource>();

			//Delete out the CASP; not trying to see if they're shared.
			package.Remove(casp.VariantThumb);
			package.Remove(casp.DiffuseMap);
			package.Remove(casp);

			//Delete out the GEOM
			foreach (var handle in provider.FindAll(null, null, instance).ToArray())
			{
				package.Remove(handle);
			}
		}


		/// <summary>
		/// Copies a CAS part and its textures into a new package. Unless isReplace is set, each
		/// copied resource gets a new salted instance and both high bits, so it can sit beside the
		/// original; with isReplace the copies keep their source keys. isRecolor skips the region
		/// map and geometry, so a recolor reuses the source meshes. newCASPInstance receives the
		/// instance the copied part ends up with.
		/// </summary>
		public static DBPFPackage CloneCAS(CASPartResource oldCASP, IResourceProvider source, bool isReplace, bool isRecolor, string userName, bool isStandalone, ulong oldCaspInstance, out ulong newCASPInstance)
		{
			DBPFPackage clone = new DBPFPackage(null, true);
			CASPartResource mainCASP = oldCASP.Copy();

			// The Recolorizable tag is added only when the part has no tag in that category.
			if (!mainCASP.Tags.Any(x => x.Category == Data.IO.Tags.TagCategory.Recolorizable)) mainCASP.Tags.Add(new Data.IO.Tags.Tag(Data.IO.Tags.TagCategory.Recolorizable, Data.IO.Tags.TagValue.Recolorizable));
			// A standalone copy is shown in the catalog, is not a default part for either gender,
			// and loses its link to an opposite-gender part.
			if (isStandalone)
			{
				mainCASP.PartFlags.ShowInUI = true;
				mainCASP.PartFlags2.DefaultForBodyTypeFemale = false;
				mainCASP.PartFlags2.DefaultForBodyTypeMale = false;
				mainCASP.PartFlags.DefaultForBodyType = false;
				mainCASP.OppositeGenderPart = 0;
			}

			var rand = new Random();
			// Salt for this call: the short time string plus a random int. The short time string
			// has no seconds in the standard short-time patterns, so the random part is what keeps
			// clones made within one minute apart.
			string new_timestamp = DateTime.Now.ToShortTimeString() + (rand.Next()).ToString();

			// An empty user name falls back to the part's own name, but a null one is kept. A
			// non-replace name then becomes user, old name and timestamp joined by underscores,
			// e.g. "me" and "top" give "me_top_" followed by 18 digits. The texture hashes below
			// are built from this new name.
			if (userName == "") userName=oldCASP.Name;

			//don't change name if replace mode
			mainCASP.Name = isReplace ? oldCASP.Name : userName + "_"+oldCASP.Name+"_"+GetTimestamp(DateTime.Now);

			if(!isReplace && mainCASP.PackID != 0) mainCASP.PackFlags.HidePackIcon = true;

			// Geometry is cloned only for non-recolor copies whose region map key has a nonzero
			// type. A region map that source can't find is skipped without error.
			if (!isRecolor && mainCASP.RegionMap.Type != 0)
			{
				var regionHandle = source.Find(mainCASP.RegionMap);

				if (regionHandle != null)
				{
					var regionResource = regionHandle.Data<RegionMap>().Copy();
					// A single instance, with the instance high bit set, is shared by every copied
					// geometry and by the region map. The part's LOD model keys are later pointed
					// at it too.
					ulong new_geom_instance = FNV.Hash64(userName + "geom" + new_timestamp) | InstanceHighBit;

					foreach (var entry in regionResource.Entries)
					{
						foreach (var component in entry.Models)
						{
							var geomHandle = source.Find(component);
							// A model that source can't find keeps its old key in the region map
							// entry.
							if (geomHandle == null) continue;

							var geom = geomHandle.Data<GeometryResource>().Copy();

							if (geom.Material.NormalMap != null)
							{
								// A normal map found in source is copied into the clone, and the
								// geometry's material is pointed at the copy. In non-replace mode
								// the copy also gets a name-based instance and both high bits.
								var normalHandle = source.Find(geom.Material.NormalMap.Texture.Key);
								if (normalHandle != null)
								{
									var normal = normalHandle.Data<BasicResource>().Copy();
									if (!isReplace)
									{
										normal.Key.Instance = FNV.Hash64(mainCASP.Name+"normal" + new_timestamp);
										ChangeHighBit(normal.Key);
									}
									geom.Material.NormalMap.Texture = normal;
									clone.Add(normal, DBPFCompressionType.Zlib);
								}
							}

							if (!isReplace)
							{
								geom.Key.Instance = new_geom_instance;
								ChangeHighBit(geom.Key);
							}
							// Rewrites the model key inside the region map entry, so the copied
							// region map refers to the copied geometry.
							component.Set(geom.Key);
							clone.Add(geom, DBPFCompressionType.Zlib);
						}
					}

					if (!isReplace)
					{
						regionResource.Key.Instance = new_geom_instance;
						ChangeHighBit(regionResource.Key);
					}

					// The part is pointed at the copied region map in either mode.
					mainCASP.RegionMap = regionResource.Key;
					clone.Add(regionResource, DBPFCompressionType.Zlib);

					if (!isReplace)
					{
						// Every LOD model key in the part is set to the shared geometry instance
						// and given both high bits; their types are left unchanged.
						foreach (var lod in mainCASP.Lods)
						{
							foreach (var model in lod.LodModels)
							{
								model.Instance = new_geom_instance;
								ChangeHighBit(model);
							}
						}
					}
				}
			}

			// Each texture block below follows the same pattern: copy from source, rename from the
			// new part name plus a slot word and the salt, set both high bits unless replacing,
			// point the part at the copy's key, and add the copy.
			if (mainCASP.EmissionMap.Type != 0)
			{
				var emission = source.Find(mainCASP.EmissionMap).Data<BasicResource>().Copy();
				if (!isReplace)
				{
					emission.Key.Instance = FNV.Hash64(mainCASP.Name+"emission" + new_timestamp);
					ChangeHighBit(emission.Key);
				}
				mainCASP.EmissionMap = emission.Key;
				clone.Add(emission, DBPFCompressionType.Zlib);
			}

			if (mainCASP.DiffuseMap.Type != 0)
			{
				var diffuse = source.Find(mainCASP.DiffuseMap).Data<BasicResource>().Copy();
				if (!isReplace)
				{
					diffuse.Key.Instance = FNV.Hash64(mainCASP.Name+"diffuse" + new_timestamp);
					ChangeHighBit(diffuse.Key);
				}
				mainCASP.DiffuseMap = diffuse.Key;
				clone.Add(diffuse, DBPFCompressionType.Zlib);
			}

			// Shadow and specular maps that source can't find are skipped, and the part keeps its
			// old key for them.
			if (mainCASP.ShadowMap.Type != 0)
			{
				var shadowHandle = source.Find(mainCASP.ShadowMap);

				if (shadowHandle != null)
				{
					var shadow = source.Find(mainCASP.ShadowMap).Data<BasicResource>().Copy();
					if (!isReplace)
					{
						shadow.Key.Instance = FNV.Hash64(mainCASP.Name+"shadow" + new_timestamp);
						ChangeHighBit(shadow.Key);
					}
					mainCASP.ShadowMap = shadow.Key;
					clone.Add(shadow, DBPFCompressionType.Zlib);
				}
			}

			if (mainCASP.SpecularMap.Type != 0)
			{
				var specularHandle = source.Find(mainCASP.SpecularMap);

				if (specularHandle != null)
				{
					var specular = specularHandle.Data<BasicResource>().Copy();
					if (!isReplace)
					{
						specular.Key.Instance = FNV.Hash64(mainCASP.Name+"specular" + new_timestamp);
						ChangeHighBit(specular.Key);
					}
					mainCASP.SpecularMap = specular.Key;
					clone.Add(specular, DBPFCompressionType.Zlib);
				}
			}

			if (mainCASP.VariantThumb.Type != 0)
			{
				var thumb = source.Find(mainCASP.VariantThumb).Data<DSTImageResource>().Copy();
				if (!isReplace)
				{
					// The thumbnail's instance is renamed, but unlike the other textures it gets
					// no high bits.
					thumb.Key.Instance = FNV.Hash64(mainCASP.Name+"thumb" + new_timestamp);
				}

				mainCASP.VariantThumb = thumb.Key;
				clone.Add(thumb, DBPFCompressionType.Zlib);
			}

			if (!isReplace)
			{
				// The part's own instance hashes the salt alone and gets the instance high bit;
				// its group only gains the group high bit.
				mainCASP.Key.Instance = (FNV.Hash64(new_timestamp)) | InstanceHighBit;
				mainCASP.Key.Group = (mainCASP.Key.Group | GroupHighBit);
			}

			// A standalone copy gets its own prototype, so it is not grouped with the source's
			// swatches.
			if (isStandalone) mainCASP.PrototypeId = FNV.Hash32(new_timestamp);

			clone.Add(mainCASP, DBPFCompressionType.Zlib);

			newCASPInstance = mainCASP.Key.Instance;

			return clone;
		}

		/// <summary>
		/// Sets the top bit of both the instance and the group on the key object itself; bits
		/// already set stay set, e.g. group 0x00000001 becomes 0x80000001.
		/// </summary>
		private static void ChangeHighBit(IResourceKey tgi)
		{
			tgi.Instance |= InstanceHighBit;
			tgi.Group |= GroupHighBit;
		}

		/// <summary>
		/// Clones a list of CAS parts and produces one package per prototype. The first part of
		/// each prototype group is cloned with CloneCAS. Every other part in the group becomes a
		/// variant of that clone through AddAdditionalTexture and passes on to it its diffuse image
		/// bytes, thumbnail, display index, sort layer and tags. The per-prototype packages are
		/// merged at the end.
		/// </summary>
		public static DBPFPackage BatchCloneCAS(List<CASPartResource> caspList, IResourceProvider source, bool isReplace, bool isRecolor, string userName, bool isStandalone, ulong oldCaspInstance)
		{
			// Parts are grouped by PrototypeId, and each distinct prototype produces one cloned
			// package.
			var prototypes = caspList.Select(x => x.PrototypeId).Distinct();
			var packages = new List<DBPFPackage>();

			var rand = new Random();
			string new_timestamp = DateTime.Now.ToShortTimeString() + (rand.Next()).ToString();


			foreach (var prototype in prototypes)
			{
				ulong new_instance;
				//Grab clothes to add
				var prototype_caspList = caspList.Where(x => x.PrototypeId == prototype).Select(x => x.Copy()).ToList();

				//Split it into the primary item and the extra ones
				var master_casp = prototype_caspList.First(); prototype_caspList.Remove(prototype_caspList.First()); //Remove from list
				// The master's own instance is passed as oldCaspInstance, and new_instance
				// receives the instance of the clone.
				var clone = CloneCAS(master_casp, source, isReplace, isRecolor, userName, isStandalone, master_casp.Key.Instance, out new_instance);
				var provider = new PackageResourceProvider(clone);
				// master_casp is replaced by the cloned part as stored in the package, so
				// AddAdditionalTexture below copies the renamed part with its new texture keys.
				master_casp = clone.FetchResource<CASPartResource>(clone.FindAll(x => x.Type == CASPartResource.Type && x.Instance == new_instance).First());

				// Any part whose instance equals the clone's is skipped.
				foreach (var chosen_casp in prototype_caspList.Where(x => x.Key.Instance != master_casp.Key.Instance).ToArray())
				{
					//Clone the main casp resource; We'll use this to map the diffuse and thumbnail over to the main CAS
					var casp = AddAdditionalTexture(clone, master_casp, chosen_casp.SwatchColors.ToArray(), out new_instance, true);

					//Update values
					var diffuse = clone.FetchResource<BasicResource>(casp.DiffuseMap);
					// Only the image bytes are taken from the chosen part's diffuse map. The
					// resource keeps the key AddAdditionalTexture gave it, unless replace mode
					// restores the original key below.
					var clone_diffuse = source.Find(chosen_casp.DiffuseMap).Data<BasicResource>();
					diffuse.Data = clone_diffuse.Data;

					casp.SecondaryDisplayIndex = chosen_casp.SecondaryDisplayIndex;
					casp.SortLayer = chosen_casp.SortLayer;

					casp.Tags = new List<Data.IO.Tags.Tag>(chosen_casp.Tags.ToArray());


					//If this is a replacement; we need to make sure that it's a copy of the original
					if (isReplace)
					{
						// In replace mode the variant takes the chosen part's key, name and
						// diffuse key, so it overrides that part instead of adding a new one.
						casp.Key.Type = chosen_casp.Key.Type;
						casp.Key.Group = chosen_casp.Key.Group;
						casp.Key.Instance = chosen_casp.Key.Instance;
						casp.Name = chosen_casp.Name;

						casp.DiffuseMap.Type = chosen_casp.DiffuseMap.Type;
						casp.DiffuseMap.Group = chosen_casp.DiffuseMap.Group;
						casp.DiffuseMap.Instance = chosen_casp.DiffuseMap.Instance;
					}

                    // The pack icon flag and the Recolorizable tag are applied after the tags were
                    // copied from the chosen part above, because that copy would otherwise drop
                    // the tag.
                    if (!isReplace && casp.PackID != 0) casp.PackFlags.HidePackIcon = true;

					if(!casp.Tags.Any(x => x.Category == Data.IO.Tags.TagCategory.Recolorizable))
						casp.Tags.Add(new Data.IO.Tags.Tag(Data.IO.Tags.TagCategory.Recolorizable, Data.IO.Tags.TagValue.Recolorizable));

					//Add Variant Thumbnail
					if (chosen_casp.VariantThumb.Type != 0)
					{
						// When the variant's thumbnail already exists in the clone, only its image
						// bytes are replaced.
						var clone_thumb = source.Find(chosen_casp.VariantThumb).Data<DSTImageResource>();
						var thumb_handle = provider.Find(casp.VariantThumb);
						if (thumb_handle != null)
						{
							//The thumbnail already exists in the clone; replace its image
							var thumb = thumb_handle.Data<DSTImageResource>();
							thumb.RawImageData = clone_thumb.RawImageData;
                            
						}
						else
						{
							var thumb = clone_thumb.Copy();
							if (!isReplace)
							{
								thumb.Key.Instance = FNV.Hash64(new_timestamp) | InstanceHighBit;
								thumb.Key.Group = casp.Key.Group | GroupHighBit;
							}
							chosen_casp.VariantThumb = thumb.Key;
						}
					}
					else if (casp.VariantThumb.Instance != 0)
					{
						clone.Remove(casp.VariantThumb);
						casp.VariantThumb.Instance = 0;
					}

				}

				packages.Add(clone);
			}

			// With a single prototype, MergePackages returns that one package itself.
			var final_package = MergePackages(packages);
			return final_package;
		}

		/// <summary>
		/// Merges a set of packages together
		/// </summary>
		public static DBPFPackage MergePackages(IList<DBPFPackage> packages)
		{
			//Only one package; return it as is
			if (packages.Count == 1) return packages.First();

			// For two or more packages, or none, a new package receives every entry of every
			// package, read as a BasicResource and added with Zlib compression in package order.
			// An empty list yields an empty package.
			DBPFPackage clone = new DBPFPackage(null, true);
			foreach (DBPFPackage package in packages)
			{
				foreach (var resource in package.Entries)
				{
					var current = package.FetchResource<BasicResource>(resource);
					clone.Add(current, DBPFCompressionType.Zlib);
				}
			}

			return clone;
		}

		/// <summary>
		/// Copies over the texture from another CAS item into the casp as a new variant
		/// </summary>
		public static CASPartResource AddAdditionalTexture(DBPFPackage clone, CASPartResource mainCASP, Color[] swatchColor, out ulong instance, bool increase_sort_order = true)
		{
			// Works only on resources already in clone: the display indexes, the diffuse map and
			// the thumbnail are all read from this package. mainCASP's textures must therefore
			// have been added first, as CloneCAS does.
			var provider = new PackageResourceProvider(clone);

			// The new variant sorts after every CAS part in the package, e.g. a largest index of
			// 10 gives 15. The ushort cast wraps, so a largest index above 65530 gives a small
			// number.
			ushort max = provider.FindAll(CASPartResource.Type, null, null).Select(x=>x.Data<CASPartResource>()).Max(x => x.SecondaryDisplayIndex);

			var casp = mainCASP.Copy();
			casp.SecondaryDisplayIndex = (ushort)(max + 5);

			// A trailing numeric name part is taken to be an old timestamp and is replaced.
			// Otherwise a new one is added. For example, "me_shirt_20240101" becomes
			// "me_shirt_<now><random>"; the random number keeps swatches added within the same
			// 1/10000 second apart.
			List<string> casp_name = casp.Name.Split('_').ToList();
			// Salt of 18 timestamp digits and a random int. Being digits only, it parses as a
			// number, so a later call recognises it as the trailing part to replace.
			string time_stamp = GetTimestamp(DateTime.Now) + (new Random()).Next().ToString();

			decimal orig;
			if (decimal.TryParse(casp_name.Last(), out orig))
				casp_name[casp_name.Count - 1] = time_stamp;
			else
				casp_name.Add(time_stamp);

			casp.Name = string.Join("_", casp_name);
			// The instance hashes the salted timestamp alone.
			casp.Key.Instance = FNV.Hash64(time_stamp);
			// The high bit marks the variant's instance as new; its group is inherited from
			// mainCASP unchanged.
			casp.Key.Instance |= InstanceHighBit;

			if (casp.DiffuseMap.Type != 0)
			{
				//Copy the diffuse map under the new name
				var diffuse = clone.FetchResource<RLE2ImageResource>(casp.DiffuseMap).Copy();
				// The diffuse map is read as an RLE2 image under the key inherited from mainCASP,
				// so it must exist in clone under that key. The copy is keyed by a hash of the new
				// name with the instance high bit.
				diffuse.Key.Instance = FNV.Hash64(casp.Name);
				diffuse.Key.Instance |= InstanceHighBit;
				casp.DiffuseMap = diffuse.Key;
				clone.Add(diffuse, DBPFCompressionType.Zlib);
			}

			// The swatch colours are replaced outright by those passed in; an empty array leaves
			// the variant with none.
			casp.SwatchColors = new List<Color>();

			foreach (var color in swatchColor)
			{
				casp.SwatchColors.Add(color);
			}

			if (casp.VariantThumb.Type != 0)
			{
				var thumb = clone.FetchResource<DSTImageResource>(casp.VariantThumb).Copy();
				// The thumbnail's instance hashes the new name plus a suffix, and no high bit is
				// set on it.
				thumb.Key.Instance = FNV.Hash64(casp.Name + "thumb");
				casp.VariantThumb = thumb.Key;
				clone.Add(thumb, DBPFCompressionType.Zlib);
			}

			//Add set to the CAS package
			clone.Add(casp, DBPFCompressionType.Zlib);

			instance = casp.Key.Instance;

			return casp;
		}

		/// <summary>
		/// Formats year, month, day, 24-hour hour, minutes, seconds and ten-thousandths of a second
		/// as one 18-digit string with no separators. Because it is all digits,
		/// AddAdditionalTexture and GetNameRootFromObjectName can recognise it as a number and
		/// strip it.
		/// </summary>
		public static string GetTimestamp(this DateTime value)
		{
			return value.ToString("yyyyMMddHHmmssffff");
		}

		/// <summary>
		/// Clears the top byte and keeps the low 56 bits, e.g. 0xAB00000000001234 becomes
		/// 0x0000000000001234. FixLanguageSTBL then puts a language byte in the cleared byte.
		/// </summary>
		public static ulong GetLocalStringTableInstance(ulong instance)
		{
			return instance & 0x00FFFFFFFFFFFFFF;
		}

		/// <summary>
		/// Renumbers the resource's own key in place and adds the resource to package unless a
		/// resource with the new key is already there, in which case the existing one stays. With a
		/// null package only the key changes. Returns the key now on the resource.
		/// </summary>
		public static ResourceKey CloneResource(PackedResource resource, string hashSalt, bool renumber, IDBPFPackage package, bool dontChangeHighBit = false, bool mask_object = false, ulong? inst = null)
		{
			var key = RenumberResourceKey(resource.Key, hashSalt, renumber, dontChangeHighBit, mask_object, inst);
			resource.Key = key;
			if (package != null && package.FindKey(key) == null)
			{
				package.Add(resource, DBPFCompressionType.Zlib);
			}

			return key;
		}

		/// <summary>
		/// Works like CloneResource but starts from a key: the referenced resource is copied out of
		/// game under the renumbered key. If package already has the new key, nothing is copied and
		/// the new key is returned, so repeated references to one texture share one copy. If game
		/// lacks the original, the original key is returned unchanged, and a debug line is written
		/// only when package lacks it too.
		/// </summary>
		public static ResourceKey CloneResourceKey(IResourceKey original_key, IResourceProvider game, string hashSalt, bool renumber, IDBPFPackage package, bool dontChangeHighBit = false, bool mask_object = false, ulong? inst = null)
		{
			var key = RenumberResourceKey(original_key, hashSalt, renumber, dontChangeHighBit, mask_object, inst);

			if (package != null && package.FindKey(key) == null)
			{
				var handle = game.Find(original_key);
				if (handle != null)
				{
					var resource = handle.Data<BasicResource>();
					var copy = resource.Copy();
					// The copy receives its own ResourceKey object, built from the renumbered key.
					copy.Key = new ResourceKey(key);
					package.Add(copy, DBPFCompressionType.Zlib);
				}
				else
				{
					if (package.FindKey(original_key) == null)
					{
						Debug.WriteLine("Missing resource reference:{0}.  Referencing EA original", original_key);
					}
					
					return new ResourceKey(original_key);
				}
			}

			return key;
		}

		/// <summary>
		/// Returns a new key and leaves original_key untouched. Without renumber the copy comes
		/// back unchanged. With renumber, a nonzero instance becomes inst when one is given, or
		/// else the 64-bit hash of its decimal text plus hashSalt; e.g. instance 42 with salt "S"
		/// hashes "42S". mask_object then keeps only the low 28 bits. Zero instances stay zero.
		/// </summary>
		private static ResourceKey RenumberResourceKey(IResourceKey original_key, string hashSalt, bool renumber, bool dontChangeHighBit, bool mask_object, ulong? inst)
		{
			ResourceKey key = new ResourceKey(original_key);
			if (renumber)
			{
                if (key.Instance != 0)
                {
                    key.Instance = inst.HasValue ? inst.Value : FNV.Hash64(key.Instance + hashSalt);
                    if (mask_object) key.Instance = key.Instance & 0xFFFFFFF;
                }
				//NO HIGH BIT MEANS IT REFERENCES AN EA FILE.
				if (!dontChangeHighBit) ChangeHighBit(key);
				else if ((key.Group & GroupHighBit) > 0)
				{
					// When the high bit must not be set, the group's high bit is cleared instead
					// and the instance is left alone, e.g. group 0x80000002 becomes 0x00000002.
					key.Group = (key.Group ^ GroupHighBit); 
				}
			}
			return key;
		}

		/// <summary>
		/// Renames the resource held in a link, in place. Here dontChangeHighBit defaults to true,
		/// the opposite of the key helpers, so linked resources keep their high bits unless asked
		/// otherwise. externalize turns the link into a Delayed one. Only Delayed links are added
		/// to package; this class fetches Delayed links by key, while other links carry their
		/// resource inline.
		/// </summary>
		public static void CloneLinkedResource(ResourceLink link, string hashSalt, bool renumber, IDBPFPackage package, bool dontChangeHighBit = true, bool externalize=false)
		{
			if (link == null) return;
			if (externalize) link.AccessLevel = LinkAccessLevel.Delayed;
			if (renumber)
			{
				//Reduce the chance of a name collision
				if (link.Resource.Key.Instance != 0) link.Resource.Key.Instance = FNV.Hash64(link.Resource.Key.Instance + hashSalt);

				if (!dontChangeHighBit) ChangeHighBit(link.Resource.Key);
			}

			if (package != null && link.AccessLevel == LinkAccessLevel.Delayed)
				package.Add(link.Resource, DBPFCompressionType.Zlib);
		}

		/// <summary>
		/// Textures with an instance in this list are never cloned by CloneMaterial, whatever field
		/// they sit in, so materials keep referring to the source resource.
		/// </summary>
		private static ulong[] SkipTextureInstances = new ulong[] { 11878261284483434091ul };
		/// <summary>
		/// Default omit list for CloneMaterial: textures in these fields keep their source keys.
		/// CloneMaterialSet relies on the diffuse keys staying unchanged when it records them, and
		/// AddObjectSwatch clones diffuse maps itself.
		/// </summary>
		private static ShaderField[] SkipTextures = new ShaderField[] {
			ShaderField.DiffuseMap,
			ShaderField.ColorTintMask,
			ShaderField.BlendGeomMask,
			ShaderField.DirtMap
		};

		/// <summary>
		/// AddObjectSwatch leaves a mesh whose plain material uses one of these shaders without a
		/// material set, so that mesh gets no swatch.
		/// </summary>
		private static ShaderType[] UnswatchableShaders = new ShaderType[] {
			ShaderType.LightBuffer,
			ShaderType.ColorShift,
			ShaderType.Wat,
			ShaderType.Water,
			ShaderType.Ocean,
			ShaderType.ShadowVolume,
			ShaderType.Foundation
			};

		/// <summary>
		/// Hashes both variant names to 32 bits and calls the overload below. A null or empty name
		/// becomes 0, the default variant id.
		/// </summary>
		public static void CloneMaterialSet(IResourceProvider game, IDBPFPackage result, string hash_salt, MaterialSet mtst, bool renumber, string material_variant, string new_material_variant, bool clone_all, IEnumerable<uint> variants, bool include_textures)
		{
			uint matLow = string.IsNullOrEmpty(material_variant) ? 0 : FNV.Hash32(material_variant);
			uint matHigh = string.IsNullOrEmpty(new_material_variant) ? 0 : FNV.Hash32(new_material_variant);
			CloneMaterialSet(game, result, hash_salt, mtst, renumber, matLow, matHigh, clone_all, variants, include_textures);
		}

		/// <summary>
		/// Filters and renames one material set in place. Entries of variants outside the clone are
		/// dropped. Kept entries have their material link renamed, and entries of non-default
		/// variants have their textures cloned through CloneMaterial. Renamed entries of
		/// material_hash move to new_material_hash. Alpha maps that shared a recorded diffuse
		/// texture are then pointed at their own entry's diffuse map, and the entries are sorted.
		/// </summary>
		public static void CloneMaterialSet(IResourceProvider game, IDBPFPackage result, string hash_salt, MaterialSet mtst, bool renumber, uint material_hash, uint new_material_hash, bool clone_all, IEnumerable<uint> variants, bool include_textures)
		{
			if (renumber)
			{
				// The set's new name hash comes from its old hash as 8 hex digits plus the salt,
				// e.g. 0x0000ABCD hashes "0000ABCD" followed by the salt.
				mtst.NameHash = FNV.Hash32(mtst.NameHash.ToString("X8") + hash_salt);
			}

			List<IResourceKey> unwanted_textures = new List<IResourceKey>();

			// lookAtToRT is true when every entry is in default variant 0, which includes an empty
			// set; onlyOneRT is true when at most one distinct variant id appears. In either case
			// no entry is dropped.
			var lookAtToRT = mtst.Entries.All(x => x.VariantId == 0);
			var onlyOneRT = mtst.Entries.Select(x => x.VariantId).Distinct().Count() <= 1;

            // ToArray allows entries to be removed from mtst during the loop.
            foreach (var entry in mtst.Entries.ToArray())
			{
				var matr = (MaterialDefinition)entry.Material.Resource;

                //Drop the variant entries that are not part of the clone
                if (!lookAtToRT && !onlyOneRT && ((renumber && !clone_all && entry.VariantId != material_hash && entry.VariantId > 0) ||
				    (!variants.Contains(entry.VariantId) && entry.VariantId != 0)))
				{
					// An entry is dropped when the set has several variants and either a single
					// swatch is being renumbered and the entry belongs to another nonzero variant,
					// or its nonzero variant is not in variants. Example: variants {A,B},
					// material_hash A, renumber on, clone_all off: A and 0 entries stay, while B
					// and C entries go. Variant 0 is never dropped.
					mtst.Entries.Remove(entry);

					if (matr.Material.DiffuseMap != null && matr.Material.DiffuseMap.Texture != null)
						unwanted_textures.Add(matr.Material.DiffuseMap.Texture.Key);
				}
				else
				{
					// The material link is renamed with its high bits left as they are.
					CloneLinkedResource(entry.Material, hash_salt, renumber, result, true);
					if (renumber && entry.VariantId == material_hash)
					{
						// Matching uses the original variant hash, so entries of other variants
						// keep their ids.
						entry.VariantId = new_material_hash;
					}

					// Default-variant entries skip CloneMaterial and keep their names and texture
					// keys, unless every entry in the set is a default entry.
					if (entry.VariantId != 0 || lookAtToRT)
					{
						CloneMaterial(game, result, hash_salt, matr, renumber, include_textures);
					}

					// Diffuse keys are recorded for kept entries as well as dropped ones.
					// CloneMaterial leaves diffuse keys alone by default, so these are still the
					// source keys.
					if (matr.Material.DiffuseMap != null && matr.Material.DiffuseMap.Texture != null)
						unwanted_textures.Add(matr.Material.DiffuseMap.Texture.Key);
				}
			}

			foreach (var entry in mtst.Entries.ToArray())
			{
				var matr = (MaterialDefinition)entry.Material.Resource;
				// An alpha map whose texture is one of the recorded diffuse keys is replaced by
				// the shader data of the entry's own diffuse map.
				if (matr.Material.AlphaMap != null && matr.Material.AlphaMap.Texture != null  && 
                    unwanted_textures.Contains(matr.Material.AlphaMap.Texture.Key))
				{
					matr.Material.AlphaMap = matr.Material.DiffuseMap;
				}
			}

			//Set the materials to be in ascending order
			mtst.Entries = mtst.Entries.OrderBy(x => x.VariantId).ThenBy(x => x.StateId).ToList();

		}

		/// <summary>
		/// Renames a material and, when include_textures is set, clones its texture references
		/// through CloneResourceKey with the high bits set. Fields listed in omit (SkipTextures
		/// when null) and instances in SkipTextureInstances keep their source keys. Shadow-volume
		/// and colour-shift materials are renamed, but their textures are never cloned.
		/// </summary>
		public static void CloneMaterial(IResourceProvider game, IDBPFPackage result, string hash_salt, MaterialDefinition matd, bool renumber, bool include_textures, ShaderField[] omit = null)
		{
			if (omit == null) omit = SkipTextures;

			//Reduce the chance of a name collision
			if (renumber)
			{
				// The name hash is replaced by the hash of its 8-digit hex form plus the salt. The
				// rename comes before the shader check, so skipped shaders are renamed too.
				matd.MaterialName = FNV.Hash32(matd.MaterialName.ToString("X8") + hash_salt);
			}

			if (matd.Shader == ShaderType.ShadowVolume || matd.Shader == ShaderType.ColorShift) return;

			if (!include_textures) return;

			foreach (var shaderData in matd.Material.Items.Where(x=>x.Texture!=null))
			{
				if (omit.Contains(shaderData.Field) ||
					SkipTextureInstances.Contains(shaderData.Texture.Key.Instance)) continue;
				// The key on the texture reference is changed in place. The image is copied into
				// result only when result lacks the new key.
				shaderData.Texture.Key = CloneResourceKey(shaderData.Texture.Key, game, hash_salt, renumber, result);
			}
		}

		#endregion Common functions

		#region Object functions

		/// <summary>
		/// Get the set number to use for an object swatch. This value can be
		/// between 1 and the number of swatches+1. The values are taken from
		/// the Name property of the ObjectDefinition resources in the package
		/// and then any gaps in the sequence are looked for.
		/// </summary>
		private static int GetSetNumberForObjectSwatch(DBPFPackage package)
		{
			// Names are read from the definitions already in package, so a definition not yet
			// added does not count.
			var objds = package.FindAll(x => x.Type == ObjectDefinitionResource.Type).Select(x => package.FetchResource<ObjectDefinitionResource>(x)).ToArray();

			List<int> nums = new List<int>();
			foreach (var objd in objds)
			{
				// Only the text after the last underscore is searched, and its first run of digits
				// is taken, e.g. "chair_set12" gives 12 and "chair" gives nothing.
				var match = Regex.Match(objd.Name.Split('_').Last(), @"(\d+)");
				if (match.Success)
				{
					int set = int.Parse(match.Groups[1].Value);
					nums.Add(set);
				}
			}

			var max = nums.Any() ? nums.Max() : 0;
			// Returns the smallest missing number from 1 up to the largest found, e.g. {1,3} gives
			// 2, {1,2} gives 3, and no numbers give 1.
			for (int num = 0; num < max; ++num)
			{
				int check = num + 1;
				if (!nums.Contains(check))
					return check;
			}
			var set_num = max+1;
			return set_num;
		}

		/// <summary>
		/// Names objd "{name_base}_set{n}", using the number from GetSetNumberForObjectSwatch.
		/// Unless clone_all is set, it also gets the matching variant name, e.g. set 2 gives
		/// "Set2-materialVariant". Each definition must be added to package before the next call,
		/// or the next one receives the same number.
		/// </summary>
		private static void UpdateObjectSwatchNames(DBPFPackage package, ObjectDefinitionResource objd, string name_base, bool clone_all)
		{
			int set_num = GetSetNumberForObjectSwatch(package);
			var new_name = string.Format("{0}_set{1}", name_base, set_num);
			objd.Name = new_name;

			if (!clone_all)
			{
				var new_variant = string.Format("Set{0}-materialVariant", set_num);
				objd.MaterialVariant = new_variant;
			}
		}

		/// <summary>
		/// Strips the creator prefix, a trailing _set part and a trailing all-digit part from an
		/// object name, then rebuilds it as creator_base_ts. Example: creator "me" and name
		/// "me_chair_123_set2" give the base "chair" and the result "me_chair_" followed by ts.
		/// </summary>
		public static string GetNameRootFromObjectName(string object_name, string creator, string ts)
		{
			//Remove the creator from the name
			var name_base = object_name.Replace(creator + "_", "");

			//Remove the set number
			int set_index = name_base.LastIndexOf("_set");
			// Requiring set_index > 0 leaves a name that begins with "_set" unchanged.
			if (set_index > 0)
			{
				name_base = name_base.Substring(0, set_index);
			}

			//Remove any numbers at the end (timestamp)
			var numeral_index = name_base.LastIndexOf("_");
			// Only a last part that parses as an unsigned 64-bit number is removed, so "chair_v2"
			// keeps its "v2".
			if (numeral_index > 0)
			{
				var potential_numeral = name_base.Substring(numeral_index + 1);
				ulong check;
				if (ulong.TryParse(potential_numeral, out check))
				{
					name_base = name_base.Substring(0, numeral_index);
				}
			}

			//Restrict the length of the name
			var max_length = 80;

			string modified_name = string.Format("{0}_{1}_{2}", creator, name_base, ts);
			// remainder is how far the name runs past 72 characters (80 less 8); e.g. a
			// 100-character name loses 28 characters from the front of its base, leaving 72. When
			// the base is shorter than the overrun it becomes empty, and the result can stay
			// longer than 72.
			int remainder = modified_name.Length - max_length + 8;

			//Remove the first letters of the name until we're within the limit
			if (remainder > 0)
			{
				modified_name = string.Format("{0}_{1}_{2}", creator, name_base.Substring(Math.Min(remainder, name_base.Length)), ts);
			}
			return modified_name;
		}

		/// <summary>
		/// Wraps each plain material in the first definition's models in a new one-entry material
		/// set for variant "set1-MaterialVariant". Only meshes whose material key has the material
		/// definition type are wrapped, and the definition becomes a private entry of the set.
		/// </summary>
		public static void ConvertToSwatchable(DBPFPackage result)
		{
			string new_timestamp = GetTimestamp(DateTime.Now);
			// Salt for the set instances: a random int followed by the 18-digit timestamp.
			string timestamp = (new Random()).Next(Int32.MaxValue).ToString() + new_timestamp;
			PackageResourceProvider provider = new PackageResourceProvider(result);
			var objd = provider.FindAllByType(ObjectDefinitionResource.Type).FirstOrDefault().Data<ObjectDefinitionResource>();
			objd.MaterialVariant = "set1-MaterialVariant";

			int i = 0;
			foreach (var model_it in objd.Model)
			{
				var model = provider.Find(model_it).Data<Model>();
				foreach (var block in model.Lods)
				{
					// A Delayed LOD is fetched from the package by key; any other is taken from
					// the link itself.
					var lod = block.Model.AccessLevel == LinkAccessLevel.Delayed ? provider.Find(block.Model.Resource.Key).Data<ModelLOD>() : (ModelLOD)block.Model.Resource;
					foreach (var mesh in lod.Meshes)
					{
						if (mesh.Material.Resource.Key.Type == MaterialDefinition.Type)
						{
							MaterialSet set = new MaterialSet();
							// i increases with each wrapped mesh, so every new set in one call
							// gets a different instance.
							set.Key.Instance = FNV.Hash64("MTST_" + timestamp + (i++));
							MaterialSetEntry empty_entry = new MaterialSetEntry();
							empty_entry.StateId = 0;
							// The entry's variant id is the 32-bit hash of the variant name set
							// above, matching the name the definition now carries.
							empty_entry.VariantId = FNV.Hash32(objd.MaterialVariant);
							empty_entry.Material = new ResourceLink()
							{
								AccessLevel = LinkAccessLevel.Private,
								Resource = mesh.Material.Resource
							};
							set.Entries.Add(empty_entry);
							mesh.Material.Resource = set;
						}
					}
				}
			}
		}

		public static void SwatchMadness(DBPFPackage result)
		{
			string new_timestamp = GetTimestamp(DateTime.Now);
			string timestamp = (new Random()).Next(Int32.MaxValue).ToString() + new_timestamp;
			PackageResourceProvider provider = new PackageResourceProvider(result);
			var objds = provider.FindAllByType(ObjectDefinitionResource.Type).Select(x => x.Data<ObjectDefinitionResource>());
			var cobjs = provider.FindAllByType(ObjectCatalogResource.Type).Select(x => x.Data<ObjectCatalogResource>());
			var prototypes = cobjs.Select(x => x.PrototypeId).Distinct();

			foreach (var prototype_id in prototypes)
			{
				var pinsts = cobjs.Where(x => x.PrototypeId == prototype_id).Select(x => x.Key.Instance).ToArray();
				var objd_set = objds.Where(x => pinsts.Contains(x.Key.Instance)).ToArray();

				//Get the master object definition
				ResourceKey[] masters = objd_set.FirstOrDefault().Model.ToArray();
				for (int i = 0; i < objd_set.Count(); i++)
				{
					var definition = objd_set[i];

					for (int j = 0; j < definition.Model.Count; j++)
					{
						Model modl = provider.Find(definition.Model[j]).Data<Model>();
						Model original = provider.Find(masters[j]).Data<Model>();

						for (int k = 0; k < modl.Lods.Count; k++)
						{
							var block = modl.Lods[k];
							var lod = block.Model.AccessLevel == LinkAccessLevel.Delayed ? provider.Find(block.Model.Resource.Key).Data<ModelLOD>() : (ModelLOD)block.Model.Resource;
						}
					}
				}
			}
		}

		/// <summary>
		/// Makes a copy of a set of material set entries in the set to specify that
		/// a shader should be swatchable in a different variant.
		/// </summary>
		/// <param name="mtst">Materialset</param>
		/// <param name="src">Name of the source</param>
		/// <param name="dest">Name of the destination</param>
		/// <param name="hash_salt">Timestamp</param>
		/// <returns>The new entries</returns>
		public static IEnumerable<MaterialSetEntry> CopyMaterialSetEntries(MaterialSet mtst, string src, string dest, string hash_salt)
		{
			// Both variant names are hashed to 32-bit ids before copying.
			return CopyMaterialSetEntries(mtst, FNV.Hash32(src), FNV.Hash32(dest), hash_salt);
		}

		/// <summary>
		/// Makes a copy of a set of material set entries in the set to specify that
		/// a shader should be swatchable in a different variant.
		/// </summary>
		/// <param name="mtst">Materialset</param>
		/// <param name="src">Instance value of the source</param>
		/// <param name="dest">Instance value of the destination</param>
		/// <param name="hash_salt">Timestamp</param>
		/// <returns>The new entries</returns>
		public static IEnumerable<MaterialSetEntry> CopyMaterialSetEntries(MaterialSet mtst, uint src, uint dest, string hash_salt)
		{
			// The hash text includes both variant ids, e.g. salt "T", src 0x1 and dest 0x2 give
			// "T0000000100000002". Copying one source into two variants therefore yields different
			// keys.
			var hash_string = hash_salt + src.ToString("X8") + dest.ToString("X8");
			var matching_entries = mtst.Entries.Where(x => x.VariantId == src).ToArray();
			// Each copy takes the entry's state and a copy of its material link under the
			// destination variant. The set itself does not change until AddRange below.
			var copies = matching_entries.Select(x => new MaterialSetEntry()
			{
				Material = x.Material.Copy(),
				StateId = x.StateId,
				VariantId = dest
			}).ToArray();
			foreach (var new_entry in copies)
			{
				var new_matd = (MaterialDefinition)new_entry.Material.Resource;
				// Instance and material name are rehashed from their decimal values plus the hash
				// text.
				new_matd.Key.Instance = FNV.Hash64(new_matd.Key.Instance + hash_string);
				new_matd.MaterialName = FNV.Hash32(new_matd.MaterialName + hash_string);
			}
			mtst.Entries.AddRange(copies);

			//Set the materials to be in ascending order
			mtst.Entries = mtst.Entries.OrderBy(x => x.VariantId).ThenBy(x => x.StateId).ToList();

			// The returned entries are the same objects now held in mtst, so a caller that edits
			// them edits the set.
			return copies;
		}

		/// <summary>
		/// Adds a new swatch to an object already in result. It copies the catalog and definition
		/// under a new instance and names the copy with the next free set number. For every mesh it
		/// ensures a material set with default, base-variant and new-variant entries, giving the
		/// new variant its own diffuse texture copies. Returns the copied definition.
		/// </summary>
		public static ObjectDefinitionResource AddObjectSwatch(IResourceProvider game_files, DBPFPackage result, ulong instance, string creator, bool low_instance = true)
		{
			// An object whose catalog entry exists in game_files is treated as overriding a game
			// object.
			bool is_objd_override = game_files.Find(ObjectCatalogResource.Type, instance) != null;
            // The value passed in is replaced: low-instance mode holds only for non-override
            // objects whose instance fits in 32 bits, e.g. 0x00000000ABCD1234 but not
            // 0x00000001ABCD1234.
            low_instance = (!is_objd_override && (instance & 0xFFFFFFFF00000000) == 0x0);

            string new_timestamp = GetTimestamp(DateTime.Now);
			string timestamp = (new Random()).Next(Int32.MaxValue).ToString() + new_timestamp;

			PackageResourceProvider provider = new PackageResourceProvider(result);
			var cobj = provider.Find(ObjectCatalogResource.Type, instance).Data<ObjectCatalogResource>();
			var objd = provider.Find(ObjectDefinitionResource.Type, instance).Data<ObjectDefinitionResource>();
			// An object with no variant gets "set1-MaterialVariant"; the base-variant entries
			// below are keyed by the hash of this name.
			if (string.IsNullOrEmpty(objd.MaterialVariant)) objd.MaterialVariant = "set1-MaterialVariant";

			// The new instance is one past the largest definition instance in result, e.g. 0x1234
			// and 0x1236 give 0x1237.
			ulong new_objdef_instance = provider.FindAll(ObjectDefinitionResource.Type, null, null).Max(x => x.Instance) + 1;
			// For an override, a next instance that fits in 32 bits is replaced by a hashed 64-bit
			// one.
			if (is_objd_override && (new_objdef_instance & 0xFFFFFFFF00000000) == 0x0)
			{
				new_objdef_instance = FNV.Hash64(timestamp + "NEW_OBJECT_INSTANCE_FOR_OVERRIDE");
			}

			ObjectCatalogResource clone_cobj = cobj.Copy();
			ObjectDefinitionResource clone_objd = objd.Copy();
			clone_cobj.Key.Instance = new_objdef_instance;
			clone_objd.Key.Instance = new_objdef_instance;
			// The copy starts with no variant thumbnail reference.
			clone_cobj.VariantThumbnailInstance = 0;

			// Keeps the name up to its last underscore; a name with no underscore is kept whole.
			var name_base = clone_objd.Name.Contains('_') ? clone_objd.Name.Substring(0, clone_objd.Name.LastIndexOf('_')) : clone_objd.Name;
			// Runs before the copy is added to result, so the copy gets a set number the package's
			// definitions don't use yet. Passing clone_all false also gives it a new variant name.
			UpdateObjectSwatchNames(result, clone_objd, name_base, false);

			foreach (var child_key in clone_objd.Model)
			{
				var model = provider.Find(child_key).Data<Model>();
				foreach (var lod_ref in model.Lods)
				{
					ModelLOD lod = lod_ref.Model.AccessLevel == LinkAccessLevel.Delayed ? provider.Find(lod_ref.Model.Resource.Key).Data<ModelLOD>() : (ModelLOD)lod_ref.Model.Resource;
					foreach (var mesh in lod.Meshes)
					{
						// A mesh that already uses a material set goes straight to the checks
						// below.
						if (mesh.Material.Resource is MaterialSet)
						{
							//Do nothing, already set up
						}
						else if (mesh.Material.Resource is MaterialDefinition)
						{
							var shader_type = ((MaterialDefinition)mesh.Material.Resource).Shader;
							// A mesh with an unswatchable shader keeps its plain material and gets
							// no set.
							if (UnswatchableShaders.Contains(shader_type))
							{
								continue;
							}

							MaterialSet set = new MaterialSet()
							{
								Entries = new List<MaterialSetEntry>()
							};

							// The new set reuses the material's instance for both its key and its
							// reference key.
							set.Key.Instance = ((MaterialDefinition)mesh.Material.Resource).Key.Instance;
							set.ReferenceKey = set.Key;

							// The original material is copied and renamed into the default entry
							// (variant 0), and a second renamed copy becomes the base-variant
							// entry. Each copy hashes the hex of the previous values with the
							// salt, so the two end up different.
							MaterialDefinition original_mat = ((MaterialDefinition)mesh.Material.Resource).Copy();
							set.NameHash = FNV.Hash32(original_mat.MaterialName.ToString("X8") + "_SET_" + timestamp);
							original_mat.Key.Instance = FNV.Hash64(original_mat.Key.Instance.ToString("X16") + timestamp);
							original_mat.MaterialName = FNV.Hash32(original_mat.MaterialName.ToString("X8") + timestamp);

							MaterialSetEntry empty_entry = new MaterialSetEntry()
							{
								VariantId = 0,
								Material = new ResourceLink()
								{
									AccessLevel = LinkAccessLevel.Private,
									Resource = original_mat
								}
							};
							set.Entries.Add(empty_entry);

							MaterialDefinition copy_mat = original_mat.Copy();
							copy_mat.Key.Instance = FNV.Hash64(copy_mat.Key.Instance.ToString("X16") + timestamp);
							copy_mat.MaterialName = FNV.Hash32(copy_mat.MaterialName.ToString("X8") + timestamp);
							MaterialSetEntry autopop_entry = new MaterialSetEntry()
							{
								VariantId = FNV.Hash32(objd.MaterialVariant),
								Material = new ResourceLink()
								{
									AccessLevel = LinkAccessLevel.Private,
									Resource = copy_mat
								}
							};
							set.Entries.Add(autopop_entry);

							mesh.Material.Resource = set;
						}
						else
						{
							continue;
						}

						MaterialSet materialSet = (MaterialSet)mesh.Material.Resource;

						//Make sure the base variant has entries of its own
						uint minVariant = materialSet.Entries.Min(x => x.VariantId);
						// These are the entries of the base variant, found by the hash of
						// objd.MaterialVariant. If there are none, the lowest variant's entries
						// are copied to it.
						var entries = materialSet.Entries.Where(x => x.VariantId == FNV.Hash32(objd.MaterialVariant));

						if (!entries.Any()) CopyMaterialSetEntries(materialSet, minVariant, FNV.Hash32(objd.MaterialVariant), timestamp);

						minVariant = materialSet.Entries.Min(x => x.VariantId);
						// If no default entries exist, those of the lowest variant are duplicated
						// as variant 0. minVariant is read again because the copy above may have
						// added entries.
						if (minVariant != 0)
						{
							//Duplicate the lowest variant as the default entries
							CopyMaterialSetEntries(materialSet, minVariant, 0, timestamp);
						}

						// A set that already has the new variant is left alone, so a set shared by
						// several meshes is filled only once.
						if (materialSet.Entries.Any(x => x.VariantId == FNV.Hash32(clone_objd.MaterialVariant))) continue;
						//Copy the base variant's entries to the new variant
						var entries2 = CopyMaterialSetEntries(materialSet, objd.MaterialVariant, clone_objd.MaterialVariant, timestamp);

						foreach (var entry in entries2)
						{
							var matd = (MaterialDefinition)entry.Material.Resource;
							if (matd.Material.DiffuseMap != null)
							{
								// Each new-variant entry gets its own diffuse copy, renumbered
								// with both high bits and taken from the package through provider.
								// Its alpha map is pointed at the same key. Other textures keep
								// the base variant's keys.
								matd.Material.DiffuseMap.Texture.Key = CloneResourceKey(
									matd.Material.DiffuseMap.Texture.Key, provider, timestamp,
									true, result);

								if (matd.Material.AlphaMap != null)
								{
									matd.Material.AlphaMap.Texture.Key = matd.Material.DiffuseMap.Texture.Key;
								}
							}
						}
					}
				}
			}

            // Both resources are keyed to new_objdef_instance. In low-instance mode the instance
            // is masked to its low 28 bits and the group high bit is cleared, e.g. 0x12345678
            // becomes 0x02345678; otherwise both high bits are set.
            CloneResource(clone_cobj, timestamp, true, result, low_instance, low_instance, new_objdef_instance);
			CloneResource(clone_objd, timestamp, true, result, low_instance, low_instance, new_objdef_instance);

			return clone_objd;
		}

		/// <summary>
		/// Builds a new package from a game object, cloning whatever opts selects: strings, icons,
		/// rigs, slots, models with materials and textures, lights, thumbnails, footprints, catalog
		/// and definition, cutout table and cutouts. With CloneAll, the other swatches of the same
		/// prototype get their own catalog and definition and share the master's cloned resource
		/// lists. swatchable is set when any cloned mesh uses a material set.
		/// </summary>
		public static DBPFPackage CloneObj(CloneObjectOptions opts, StringTable global_stbl, IResourceProvider game, Data.FileDb.Sims4FileTable game_filetable, ulong instance, string creator, out bool swatchable)
		{
			DBPFPackage result = new DBPFPackage(null, true);

			//Create the timestamps etc
			string new_timestamp = GetTimestamp(DateTime.Now);
			string timestamp = (new Random()).Next(int.MaxValue).ToString() + new_timestamp;

			var original = game.Find(ObjectDefinitionResource.Type, instance);
			var objd = original.Data<ObjectDefinitionResource>();
			var original_object_catalog = game.Find(ObjectCatalogResource.Type, instance).Data<ObjectCatalogResource>();
			// The new prototype is hashed from the object name and the salt. Swatches are then
			// matched by comparing the original prototype, written as 16 uppercase hex digits,
			// with the file table's text.
			var new_prototype = FNV.Hash64(objd.Name + timestamp);

			//Get all object resources that relate to the cloned object
			var objds = game_filetable.ObjectItems.Where(x => x.PrototypeId == original_object_catalog.PrototypeId.ToString("X16")).Distinct();

			StringTable new_stbl = new StringTable();
			swatchable = false;

			//Add a cutout info table
			var cutout_infos = GetAllCutoutInfo(game);
			CutoutInfoTableResource cutout_table = new CutoutInfoTableResource();
			cutout_table.Key.Instance = FNV.Hash64(timestamp + "_MTBL");
			// Sequential instances start at this hash and rise by one for each catalog and
			// definition pair written below.
			ulong new_objd_instance = FNV.Hash64(timestamp + "_OBJ");

			// The master is the first swatch of the prototype in the file table, which is not
			// necessarily instance.
			var master_instance = objds.FirstOrDefault();
			var cobj = game.FindAll(ObjectCatalogResource.Type, null, (ulong)master_instance.Instance).FirstOrDefault().Data<ObjectCatalogResource>().Copy();
			var objd_master = game.FindAll(ObjectDefinitionResource.Type, null, (ulong)master_instance.Instance).FirstOrDefault().Data<ObjectDefinitionResource>().Copy();
			// The catalog copy starts with no thumbnail hash.
			cobj.Common.ThumbnailHash = 0;

			//Gather all of the material variants
			var material_variants = objds.Select(objectContentMetadata => game.FindAll(ObjectDefinitionResource.Type, null, (ulong)objectContentMetadata.Instance).FirstOrDefault().Data<ObjectDefinitionResource>()).Select(variant_objd => FNV.Hash32(variant_objd.MaterialVariant)).ToList();

			// material_variants above holds one id per swatch; CloneMaterialSet keeps only entries
			// of those variants or of variant 0.
			if (opts.Renumber)
			{
				cobj.PrototypeId = new_prototype;
			}

            //Get the name root so that it is consistent
            var original_named = objd_master.Name;
			// The name root and the variant name are both read from the master before
			// UpdateObjectSwatchNames renames it. The old variant name is the original_variant
			// that CloneMaterialSet moves to the master's new variant.
			var name_base = GetNameRootFromObjectName(original_named, creator, new_timestamp);

			//Get MaterialVariant
			var material_variant = objd_master.MaterialVariant;

			if (opts.Renumber)
			{
				// result holds no definitions yet, so the master gets set number 1.
				UpdateObjectSwatchNames(result, objd_master, name_base, opts.CloneAll);
			}

			string original_name;
			string original_desc;
			if (opts.CloneString)
			{
				// global_stbl is indexed by the original hashes, so the strings are read before
				// the hashes change.
				original_name = global_stbl[cobj.Common.NameHash];
				original_desc = global_stbl[cobj.Common.DescriptionHash];

				if (opts.Renumber)
				{
					cobj.Common.NameHash = FNV.Hash32(original_name + timestamp + "_NAME");
					cobj.Common.DescriptionHash = FNV.Hash32(original_desc + timestamp + "_DESC");
				}

				new_stbl[cobj.Common.NameHash] = original_name;
				new_stbl[cobj.Common.DescriptionHash] = original_desc;

				// The table's top byte is cleared for the language byte. new_stbl reaches result
				// only through the copies that FixLanguageSTBL adds.
				var stbl_instance = GetLocalStringTableInstance(FNV.Hash32(timestamp+"_STBL"));
				new_stbl.Key.Instance = stbl_instance;
				FixLanguageSTBL(result, stbl_instance, new_stbl, true);
			}

			if (opts.CloneIcon && objd_master.Icon != null)
			{
				var icons = objd_master.Icon.Where(x => x.Type != 0).ToArray();
				if (icons.Any())
				{
					var new_icons = new List<ResourceKey>();
					foreach (var key in icons)
					{
						// Icons and rigs are copied under renumbered keys with the group high bit
						// cleared and the instance not masked.
						new_icons.Add(CloneResourceKey(key, game, timestamp, opts.Renumber, result, true, false));
					}
					objd_master.Icon = new_icons;
				}
			}

			if (opts.CloneRig && objd_master.Rig != null)
			{
				var rigs = objd_master.Rig.Where(x => x.Type != 0).ToArray();
				if (rigs.Any())
				{
					var new_rigs = new List<ResourceKey>();
					foreach (var key in rigs)
					{
						new_rigs.Add(CloneResourceKey(key, game, timestamp, opts.Renumber, result, true, false));
					}
					objd_master.Rig = new_rigs;
				}
			}

			if (opts.CloneSlot && objd_master.Slot != null)
			{
				var slots = objd_master.Slot.Where(x => x.Type != 0).ToArray();
				if (slots.Any())
				{
					var new_slots = new List<ResourceKey>();
					foreach (var key in slots)
					{
						var slot = game.Find(key).Data<SlotResource>().Copy();
						// Slots are copied from game and renumbered in place with the group high
						// bit cleared.
						CloneResource(slot, timestamp, opts.Renumber, result, true);
						new_slots.Add(new ResourceKey(slot.Key));
					}
					objd_master.Slot = new_slots;
				}
			}


			var model_refs_new = objd_master.Model;

			// Models are walked when either models or textures are cloned, and only references
			// with a nonzero type are kept.
			if (model_refs_new != null && (opts.CloneModel || opts.CloneTextures))
			{
				model_refs_new = model_refs_new.Where(x => x.Type != 0).ToList();
				List<ResourceKey> model_refs = new List<ResourceKey>();

				foreach (var model_block in model_refs_new)
				{
					// The cutout entry is looked up by the original model instance, before the
					// model is renumbered.
					var cutout_info = cutout_infos
						.Where(x => x.Entries.Any(y=> y.ModelId == model_block.Instance))
						.Select(x => x.Entries.FirstOrDefault(y => y.ModelId == model_block.Instance)).FirstOrDefault();
					var geom = game.Find(model_block)?.Data<Model>()?.Copy();

					// A model missing from game is skipped and left out of the new list.
					if (geom == null) continue;

					// See CloneModel: materials, textures and, with CloneModel set, mesh buffers
					// are renamed and added.
					CloneModel(opts, game, ref swatchable, geom, result, timestamp, material_variant, objd_master, material_variants);

					if (opts.CloneLite)
					{
						// A light found at the model's original instance is copied and renumbered
						// with the same salt as the model.
						var light_handle = game.FindAll(LightResource.Type, null, model_block.Instance).FirstOrDefault();
						if (light_handle != null)
						{
							var light = light_handle.Data<BasicResource>().Copy();
							CloneResource(light, timestamp, opts.Renumber, result, true);
						}
					}

					if (opts.CloneModel)
					{
						// CloneResource renames geom in place, so geom.Key below is already the
						// new key.
						model_refs.Add(CloneResource(geom, timestamp, opts.Renumber, result, true));

						//Move over the cutout files also
						if (cutout_info != null)
						{
							cutout_info = cutout_info.Copy();
							// The copied cutout entry is pointed at the new model instance.
							cutout_info.ModelId = geom.Key.Instance;
							cutout_table.Entries.Add(cutout_info);
						}

						//Move over the model thumbnails
						var thumb_extra1 = game.FindAll(ThumbnailExtra1Resource.Type, null, model_block.Instance).FirstOrDefault();
						// Thumbnails stored at the original model instance are copied and
						// renumbered with the same salt as the model.
						if (thumb_extra1 != null)
						{
							var thumb = thumb_extra1.Data<BasicResource>().Copy();
							CloneResource(thumb, timestamp, opts.Renumber, result, true);
						}

						var thumb_extra2 = game.FindAll(ThumbnailExtra2Resource.Type, null, model_block.Instance).FirstOrDefault();
						if (thumb_extra2 != null)
						{
							var thumb = thumb_extra2.Data<BasicResource>().Copy();
							CloneResource(thumb, timestamp, opts.Renumber, result, true);
						}
					}
				}
				objd_master.Model = model_refs;
			}

			if (opts.CloneFootprint && objd_master.Footprint != null)
			{
				// Footprints are renumbered with both high bits set, unlike slots.
				var footprints = objd_master.Footprint.Where(x => x.Type != 0).ToArray();
				if (footprints.Any())
				{
					var new_footprints = new List<ResourceKey>();
					foreach (var key in footprints)
					{
						var slot = game.Find(key).Data<FootprintResource>().Copy();
						CloneResource(slot, timestamp, opts.Renumber, result);
						new_footprints.Add(new ResourceKey(slot.Key));
					}
					objd_master.Footprint = new_footprints;
				}
			}

			if (opts.CloneIcon && cobj.Common.VariantThumbImageHash != 0)
			{
				// Every resource at the variant thumbnail instance is copied. They share one
				// original instance and salt, so they all end with the same new instance, which
				// the catalog then takes.
				var thumbs = game.FindAllByInstance(cobj.Common.VariantThumbImageHash);
				foreach (var image in thumbs)
				{
					var thumb = image.Data<BasicResource>().Copy();
					var thumb_tgi = CloneResource(thumb, timestamp, opts.Renumber, result, true);
					cobj.Common.VariantThumbImageHash = thumb_tgi.Instance;
				}
			}

			// With Sequential, the definition and catalog share new_objd_instance; otherwise each
			// hashes its own instance with the salt. LowInstance masks the instance to 28 bits and
			// clears the group high bit.
			if (opts.CloneDefinition) CloneResource(objd_master, timestamp, opts.Renumber, result, opts.LowInstance, opts.LowInstance, opts.Sequential ? new_objd_instance : (ulong?)null);
			if (opts.CloneCatalog) CloneResource(cobj, timestamp, opts.Renumber, result, opts.LowInstance, opts.LowInstance, opts.Sequential ? new_objd_instance : (ulong?)null);

			// Advanced after the master so the next swatch gets the next instance.
			new_objd_instance++;

			if (opts.Renumber && cobj.Common.PackID != 0) cobj.Common.PackFlags.HidePackIcon = true;

			if (opts.CloneAll)
			{
				//Proceed to copy over all swatches 
				foreach (var content in objds.Where(x => x.Instance != master_instance.Instance))
				{
					var other_cobj = game.FindAll(ObjectCatalogResource.Type, null, (ulong)content.Instance).FirstOrDefault().Data<ObjectCatalogResource>().Copy();
					other_cobj.Common.ThumbnailHash = 0;
					if (opts.Renumber)
					{
						// Other swatches share the master's new prototype and string hashes.
						other_cobj.PrototypeId = new_prototype;
						other_cobj.Common.NameHash = cobj.Common.NameHash;
						other_cobj.Common.DescriptionHash = cobj.Common.DescriptionHash;
					}

					var other_objd = game.FindAll(ObjectDefinitionResource.Type, null, (ulong)content.Instance).FirstOrDefault().Data<ObjectDefinitionResource>().Copy();
					if (opts.Renumber)
					{
						// When definitions are being cloned, each one is added before the next
						// rename, so set numbers rise by one per swatch.
						UpdateObjectSwatchNames(result, other_objd, name_base, opts.CloneAll);
					}

					// The resource lists come from the master after its cloning, so every swatch
					// points at the same cloned models, icons, rigs, slots and footprints.
					other_objd.Icon = objd_master.Icon.Copy();
					other_objd.Model = objd_master.Model.Copy();
					other_objd.Rig = objd_master.Rig.Copy();
					other_objd.Slot = objd_master.Slot.Copy();
					other_objd.Footprint = objd_master.Footprint.Copy();

					if (opts.CloneIcon && other_cobj.Common.VariantThumbImageHash != 0)
					{
						var thumbs = game.FindAllByInstance(other_cobj.Common.VariantThumbImageHash);
						foreach (var image in thumbs)
						{
							var thumb = image.Data<BasicResource>().Copy();
							var thumb_tgi = CloneResource(thumb, timestamp, opts.Renumber, result, true);
							other_cobj.Common.VariantThumbImageHash = thumb_tgi.Instance;
						}
					}

					if (opts.Renumber && other_cobj.Common.PackID != 0) other_cobj.Common.PackFlags.HidePackIcon = true;

					if (opts.CloneDefinition) CloneResource(other_objd, timestamp, opts.Renumber, result, opts.LowInstance, opts.LowInstance, opts.Sequential ? new_objd_instance : (ulong?)null);
					if (opts.CloneCatalog) CloneResource(other_cobj, timestamp, opts.Renumber, result, opts.LowInstance, opts.LowInstance, opts.Sequential ? new_objd_instance : (ulong?)null);

					new_objd_instance++;
				}
			}

			//Clone the cutout table
			if (cutout_table.Entries.Count > 0 && opts.CloneMtbl)
			{
				// The table is renumbered and added before its entries' base hashes are changed
				// below.
				CloneResource(cutout_table, timestamp, opts.Renumber, result);
				foreach (var entry in cutout_table.Entries)
				{
					if (entry.BaseFileNameHash > 0 && opts.CloneCutouts)
					{
						//Grab the cutouts

						int w=10, h=10;
						// Every cutout name in a 10 by 10 grid is probed, and an image is copied
						// for each width and height pair that game has.
						for (int w2 = 0; w2 < w; w2++)
						{
							for (int h2 = 0; h2 < h; h2++)
							{
								//Format the cutout thumb name
								string cutout_string = string.Format("_{0}_{1}_f", w2, h2);
								// The source name combines the entry's base hash with a suffix
								// such as "_3_7_f"; the copy uses the model id with the same
								// suffix.
								ulong cutout_check = FNV.Hash64(entry.BaseFileNameHash, cutout_string);

								//Search for the file
								var cutout_handle = game.Find(DSTImageResource.Type, cutout_check);
								if (cutout_handle != null)
								{
									//Copy it to the new package with the new model name
									var cutout = cutout_handle.Data<BasicResource>().Copy();
									cutout.Key.Instance = FNV.Hash64(entry.ModelId, cutout_string);
									result.Add(cutout, DBPFCompressionType.Zlib);
								}
							}
						}

						// The entry's base then becomes the model id, matching the names of the
						// copied images.
						entry.BaseFileNameHash = entry.ModelId;
					}
				}
			}

            return result;
		}

		/// <summary>
		/// Reads every cutout table the game provides and drops null results.
		/// </summary>
		private static CutoutInfoTableResource[] GetAllCutoutInfo(IResourceProvider game)
		{
			return game.FindAllByType(CutoutInfoTableResource.Type)
				.Select(x => x.Data<CutoutInfoTableResource>()).Where(x=>x!=null).ToArray();
		}

        /// <summary>
        /// Walks a model's LODs and meshes. Plain materials go through CloneMaterial, and material
        /// sets go through CloneMaterialSet and set swatchable. With clone_model, the mesh links
        /// and the LOD link are renamed too, and the Delayed ones are added to result.
        /// </summary>
        public static void CloneModel(IResourceProvider game, ref bool swatchable, Model model, IDBPFPackage result, string hash_salt, string original_variant, string main_variant, List<uint> variants, bool renumber, bool clone_textures = true, bool clone_model = true, bool clone_all=false, bool externalize=false)
		{
			foreach (var block in model.Lods)
			{
				// When the link's resource is not a loaded ModelLOD, the LOD is fetched from game
				// by key and copied.
				var lod = block.Model.Resource as ModelLOD ?? game.Find(block.Model.Resource.Key).Data<ModelLOD>().Copy();
				foreach (var mesh in lod.Meshes)
				{
					var res = mesh.Material.Resource;
					if (res is MaterialDefinition)
						CloneMaterial(game, result, hash_salt, (MaterialDefinition)res, renumber, clone_textures);
					else if (res is MaterialSet)
					{
						swatchable = true;
						CloneMaterialSet(game, result, hash_salt, (MaterialSet)res, renumber, original_variant, main_variant,
							clone_all, variants, clone_textures);
					}
					if (!clone_model) continue;

					CloneLinkedResource(mesh.Material, hash_salt, renumber, result);
					
					// Externalized buffers take the LOD's group before being renamed, and
					// CloneLinkedResource turns them into Delayed links, so each one is added as
					// its own entry.
					if (externalize)
					{
						mesh.IndexBuffer.Resource.Key.Group = lod.Key.Group;
						mesh.VertexBuffer.Resource.Key.Group = lod.Key.Group;
					}

					CloneLinkedResource(mesh.VertexBuffer, hash_salt, renumber, result, true, externalize);
					CloneLinkedResource(mesh.IndexBuffer, hash_salt, renumber, result, true, externalize);
					CloneLinkedResource(mesh.VertexFormat, hash_salt, renumber, result);
					CloneLinkedResource(mesh.SkinController, hash_salt, renumber, result);
					CloneLinkedResource(mesh.ScaleOffsets, hash_salt, renumber, result);
				}

				if (!clone_model) continue;

				// The LOD object is placed into the link, so the renamed LOD is what gets added,
				// not the game's.
				block.Model.Resource = lod;
				CloneLinkedResource(block.Model, hash_salt, renumber, result);
			}
		}

		/// <summary>
		/// Same walk as the overload above, with its settings taken from opts and the master
		/// definition's variant used as the new variant name.
		/// </summary>
		public static void CloneModel(CloneObjectOptions opts, IResourceProvider game, ref bool swatchable, Model model, DBPFPackage result, string hash_salt, string original_variant, ObjectDefinitionResource master_objd, List<uint> variants)
		{
			foreach (var block in model.Lods)
			{
				var lod = block.Model.Resource as ModelLOD ?? game.Find(block.Model.Resource.Key).Data<ModelLOD>().Copy();
				foreach (var mesh in lod.Meshes)
				{
					var res = mesh.Material.Resource;
					if (res is MaterialDefinition)
						CloneMaterial(game, result, hash_salt, (MaterialDefinition)res, opts.Renumber, opts.CloneTextures);
					else if (res is MaterialSet)
					{
						swatchable = true;
						CloneMaterialSet(game, result, hash_salt, (MaterialSet)res, opts.Renumber, original_variant, master_objd.MaterialVariant, opts.CloneAll, variants, opts.CloneTextures);
					}

					if (!opts.CloneModel) continue;

					CloneLinkedResource(mesh.Material, hash_salt, opts.Renumber, result);

					if (opts.Externalize)
					{
						mesh.IndexBuffer.Resource.Key.Group = lod.Key.Group;
						mesh.VertexBuffer.Resource.Key.Group = lod.Key.Group;
					}

					CloneLinkedResource(mesh.VertexBuffer, hash_salt, opts.Renumber, result, true, opts.Externalize);
					CloneLinkedResource(mesh.IndexBuffer, hash_salt, opts.Renumber, result, true, opts.Externalize);
					CloneLinkedResource(mesh.VertexFormat, hash_salt, opts.Renumber, result);
					CloneLinkedResource(mesh.SkinController, hash_salt, opts.Renumber, result);
					CloneLinkedResource(mesh.ScaleOffsets, hash_salt, opts.Renumber, result);
				}

				if (!opts.CloneModel) continue;

				block.Model.Resource = lod;
				CloneLinkedResource(block.Model, hash_salt, opts.Renumber, result);
			}
		}


		/// <summary>
		/// Reports whether target_texture is used by any texture field of a material set entry
		/// whose variant is neither 0 nor material_variant's hash, across all the given models.
		/// Default entries and plain materials are not counted. Delayed LODs are fetched from
		/// result by key.
		/// </summary>
		public static bool FindUsages(DBPFPackage result, Model[] models, string material_variant, IResourceKey target_texture)
		{
			var matches =
				from model in models
				from lod_entry in model.Lods
				let lod = lod_entry.Model.Resource as ModelLOD ?? result.FetchResource<ModelLOD>(lod_entry.Model.Resource.Key)
				from mesh in lod.Meshes
				where mesh.Material.Resource is MaterialSet
				let set = (MaterialSet)mesh.Material.Resource
				from entry in set.Entries
				where entry.VariantId > 0 && entry.VariantId != FNV.Hash32(material_variant)
				let mat = (MaterialDefinition)entry.Material.Resource
				from data in mat.Material.Items
				where data.Texture != null
				select data;

			var usage = matches.Any(x => x.Texture.Key.Equals(target_texture));

			return usage;
		}

		/// <summary>
		/// Makes each default (variant 0) entry of every material set use the textures of the first
		/// nonzero variant found in that set, pairing entries by state and fields by field id. Does
		/// nothing when any definition in result has no variant name.
		/// </summary>
		public static void RelinkFakeObjectSwatch(DBPFPackage result)
		{
			var objd_tgis = result.FindAll(x => x.Type == ObjectDefinitionResource.Type);
			if (objd_tgis.Select(result.FetchResource<ObjectDefinitionResource>).Any(x => string.IsNullOrEmpty(x.MaterialVariant)))
				return;

			var models = result.FindAll(x => x.Type == Model.Type).Select(x => result.FetchResource<Model>(x));
			foreach (var model in models)
			{
				foreach (var modelLODEntry in model.Lods)
				{
					var lod = modelLODEntry.Model.Resource as ModelLOD ?? result.FetchResource<ModelLOD>(result.FindKey(modelLODEntry.Model.Resource.Key));
					foreach (var mesh in lod.Meshes.Where(x => x.Material.Resource is MaterialSet))
					{
						var materialSet = (MaterialSet)mesh.Material.Resource;
						// Only the first distinct nonzero variant id is used; when there is none,
						// FirstOrDefault gives 0.
						var variants = materialSet.Entries.Where(x => x.VariantId != 0).Select(x => x.VariantId).Distinct().FirstOrDefault();

						//Set the materials using the first set as a default
						foreach (var empty_entry in materialSet.Entries.Where(x => x.VariantId == 0))
						{
							//Find the first variant that matches the material state
							var first_entry = materialSet.Entries.FirstOrDefault(x => x.VariantId == variants && x.StateId == empty_entry.StateId);
							if (first_entry != null)
							{
								var empty_mat = empty_entry.Material.Resource as MaterialDefinition;
								var first_mat = first_entry.Material.Resource as MaterialDefinition;

								if (empty_mat != null && first_mat != null)
								{
									//Go through the material fields looking for matches
									foreach (var empty_field in empty_mat.Material.Items.Where(x => x.Texture != null))
									{
										var first_field = first_mat.Material.Items.FirstOrDefault(x => x.Field == empty_field.Field &&
											x.Texture != null);
										if (first_field != null)
										{
											empty_field.Texture = first_field.Texture;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes one object swatch: its thumbnail, every resource at its instance, and the
		/// entries of its variant from each of its models' material sets. Their diffuse textures
		/// are deleted unless another variant still uses them. Finishes with
		/// RelinkFakeObjectSwatch, whose exceptions are only written to debug output. Returns early
		/// when no definition has that instance.
		/// </summary>
		public static void DeleteObjectSwatch(DBPFPackage result, ulong instance)
		{
			//Get the objd
			var objdHandle = result.FindAll(x => x.Instance == instance && x.Type == ObjectDefinitionResource.Type).FirstOrDefault();
			if (objdHandle == null) return;

			//Get the cobj so we can find the thumbnail
			var cobj_handle = result.FindAll(x => x.Instance == instance && x.Type == ObjectCatalogResource.Type).FirstOrDefault();
			var cobj = result.FetchResource<ObjectCatalogResource>(cobj_handle);

			//Get the thumbnail reference
			var thumbHandle = result.FindAll(x => x.Instance == cobj.Common.VariantThumbImageHash && x.Type == DSTImageResource.Type).FirstOrDefault();
			if (thumbHandle != null)
			{
				//Delete the thumbnail explicitly.  We're not trying to see if another item uses it
				result.Remove(thumbHandle);
			}

			// The definition is read before the removal below, because its model list and variant
			// name are still needed afterward.
			var objd = result.FetchResource<ObjectDefinitionResource>(objdHandle);

			//Delete all object TGIs that match up to the instance
			var others = result.FindAll(x => x.Instance == instance);
			foreach (var resource in others.ToArray()) result.Remove(resource);

			// The models are those whose keys appear in the definition's model list.
			var models = result.FindAll(x => x.Type == Model.Type && objd.Model.Contains(new ResourceKey(x))).Select(result.FetchResource<Model>).ToArray();
			foreach (var model in models)
			{
				foreach (var entry in model.Lods)
				{
					var lod = entry.Model.Resource as ModelLOD ?? result.FetchResource<ModelLOD>(entry.Model.Resource.Key);
					foreach (var mesh in lod.Meshes)
					{
						if (mesh.Material.Resource is MaterialSet)
						{
							var mtst = (MaterialSet)mesh.Material.Resource;
							var s = mtst.Entries.Select(x => x.VariantId.ToString("X8")).Distinct().ToArray();
							Debug.WriteLine(s);

							// Entries of this swatch's variant are removed. Each texture check
							// runs after its entry is removed and uses FindUsages, which ignores
							// this variant and variant 0.
							var empty_entries = mtst.Entries.Where(x => x.VariantId == FNV.Hash32(objd.MaterialVariant)).ToArray();
							foreach (var entry2 in empty_entries)
							{
								mtst.Entries.Remove(entry2);
								var mat_def = (MaterialDefinition)entry2.Material.Resource;

								if (mat_def.Material.DiffuseMap != null)
								{
									//Delete the texture if it isn't used anywhere else in the file
									if (!FindUsages(result, models, objd.MaterialVariant, mat_def.Material.DiffuseMap.Texture.Key))
										result.Remove(mat_def.Material.DiffuseMap.Texture.Key);
								}
							}
						}
					}
				}
			}

			try
			{
				RelinkFakeObjectSwatch(result);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex);
			}
		}

        #endregion

        /// <summary>
        /// Copies animation clips into a new package by name. Each name is hashed with FNV.Hash64
        /// and duplicates collapse; the first resource at that instance is copied with its key
        /// unchanged. Names with no matching resource are skipped.
        /// </summary>
        public static DBPFPackage CloneAnimation(IResourceProvider source, IEnumerable<string> original_clip)
        {
            DBPFPackage result = new DBPFPackage(null, true);
            var hashes = original_clip.Select(x => FNV.Hash64(x)).Distinct();
            foreach (var hash in hashes)
            {
                var anim_handle = source.FindAllByInstance(hash).FirstOrDefault();
                if (anim_handle != null)
                {
                    var anim = anim_handle.Data<ClipResource>().Copy();
                    result.Add(anim, DBPFCompressionType.Zlib);
                }
            }
            return result;
        }

    }
}
