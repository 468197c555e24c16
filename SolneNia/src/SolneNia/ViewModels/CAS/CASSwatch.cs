/*
 * Acts as the view model for one swatch of a CAS part: it wraps the part resource, builds its
 * per-type texture slots on first use and offers commands that import, export or generate
 * placeholder textures. Every edit path first makes the selected CASSwatchTexture local, writes
 * new image data, then calls OnTextureImported, which refreshes the view and updates the mannequin
 * for diffuse changes. Body type changes rebuild the thumbnail choices, because which thumbnail
 * kinds are allowed depends on the body type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.ViewModels.CAS.Categorization;
using SolneNia.ViewModels.Generic;
using SolneNia.Util;

namespace SolneNia.ViewModels.CAS
{
	public class CASSwatch : Sims4SwatchContent
	{		
		public CASSwatch(IResourceProvider remoteSource, IDBPFPackage localPackage, CASStandalone parent, CASPartResource swatchResource)
			: base(remoteSource, localPackage, parent, swatchResource)
		{
			// A variant thumbnail key that has an instance but no type gets the DST image type as
			// a default.
			if (CASPart.VariantThumb.Instance > 0 && CASPart.VariantThumb.Type == 0)
			{
				CASPart.VariantThumb.Type = DSTImageResource.Type;
			}
		}

		public override IEnumerable<Tag> Tags => CASPart.Tags;
		
		public override List<Sims4SwatchTextureBase> Textures
		{
			get
			{
				// Texture slots are built lazily on read, whenever the base list is still null.
				if (base.Textures == null)
				{
					InitTextures();
				}

				return base.Textures;
			}
		}

		public override Sims4SwatchTextureBase DefaultTexture =>
			Textures.OfType<CASSwatchTexture>()
				.FirstOrDefault(x => x.TextureType == CASTextureType.Diffuse);

		public CASPartResource CASPart => (CASPartResource)SwatchResource;

		public CASStandalone CASRoot => (CASStandalone) Root;

		public CASCategorizationManagerViewModel Categorization => CASRoot.Categorization;

		public override IEnumerable<ISims4ShaderTexture> ExportTextures =>
			Textures.OfType<ISims4ShaderTexture>().Where(x => x.ShaderField == ShaderField.DiffuseMap);

		protected override bool RequireAlpha()
		{
			return true;
		}

		protected override void SwatchResourceOnPropertyChanged(object? sender, PropertyChangedEventArgs property_changed_event_args)
		{
			base.SwatchResourceOnPropertyChanged(sender, property_changed_event_args);

			// The thumbnail types allowed by CanUseSwatchThumbnailType depend on BodyType, so the
			// thumbnail view models are rebuilt and the multiple-types flag is re-announced.
			if (property_changed_event_args.PropertyName == "BodyType")
			{
				InitSwatchThumbnailViewModels();
				OnPropertyChanged("HasMultipleSwatchThumbnailTypes");
			}
		}

		protected override bool CanUseSwatchThumbnailType(SwatchThumbnailViewModel stvm)
		{
			// Image thumbnails are refused for hair, facial hair, beard stubble and lipstick, and
			// allowed for every other body type; other thumbnail kinds defer to the base rule.
			if (stvm is SwatchThumbailImageViewModel)
			{
				switch (CASPart.BodyType)
				{
					case BodyType.Hair:
					case BodyType.FacialHair:
					case BodyType.BeardStubble:
					case BodyType.Lipstick:
						return false;
				}

				return true;
			}
			
			return base.CanUseSwatchThumbnailType(stvm);
		}

		protected override void ExecuteImportTexture(object parameter)
		{
			// An explicit CASSwatchTexture parameter wins over the selection; the texture is
			// copied into the local package before import, with a new key unless the root is an
			// override.
			var p = (parameter as CASSwatchTexture) ?? SelectedTexture as CASSwatchTexture;
			
			(p ?? SelectedTexture).MakeLocal(!CASRoot.IsOverride);

			try
			{
				base.ExecuteImportTexture(p);
			}
			catch (Exception e)
			{
				// Import failures are shown to the user instead of propagating out of the command.
				Window.ShowException(e);
			}
		}

		public override void OnTextureImported()
		{
			base.OnTextureImported();
			if (SelectedTexture is CASSwatchTexture s)
			{
				// Only a diffuse change touches the mannequin; other maps are refreshed by the
				// base call alone.
				if (s.TextureType == CASTextureType.Diffuse)
				{
					CASRoot.Mannequin.Update(CASPart);
				}
			}
		}

		protected override void ExecuteExportTexture()
		{
			var fpo = FilePickerOptions.TextureFilePicker();
			var dialog = Window.GetSaveFilepath(fpo);
			
			if (!dialog.Result)
			{
				return;
			}
			
			var existingTexture = SelectedTexture as CASSwatchTexture;
			// Reading Image forces the lazy load, so Export has data to write.
			_ = existingTexture.Image;
			var file = dialog.FileName;
			
			existingTexture.Export(file);
			UserFileUtil.ShowFile(file);
		}

		public void GenerateBlankBump()
		{
			if (!(SelectedTexture is CASSwatchTexture d && d.TextureType == CASTextureType.Normal))
			{
				return;
			}
			
			if (!d.IsLocal)
			{
				d.MakeLocal(!CASRoot.IsOverride);
			}
			
			var raw = SelectedTexture.Image.Bitmap;
			// The blank normal map matches the current normal image's size and fills all four
			// channels with 132.
			var image = TC.CreateImage(raw.Width, raw.Height, true, new(){R = 132, G = 132, B = 132, A = 132});
			
			SelectedTexture.Image.RawImageData = TC.ConvertData("png", "dds", image.SaveBytes(), true);
			OnTextureImported();
		}
		
		public void GenerateBlankShadow()
		{
			if (!(SelectedTexture is CASSwatchTexture d && d.TextureType == CASTextureType.Shadow))
			{
				return;
			}
			
			if (!d.IsLocal)
			{
				d.MakeLocal(!CASRoot.IsOverride);
			}
			
			// Shadow size comes from the diffuse texture; the fill is white with zero alpha,
			// converted to DDS.
			var raw = DefaultTexture.Image.Bitmap;
			var masked = SelectedTexture.Image;
			var image = TC.CreateImage(raw.Width, raw.Height, true, new(){R = 255, G = 255, B = 255, A = 0});
			
			SelectedTexture.Image.RawImageData = TC.ConvertData("png", "dds", image.SaveBytes(), true);
			OnTextureImported();
		}
		
		public void GenerateBlankSpec()
		{
			if (!(SelectedTexture is CASSwatchTexture d && d.TextureType == CASTextureType.Specular))
			{
				return;
			}
			
			if (!d.IsLocal)
			{
				d.MakeLocal(!CASRoot.IsOverride);
			}
			
			var original = DefaultTexture.Image;
			var masked = SelectedTexture.Image;
			
			var raw = original.Bitmap;
			// The specular map is half the diffuse size on each axis, e.g. 1024x2048 becomes
			// 512x1024; its mask is the diffuse alpha and its colour is the colour-reduced
			// diffuse, both resized to match.
			int w = raw.Width / 2;
			int h = raw.Height / 2;
			
			var mask = raw.ExtractAlphaMask().Resize(w, h);
			var image = original.Bitmap.ReduceColors().Resize(w, h);
			
			masked.RawImageData = TC.ConvertData("png", "dds", image.SaveBytes(), true);
			masked.RawMaskData = mask.SaveBytes();
			
			OnTextureImported();
		}

		/// <summary>
		/// Sets the order of the texture slots shown for a swatch.
		/// </summary>
		private static readonly CASTextureType[] TextureTypes =
		{
			CASTextureType.Diffuse, 
			CASTextureType.Shadow, 
			CASTextureType.Specular, 
			CASTextureType.Normal, 
			CASTextureType.Emission,
			CASTextureType.ColorShiftMask 
		};

		protected override void InitTextures()
		{
			List<CASTextureType> types = new List<CASTextureType>(TextureTypes);
			// Normal and emission maps live in the mesh materials, so without any LOD there is
			// nowhere to find or store them.
			if (!CASRoot.Lods.Any())
			{
				types.Remove(CASTextureType.Normal);
				types.Remove(CASTextureType.Emission);
			}
			
			base.Textures = types.Select(x => 
				new CASSwatchTexture(RemoteSource, LocalPackage, this, x)).OfType<Sims4SwatchTextureBase>().ToList();
		}
		
		public override bool CanExecuteBlankTexture(object? context)
		{
			// Specular is always allowed, because ExecuteBlankTexture regenerates it from the
			// diffuse instead of clearing it.
			return base.CanExecuteBlankTexture(context) || SelectedTexture.ShaderField == ShaderField.SpecularMap;
		}

		public override void ExecuteBlankTexture(object? context)
		{
			if (SelectedTexture is not CASSwatchTexture x) return;
			
			// Specular is rebuilt from the diffuse; every other type has its image removed and its
			// key cleared.
			if (x.TextureType == CASTextureType.Specular)
			{
				GenerateBlankSpec();
			}
			else
			{
				x.Dereference();
			}

			OnTextureImported();
		}
	}
}
