/*
 * Wraps one catalog swatch of Build/Buy content and exposes its object definition, price, tags,
 * material variant, trim and meshes to the view. Resources are found through GlobalSource and
 * cached lazily in the objectDefinition and trim fields, so the first read does the search and
 * later reads reuse the result. MaterialVariantId feeds MaterialDefinitions, and both can depend
 * on ObjectDefinition. That is why the ObjectDefinition setter raises change notices for all
 * three. Models, LOD level and meshes come from the parent BuyBuildRoot, whose preview texture is
 * refreshed after an import.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using HelixToolkit.Wpf;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy;

public class BuyBuildSwatchContent : Sims4SwatchContent, IMesh
{
	/// <summary>
	/// Shader fields that RemoveShaders marks as omitted, together with ShadowDecalMap.
	/// </summary>
	public static ShaderField[] OmittedShaderFields = new ShaderField[] {
		ShaderField.FloorCubeMap, ShaderField.FloorGridMap, ShaderField.AlphaMap,
		ShaderField.DirtOverlay, ShaderField.CubeEnvMap, ShaderField.CubeMapTex,
		ShaderField.EnvCubeMap
	};

	private ObjectDefinitionResource objectDefinition;

	private TrimResource trim;

	public BuyBuildSwatchContent(BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(parent, swatchResource)
	{
		// A definition exists only when the swatch resource is a catalog definition resource;
		// otherwise ObjectDefinition returns null without searching.
		HasDefinition = swatchResource is IBuyBuildCatalogDefinitonResource;
	}

	public BuyBuildSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
	{
		HasDefinition = swatchResource is IBuyBuildCatalogDefinitonResource;
	}

	public bool HasDefinition { get; }

	public BuyBuildSwatchResource BuyBuildSwatchResource => (BuyBuildSwatchResource)SwatchResource;

	public ObjectDefinitionResource ObjectDefinition
	{
		get
		{
			if (!HasDefinition) return null;
			if (objectDefinition == null)
			{
				// A failed lookup leaves the field null, so the next read searches again.
				objectDefinition = GlobalSource.Find(SwatchResource.Key.OfType(ObjectDefinitionResource.Type))?.Data<ObjectDefinitionResource>();
				if (objectDefinition != null)
				{
					// On first load the definition's price is overwritten with the catalog price.
					// For example, a catalog price of 120 and a definition price of 100 make the
					// definition 120.
					if ((long?)objectDefinition.SimoleonPrice != BuyBuildSwatchResource.Common.SimoleonPrice)
						objectDefinition.SimoleonPrice = (uint)BuyBuildSwatchResource.Common.SimoleonPrice;
				}
			}
			return objectDefinition;
		}
		set
		{
			// An equal value returns early, so no change flag or notices fire.
			if (object.Equals(objectDefinition, value)) return;
			objectDefinition = value;
			IsChanged = true;
			OnPropertyChanged(nameof(MaterialVariantId));
			OnPropertyChanged(nameof(MaterialDefinitions));
			OnPropertyChanged(nameof(ObjectDefinition));
		}
	}

	public BuyBuildSims4CustomContent BuyBuildRoot => Parent as BuyBuildSims4CustomContent;

	public override IEnumerable<Tag> Tags
	{
		get
		{
			foreach (TagEntry tagEntry in Common.Tags)
			{
				Tag tag = new Tag();
				tag.TagValue = tagEntry.Tag;
				yield return tag;
			}
		}
	}

	public CTProduct Common => ((IBuyBuildCatalogResource)SwatchResource).Common;

	public virtual int Price
	{
		get
		{
			if (SwatchResource is IBuyBuildCatalogResource resource)
				return resource.Common.SimoleonPrice;
			return 0;
		}
	}

	public virtual uint MaterialVariantId
	{
		get
		{
			// Variant resources store the id directly; otherwise the definition's MaterialVariant
			// name is hashed with 32-bit FNV.
			if (SwatchResource is IBuyBuildCatalogVariantResource tmv)
				return tmv.MaterialVariant;

			var definition = ObjectDefinition;
			if (definition != null)
				return FNV.Hash32(definition.MaterialVariant);

			// Thrown when the swatch is neither a variant nor backed by a found definition.
			throw new System.InvalidOperationException();
		}
	}

	/// <summary>
	/// Union drops duplicates between the base materials and those found in each model for the
	/// current variant. MaterialVariantId is read inside the lambda, so it only runs, and can only
	/// throw, once a model key is enumerated.
	/// </summary>
	public override IEnumerable<MaterialDefinition> MaterialDefinitions => base.MaterialDefinitions.Union(
		BuyBuildRoot.ModelKeys(this).SelectMany(x => MaterialsFromModel(x, MaterialVariantId)));

	public virtual TrimResource Trim
	{
		get
		{
			if (trim == null)
			{
				// Only trim swatches have a trim key. For any other swatch Trim stays null, and
				// the check repeats on each read.
				if (SwatchResource is IBuildTrim cts)
				{
					trim = GlobalSource.Find(cts.TrimKey)?.Data<TrimResource>();
				}
			}
			return trim;
		}
	}

	public IEnumerable<MaterialSet> TrimMaterials
	{
		get
		{
			var matdKey = Trim?.MaterialSet;
			if (matdKey != null)
			{
				// Every resource sharing the material set's instance is scanned and those of type
				// MaterialSet are kept, so the key's other parts are not compared.
				return GlobalSource
					.FindAllByInstance(matdKey.Instance)
					.Where(x => x.Type == MaterialSet.Type)
					.Select(x => x.Data<MaterialSet>());
			}
			return Enumerable.Empty<MaterialSet>();
		}
	}

	public virtual IEnumerable<MeshData> RenderableMeshes => BuyBuildRoot.SelectedLodLevel?.RenderableMeshes ?? Enumerable.Empty<MeshData>();

	public virtual string GetModelPrefix(Model model)
	{
		// This is the model's position in the root's list, e.g. "[2] " for the third model. A
		// model not in the list gives "[-1] ".
		return $"[{BuyBuildRoot.Models.ToList().IndexOf(model)}] ";
	}

	public override void RemoveShaders()
	{
		// Union removes duplicates within the combined fields before they are appended.
		OmittedShaders.AddRange(OmittedShaderFields.Union(new[] {
			ShaderField.ShadowDecalMap,
		}));
	}

	public override void OnTextureImported()
	{
		base.OnTextureImported();
		// The null-conditional calls skip the refresh when there is no root or no selected LOD
		// level.
		BuyBuildRoot?.SelectedLodLevel?.RefreshTexture();
	}
}
