/*
 * Base for image resources. Each subclass supplies an Extension and RawImageData. By default,
 * Bitmap and MaskBitmap build a new bitmap from the raw bytes on each access. ImageExtensionMap
 * maps resource type ids to file extensions for all concrete subclasses.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Images
{
	public abstract class Sims4Image : BasicResource, IImagePreview
	{
		/// <summary>
		/// Built once by reflection over this assembly. It includes each concrete Sims4Image
		/// subclass that has a parameterless constructor and a field named Type. For example,
		/// TGAImageResource maps 0x2F7D0006 to "tga", while CatalogThumbnail has no Type field and
		/// is left out. Two classes with the same Type value would make ToDictionary throw during
		/// type initialisation.
		/// </summary>
		public static Dictionary<uint, string> ImageExtensionMap = (
			from t in from t in typeof(Sims4Image).Assembly.GetTypes()
				   where typeof(Sims4Image).IsAssignableFrom(t) && t.IsAbstract == false
				   select new { t, ctor = t.GetConstructor(new Type[] { }) }
			where t.ctor != null
			let type_field = t.t.GetField(@"Type")
			where type_field != null
			let inst = (Sims4Image)t.ctor.Invoke(new object[] { })
			select new { inst, type_id = (uint)type_field.GetValue(null) }
			into t
			select new { t.type_id, t.inst.Extension }).ToDictionary(k => k.type_id, v => v.Extension);

		protected Sims4Image() : base() { }
		protected Sims4Image(uint type) : base(type) { }
		protected Sims4Image(IResourceKey key) : base(key) { }

		[Browsable(false)]
		[JsonIgnore]
		public abstract string Extension { get; }

		[Browsable(false)]
		[JsonIgnore]
		public virtual string MaskExtension => Extension;

		[Browsable(false)]
		[JsonIgnore]
		public virtual bool HasMask => false;

		[Browsable(false)]
		[JsonIgnore]
		public abstract byte[] RawImageData { get; set; }

		[Browsable(false)]
		[JsonIgnore]
		public virtual byte[] RawMaskData { get => new byte[] { }; set { } }

		[Browsable(false)]
		[JsonIgnore]
		public virtual bool RequiresAlpha => false;

		[Browsable(false)]
		[JsonIgnore]
		public virtual IBitmap Bitmap
		{
			get
			{
				var image = TC.CreateImage();
				image.LoadBytes(RawImageData);
				return image;
			}
		}

		[Browsable(false)]
		[JsonIgnore]
		public virtual IBitmap MaskBitmap
		{
			get
			{
				var image = TC.CreateImage();
				image.LoadBytes(RawMaskData);
				return image;
			}
		}

		/// <summary>
		/// The preview is simply the main Bitmap, so each call decodes again.
		/// </summary>
		IBitmap IImagePreview.PreviewImage => Bitmap;

		public virtual void ClearCache()
		{
		}
	}
}
