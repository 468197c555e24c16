/*
 * Clones a model's LOD geometry and materials into an output package and caches the cutout info
 * tables found in a resource provider. CloneModel walks every LOD and each of its meshes. For each
 * mesh it sends the material to MaterialCloneUtils, and when model cloning is enabled it also
 * clones the material link and the mesh buffers, vertex format, skin controller and scale offsets.
 * GetAllCutoutInfo reads all cutout tables once per provider and reuses that array on later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Logging;

namespace SolneNia.Core
{
	public class ModelCloneUtils
	{
		/// <summary>
		/// Keyed by provider instance; the code shown never removes or refreshes an entry.
		/// </summary>
		static readonly Dictionary<IResourceProvider, CutoutInfoTableResource[]> CutoutCache
			= new Dictionary<IResourceProvider, CutoutInfoTableResource[]>();

		public static CutoutInfoTableResource[] GetAllCutoutInfo(IResourceProvider game)
		{
			if (!CutoutCache.TryGetValue(game, out var cut))
			{
				var list = new List<CutoutInfoTableResource>();
				// Tables that fail to load are logged and skipped, and null results are dropped,
				// so the cached array holds only tables that were read.
				foreach (var cutHandle in game.FindAllByType(CutoutInfoTableResource.Type))
				{
					try
					{
						var resource = cutHandle.Data<CutoutInfoTableResource>();
						if (resource == null)
							continue;
						list.Add(resource);
					}
					catch (Exception ex)
					{
						BRADATOLog.Instance.Log(ex);
					}
				}

				cut = list.ToArray();
				CutoutCache[game] = cut;
			}

			return cut;
		}

		#region model cloning

		/// <summary>
		/// swatchable is only ever set to true here, when any mesh uses a material set; a caller
		/// must set it to false beforehand.
		/// </summary>
		public static void CloneModel(CloneObjectOptions opts, IResourceProvider game, ref bool swatchable,
			Model model, IDBPFPackage result, string hashSalt, string originalVariant, ObjectDefinitionResource masterObjd,
			List<uint> variants)
		{
			foreach (var lodEntry in model.Lods)
			{
				// just clone them whatever, always clone everything

				var lod = (lodEntry.Model.Resource as ModelLOD)
						   ?? game.Find(lodEntry.Model.Resource.Key).Data<ModelLOD>().Copy();

				// change stuff like the shaders used
				foreach (var mesh in lod.Meshes)
				{
					IPackedResource matObj = mesh.Material.Resource;
					if (matObj is MaterialDefinition matd)
					{
						MaterialCloneUtils.CloneMaterial(game, result, hashSalt, matd, opts.Renumber,
							opts.CloneTextures);
					}
					else if (matObj is MaterialSet mtst)
					{
						swatchable = true;

						// Uses the string overload, so an empty original or master variant name
						// becomes hash 0.
						MaterialCloneUtils.CloneMaterialSet(game, result, hashSalt, mtst, opts.Renumber,
							originalVariant, masterObjd.MaterialVariant, opts.CloneAll, variants, opts.CloneTextures);
					}

					// Materials are cloned even when model cloning is off; only the geometry links
					// below are skipped.
					if (!opts.CloneModel)
						continue;

					LinkedResourceCloneUtils.CloneLinkedResource(mesh.Material, hashSalt, opts.Renumber,
						result, dontChangeHighBit: true, externalize: false);

					// The buffer groups are changed before cloning so the cloned buffer keys carry
					// the LOD's group.
					if (opts.Externalize)
					{
						// set buffers to the same group as the lod
						mesh.IndexBuffer.Resource.Key.Group = lod.Key.Group;
						mesh.VertexBuffer.Resource.Key.Group = lod.Key.Group;
					}

					LinkedResourceCloneUtils.CloneLinkedResource(mesh.VertexBuffer, hashSalt, opts.Renumber, result,
						dontChangeHighBit: true, externalize: opts.Externalize);

					LinkedResourceCloneUtils.CloneLinkedResource(mesh.IndexBuffer, hashSalt, opts.Renumber, result,
						dontChangeHighBit: true, externalize: opts.Externalize);

					LinkedResourceCloneUtils.CloneLinkedResource(mesh.VertexFormat, hashSalt, opts.Renumber, result,
						dontChangeHighBit: true, externalize: false);

					LinkedResourceCloneUtils.CloneLinkedResource(mesh.SkinController, hashSalt, opts.Renumber, result,
						dontChangeHighBit: true, externalize: false);

					LinkedResourceCloneUtils.CloneLinkedResource(mesh.ScaleOffsets, hashSalt, opts.Renumber, result,
						dontChangeHighBit: true, externalize: false);
				}

				if (!opts.CloneModel)
					continue;

				// Links the entry to the loaded or copied LOD so the clone below writes that
				// edited object.
				lodEntry.Model.Resource = lod;
				LinkedResourceCloneUtils.CloneLinkedResource(lodEntry.Model, hashSalt, opts.Renumber, result,
					dontChangeHighBit: true, externalize: false);
			}
		}
		#endregion
	}
}
