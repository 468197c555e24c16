/*
 * Batch-edits every CAS part resource in a package, grouping parts by prototype id and skipping
 * groups whose parts all have a version above 38. For each remaining group it may look up a
 * matching game part whose opposite-gender link leads to a second game part. Every part in the
 * group is then raised to version 40, and missing gender, occult, texture-space, default-flag and
 * species data is filled in. When an opposite part was found, a recoloured copy linked to each
 * part is added to the package. Vertex stitching then runs on the group's first part. The
 * cas_parts cache is shared across calls.
 */
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace SolneNia.UI.Cheats.Batch
{
	public class AllGenderCASCheatCode : BatchResourceEditor
	{
		/// <summary>
		/// Built lazily from the game file table on first need and reused by later calls on the
		/// same instance: one part per prototype id, kept only if some LOD has models.
		/// </summary>
		private List<CASPartResource> cas_parts;

		public override string TitleText => "BatchFix_AllGenderCASCheatCode";

		public override IEnumerable<uint> ResourceTypes => new[]
		{
			CASPartResource.Type
		};

		/// <summary>
		/// Set true as soon as any group is processed, because every part in it is always
		/// rewritten.
		/// </summary>
		public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
		{
			needs_modification = false;
			List<CASPartResource> all_cas_parts = new List<CASPartResource>();
			foreach (var r in resource_handles)
			{
				// A resource that fails to load is logged and left out, so one bad entry does not
				// stop the batch.
				try
				{
					var res = p.FetchResource<CASPartResource>(r);
					all_cas_parts.Add(res);
				}
				catch (Exception e)
				{
					BRADATOLog.Instance.Log(e);
				}
			}

			foreach (var prototype in all_cas_parts.GroupBy(x => x.PrototypeId))
			{
				// A mixed group, for example versions 38 and 40, is still processed as a whole.
				if (prototype.All(x => x.Version > 38u))
				{
					continue;
				}

				CASPartResource r = prototype.FirstOrDefault();
				CASPartResource opposite_part = null;
				CASPartResource opposite_part2 = null;
				// The opposite-part search runs only when the lowest-Level LOD has models and the
				// package holds no geometry resources.
				var first_high_lod = r.Lods.OrderBy(x => x.Level).FirstOrDefault();
				if (first_high_lod != null && first_high_lod.LodModels.Any() &&
					!p.Entries.Any(x => x.Type == GeometryResource.Type))
				{
					// Prototype ids are compared as 16 uppercase hex digits, for example 0x1A
					// becomes "000000000000001A".
					var service_item = AppModel.Instance.GameFileTable.CASItems.FirstOrDefault(x => x.PrototypeId == prototype.Key.ToString("X16"));
					if (service_item != null)
					{
						opposite_part2 = AppModel.Instance.GlobalFiles.Find(CASPartResource.Type, (ulong)service_item.Instance)
							?.Data<CASPartResource>();
					}
					else
					{
						if (cas_parts == null)
							cas_parts = AppModel.Instance.GameFileTable.CASItems
								.GroupBy(x => x.PrototypeId)
								.Select(x => x.FirstOrDefault())
								.Where(x => x != null)
								.Select(x => AppModel.Instance.GlobalFiles.Find(CASPartResource.Type, (ulong)x.Instance)
									?.Data<CASPartResource>())
								.Where(x => x != null && x.Lods != null &&
									x.Lods.Any(y => y.LodModels.Any()))
								.ToList();

						// Picks the first cached part whose lowest-Level LOD models all appear,
						// matched by instance, among this part's lowest-Level LOD models.
						CASPartResource candidate = cas_parts
							.Select(c => new { c, lod = c.Lods.OrderBy(x => x.Level).FirstOrDefault() })
							.Where(a => a.lod.LodModels.All(x => first_high_lod.LodModels.Any(y => y.Instance == x.Instance)))
							.Select(a => a.c)
							.FirstOrDefault();
						Debug.WriteLine("Found");

						opposite_part2 = candidate;
					}

					// The matched game part is only a step; the part its nonzero
					// OppositeGenderPart instance names becomes the template for the copies.
					if (opposite_part2 != null && opposite_part2.OppositeGenderPart != 0)
					{
						opposite_part = AppModel.Instance.GlobalFiles.Find(CASPartResource.Type, opposite_part2.OppositeGenderPart)
							?.Data<CASPartResource>();
					}
				}

				foreach (var r2 in prototype)
				{
					r2.VersionRaw = 40u;
					needs_modification = true;
					// Gender tags are added only when exactly one of Male and Female is set, and a
					// tag already present is not added again.
					if (r2.AgeGender.Male != r2.AgeGender.Female)
					{
						if (r2.AgeGender.Male && r2.Tags.All(x => x.TagValue != TagValue.GenderAppropriate_Male))
						{
							r2.Tags.Add(new Tag(TagCategory.GenderAppropriate, TagValue.GenderAppropriate_Male));
						}

						if (r2.AgeGender.Female && r2.Tags.All(x => x.TagValue != TagValue.GenderAppropriate_Female))
						{
							r2.Tags.Add(new Tag(TagCategory.GenderAppropriate, TagValue.GenderAppropriate_Female));
						}
					}

					if (r2.Tags.All(x => x.Category != TagCategory.Occult))
					{
						r2.Tags.Add(new Tag(TagCategory.Occult, TagValue.Occult_Human));
					}

					if (r2.AdditionalTextureSpace == BodyType.None)
					{
						r2.AdditionalTextureSpace = r2.BodyType;
					}

					// The single default flag is swapped for per-gender flags that follow the
					// part's own age-gender.
					if (r2.PartFlags.DefaultForBodyType)
					{
						r2.PartFlags.DefaultForBodyType = false;
						r2.PartFlags2.DefaultForBodyTypeFemale = r2.AgeGender.Female;
						r2.PartFlags2.DefaultForBodyTypeMale = r2.AgeGender.Male;
					}

					if (r2.Species == Species.None)
					{
						r2.Species = Species.Human;
					}

					if (opposite_part != null)
					{
						var new_opposite_cas_part = opposite_part.Copy<CASPartResource>();
						new_opposite_cas_part.Key.Group = r2.Key.Group;
						// The copy's instance and prototype id are hashed from the source values
						// with "_opposite", and the instance also gets its top bit set.
						new_opposite_cas_part.Key.Instance = FNV.Hash64(r2.Key.Instance, "_opposite") | 0x8000000000000000;
						new_opposite_cas_part.DiffuseMap = r2.DiffuseMap.Copy<IResourceKey>();
						new_opposite_cas_part.ShadowMap = r2.ShadowMap.Copy<IResourceKey>();
						new_opposite_cas_part.PrototypeId = FNV.Hash32(r2.PrototypeId, "_opposite");
						new_opposite_cas_part.VariantThumb.Set(r2.VariantThumb);
						new_opposite_cas_part.DisplayIndex = r2.DisplayIndex;
						new_opposite_cas_part.SecondaryDisplayIndex = r2.SecondaryDisplayIndex;
						new_opposite_cas_part.OppositeGenderPart = r2.Key.Instance;

						// The copy keeps its template's other tags, but its colour tags and
						// swatches are replaced by the source part's.
						var tags = r2.Tags
							.Where(x => ColorCategories.Contains(x.Category))
							.Select(x => new Tag(x.Category, x.TagValue))
							.ToArray();
						new_opposite_cas_part.Tags.RemoveAll(x => ColorCategories.Contains(x.Category));
						new_opposite_cas_part.Tags.AddRange(tags);
						new_opposite_cas_part.SwatchColors.Clear();
						new_opposite_cas_part.SwatchColors.AddRange(r2.SwatchColors);

						new_opposite_cas_part.Name = r2.Name + "_opposite";
						p.Add(new_opposite_cas_part, Data.IO.Package.DBPFCompressionType.Zlib);

						// This gives a two-way link: the copy points to r2 and r2 points to the
						// copy.
						r2.PartFlags2.RestrictOppositeFrame = true;
						r2.OppositeGenderPart = new_opposite_cas_part.Key.Instance;
					}
				}
				// Stitching uses the group's first part only, with the package as the resource
				// source.
				CASVertexStitchUtility.StitchVertices(r, new PackageResourceProvider(p));
			}
		}

		Data.IO.Tags.TagCategory[] ColorCategories = new Data.IO.Tags.TagCategory[]
		{
			Data.IO.Tags.TagCategory.Color,
			Data.IO.Tags.TagCategory.ColorPalette,
			Data.IO.Tags.TagCategory.EyeColor,
			Data.IO.Tags.TagCategory.HairColor
		};
	}
}
