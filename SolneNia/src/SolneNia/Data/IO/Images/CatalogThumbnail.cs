/*
 * Holds a catalog thumbnail whose stored Data is JNG-compressed. Bitmap decodes it, and the
 * RawImageData getter re-saves that bitmap as bytes. The RawImageData setter loads the given bytes
 * into a bitmap and JNG-compresses it into Data. DisplayName looks the key up in the shared
 * resource name cache.
 */
using SolneNia.Data.IO.Core;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Images
{
	public class CatalogThumbnail : Sims4Image, IDisplayName
	{
		/// <summary>
		/// The parameterless constructor builds a key whose type is 0.
		/// </summary>
		public CatalogThumbnail() : this(0) { }
		public CatalogThumbnail(IResourceKey key) : base(key) { }
		public CatalogThumbnail(uint type) : this(new ResourceKey(type)) { }

		[JsonIgnore]
		[Browsable(false)]
		public override string Extension => "png";

		public override IBitmap Bitmap
		{
			get
			{
				// Missing or empty data gives a blank image instead of a decode attempt.
				if (this.Data == null || this.Data.Length == 0)
				{
					return TC.CreateImage();
				}

				return TC.JNG.DecompressImage(this.Data, false);
			}
		}

		[JsonIgnore]
		[Browsable(false)]
		public override byte[] RawImageData
		{
			get => Bitmap.SaveBytes();
			set
			{
				// Null or empty input clears Data to a zero-length array rather than compressing.
				if (value == null || value.Length == 0)
				{
					this.Data = new byte[0];
					return;
				}

				IBitmap b = TC.CreateImage();
				b.LoadBytes(value);
				this.Data = TC.JNG.CompressImage(b, false, CompressOption.None);
			}
		}

		/// <summary>
		/// Falls back to an empty string when the cache has no name for this key.
		/// </summary>
		public string DisplayName => BRADATO.ResourceNameCache.Default.GetNonGeneric(Key.Type, Key.Instance, Key.Group) ?? string.Empty;
	}
}
