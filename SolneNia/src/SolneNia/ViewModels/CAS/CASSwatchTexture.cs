/*
 * Represents one texture slot of a CAS swatch, chosen by CASTextureType, and resolves, loads,
 * imports and relinks its image. Diffuse, shadow, specular and colour-shift images are found
 * through keys on the swatch's part resource, while normal and emission images are found through
 * texture fields of the material shaders on the root's LOD geometry. The image is loaded lazily
 * from the global source and its concrete format is picked from the found resource's type.
 * MakeLocal and Dereference change which resource backs the slot, and SetImageKey then rewrites
 * the matching keys on every swatch of the root and, for mesh textures, the shader fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.CAS;

public class CASSwatchTexture : Sims4SwatchTextureBase, ISims4ShaderTexture
{
	private Sims4Image image;

	public CASSwatchTexture(IResourceProvider remoteSource, IDBPFPackage localPackage, CASSwatch parent,
		CASTextureType field) : base(remoteSource, localPackage, parent)
	{
		TextureType = field;
	}

	public CASSwatch? CASSwatch => Parent as CASSwatch;

	/// <summary>
	/// Mesh textures are referenced by geometry material shaders rather than only by the part
	/// resource, which changes how they are found and relinked.
	/// </summary>
	public bool IsMeshTexture => TextureType is CASTextureType.Normal or CASTextureType.Emission;
	public override bool IsReadonly => false;
	public CASTextureType TextureType { get; }
	public override string Name => TextureType.ToString();

	/// <summary>
	/// Local means the local package itself holds a resource at this slot's key.
	/// </summary>
	public override bool IsLocal => FindImage(LocalSource) != null;
	
	public override void Import(string file)
	{
		if (!IsLocal)
		{
			// The write must land on a local copy, never on the global resource.
			MakeLocal(!SwatchParent.CatalogRoot.IsOverride);
		}

		// LRLE images are re-encoded from a conversion to their own extension; an RLE2
		// colour-shift mask receives L8 DDS data; all other cases use the base import.
		if (Image is LRLEImageResource lrle)
		{
			lrle.Data = LRLEImageResource.ImportToLRLE(TC.ConvertData(file, lrle.Extension, true));
		}
		else if (TextureType is CASTextureType.ColorShiftMask && Image is RLE2ImageResource r2)
		{
			r2.DDS = TC.ConvertData(file, "L8", true);
		}
		else
		{
			base.Import(file);
		}
	}

	public override ShaderField ShaderField
	{
		get
		{
			switch (TextureType)
			{
				case CASTextureType.Normal: return ShaderField.NormalMap;
				case CASTextureType.Emission: return ShaderField.EmissionMap;
				case CASTextureType.Shadow: return ShaderField.ShadowTextureData;
				case CASTextureType.Diffuse: return ShaderField.DiffuseMap;
				case CASTextureType.Specular: return ShaderField.SpecularMap;
				default: return ShaderField.None;
			}
		}
	}

	public override IResourceKey Key => FindImage(GlobalSource);

	public override Sims4Image Image
	{
		get
		{
			if (image == null)
			{
				image = GetImage(GlobalSource);
			}

			return image;
		}
	}

	protected IResourceHandle FindImage(IResourceProvider p)
	{
		var part = (CASPartResource) CASSwatch.SwatchResource;
		switch (TextureType)
		{
			// Diffuse first looks for the key retyped as LRLE, then for the key as stored.
			case CASTextureType.Diffuse: return p.Find(part.DiffuseMap.OfType(LRLEImageResource.Type)) ?? p.Find(part.DiffuseMap);
			case CASTextureType.Shadow: return p.Find(part.ShadowMap);
			case CASTextureType.Specular: return p.Find(part.SpecularMap);
			case CASTextureType.ColorShiftMask: return p.Find(part.ColorShiftMask);
			case CASTextureType.Normal:
			case CASTextureType.Emission: return FindModelImage(p);
			default: return null;
		}
	}

	/// <summary>
	/// Lazily yields shaders whose field matches this slot across every part of every LOD, logging
	/// and skipping parts without geometry.
	/// </summary>
	public IEnumerable<ShaderData> FindShadersForField()
	{
		foreach (var lod in CASSwatch.CASRoot.Lods)
		{
			foreach (var part in lod.Parts)
			{
				if (part.Geometry == null)
				{
					BRADATOLog.Instance.Log(LogLevel.Debug, "CAS geometry not found.");
					continue;
				}
				
				foreach (var shader in part.Geometry.Material.Items)
				{
					if (shader.Field == ShaderField) yield return shader;
				}
			}
		}
	}

	public IResourceHandle FindModelImage(IResourceProvider p)
	{
		// Distinct collapses the same texture key shared by several LODs; the first key the
		// provider resolves is used.
		return FindShadersForField().Select(x => x.Texture?.Key)
			.Distinct()
			.Select(p.Find)
			.FirstOrDefault(x => x != null);
	}

	protected Sims4Image GetImage(IResourceProvider p)
	{
		var resource = FindImage(p);

		// Missing diffuse, shadow or colour-shift images become an empty RLE2; found ones load as
		// LRLE, DST or, for any other type, RLE2. Mesh maps load as DST, specular as DST or RLES,
		// and an unknown type yields null.
		switch (TextureType)
		{
			case CASTextureType.Diffuse:
			case CASTextureType.Shadow:
			case CASTextureType.ColorShiftMask:
				if (resource == null)
				{
					return new RLE2ImageResource();
				}
				
				if (resource.Type == LRLEImageResource.Type)
				{
					return resource.Data<LRLEImageResource>();
				}
				
				if (resource.Type == DSTImageResource.Type)
				{
					return resource.Data<DSTImageResource>();
				}
				
				return resource.Data<RLE2ImageResource>();

			case CASTextureType.Normal:
			case CASTextureType.Emission:
				return resource?.Data<DSTImageResource>() ?? new DSTImageResource();
				
			case CASTextureType.Specular:
				if (resource == null)
				{
					return CreateRLESImage();
				}
				
				if (resource.Type == DSTImageResource.Type)
				{
					return resource.Data<DSTImageResource>();
				}
				
				return resource.Data<RLESImageResource>();
		}

		return null;
	}

	private RLESImageResource CreateRLESImage()
	{
		// A missing specular becomes a 512x1024 RLES whose DDS comes from an image created with
		// alpha and whose mask from one created without.
		var diffuse = TC.CreateImage(512, 1024, true);
		var specular = TC.CreateImage(512, 1024, false);

		var rle = new RLESImageResource()
		{
			DDS = TC.ConvertData("png", "dds", diffuse.SaveBytes(), true),
			RawMaskData = specular.SaveBytes()
		};

		return rle;
	}

	public override void Dereference()
	{
		var image = Image;
		var oldKey = new ResourceKey(image.Key);
		// Nothing is removed when there is no image or its key has instance 0.
		if (image == null || image.Key.Instance == 0)
		{
			return;
		}

		LocalPackage.Remove(image);
		this.image?.Dispose();
		this.image = null;

		// An empty key (instance 0) makes SetImageKey drop the mesh shader field and clear swatch
		// keys that pointed at the old instance.
		var key = new ResourceKey();
		SetImageKey(key, oldKey);
	}

	public override void MakeLocal(bool renumber)
	{
		var oldKey = new ResourceKey(Image.Key);
		// An already local image keeps its key, which is only pushed out again to swatches and
		// shaders.
		if (IsLocal)
		{
			SetImageKey(new ResourceKey(Image.Key), oldKey);
			return;
		}

		var time = CloneUtils.GetTimestamp(DateTime.Now);
		var image = ObjectCloneExtensions.Clone(Image);

		// A renumbered copy gets group 0x80000000 and an instance from an FNV-64 hash of the
		// timestamp, old instance and package filename joined as a string; a kept key is instead
		// removed from the global cache.
		if (renumber || oldKey.Instance == 0)
		{
			image.Key.Group = 0x80000000;
			image.Key.Instance = FNV.Hash64(time + image.Key.Instance + LocalPackage.Filename); 
		}
		else
		{
			// Remove from global cache
			UnCache(image.Key);
		}
		
		LocalPackage.Add(image, DBPFCompressionType.Zlib);

		// The clone replaces the cached image so later reads see the local copy.
		this.image = image;
		SetImageKey(image.Key, oldKey);
	}
	
	private void SetImageKey(IResourceKey k, IResourceKey oldKey)
	{
		if (IsMeshTexture)
		{
			CASSwatch.CASRoot.IncludeMesh();

			foreach (var geo in CASSwatch.CASRoot.Lods.SelectMany(x => x.Parts).Select(x => x.Geometry))
			{
				if (geo == null)
				{
					BRADATOLog.Instance.Log(LogLevel.Debug, "Geometry resource not found.");
					continue;
				}
				
				// A missing shader field is created only when there is a key to point at; a zero
				// key removes the field.
				var shader = geo.Material.Items.FirstOrDefault(x => x.Field == ShaderField);
				if (shader == null)
				{
					if (k.Instance == 0)
					{
						continue;
					}
					
					shader = new()
					{
						Field = ShaderField,
						Texture = new ExternalResource(),
						Typecode = ShaderFieldDataType.Texture
					};
					
					geo.Material.Items.Add(shader);
				}

				if (k.Instance > 0)
				{
					shader.Texture.Key.Set(k);
				}
				else
				{
					// Remove shader field altogether
					geo.Material.Items.Remove(shader);
				}
			}
		}

		foreach (var s in CASSwatch.CASRoot.Swatches.OfType<CASSwatch>())
		{
			IResourceKey t;
			switch (TextureType)
			{
				case CASTextureType.Diffuse: t = s.CASPart.DiffuseMap; break;
				case CASTextureType.Shadow: t = s.CASPart.ShadowMap; break;
				case CASTextureType.Specular: t = s.CASPart.SpecularMap; break;
				case CASTextureType.Normal: t = s.CASPart.NormalMap; break;
				case CASTextureType.Emission: t = s.CASPart.EmissionMap; break;
				case CASTextureType.ColorShiftMask: t = s.CASPart.ColorShiftMask; break;
				default: throw new InvalidOperationException("Unknown CAS texture type");
			}

			// A swatch is retargeted only when its slot held the old instance, or every swatch is
			// when the old instance was 0; e.g. old X with swatches at X and Y retargets just the
			// first. The slot keeps its own type, adopting k's only if it had none.
			if (t.Instance.Equals(oldKey.Instance) || oldKey.Instance == 0) t.Set(k.OfType(t.Type));
			if (t.Type == 0) t.Type = k.Type;
		}
	}

	public override void Dispose()
	{
		base.Dispose();
		// Clearing the cache makes the next Image read load again.
		image = null;
	}

	public override byte[] DefaultTextureForType()
	{
		var type = TextureType;
		// Alpha is generated only when the current image has no separate mask.
		bool alpha = !Image.HasMask;
		int width;
		int height;

		// Specular and emission default to 512x1024, normal to 1024x1024, and every other type to
		// 1024x2048.
		switch (type)
		{
			case CASTextureType.Specular:
			case CASTextureType.Emission:
				width = 512;
				height = 1024;
				break;
			case CASTextureType.Normal:
				width = 1024;
				height = 1024;
				break;
			default:
				width = 1024;
				height = 2048;
				break;
		}

		return TC.CreateImage(width, height, alpha).SaveBytes();
	}
}
