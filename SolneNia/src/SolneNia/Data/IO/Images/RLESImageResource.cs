/*
 * Handles an RLES image, which is stored as a DDS colour image plus a separate mask. Read splits
 * the stream into DDS bytes, kept in ddsData, and a mask bitmap, kept in cache_mask. Write
 * recombines the two with ImportToRLES. The mask is exposed as bitmap bytes with a png extension.
 * Dispose releases both.
 */
using Gibbed.Draneto.TextureCompress;
using Gibbed.IO;
using SolneNia.Data.IO.Core;
using System.ComponentModel;
using System.IO;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Images
{
	public class RLESImageResource : Sims4Image
	{
		public static uint Type = 0xBA856C78;
		/// <summary>
		/// The mask bitmap stays null until Read or the RawMaskData setter creates it.
		/// </summary>
		private IBitmap cache_mask = null!;

		public RLESImageResource() : base(Type) { }
		public RLESImageResource(IResourceKey key) : base(key) { }

		public override string Extension => "dds";
		public override string MaskExtension => "png";

		private byte[] ddsData = null!;
		[JsonIgnore]
		[Browsable(false)]
		public byte[] DDS
		{
			get => ddsData;
			set
			{
				if (Equals(ddsData, value))
					return;
				ddsData = value;
				IsChanged = true;
				OnPropertyChanged(nameof(RawImageData));
				OnPropertyChanged(nameof(Bitmap));
				OnPropertyChanged(nameof(DDS));
			}
		}

		public override byte[] RawImageData { get => DDS; set => DDS = value; }
		public override bool HasMask => true;
		public override byte[] RawMaskData
		{
			// Returns null while no mask has been loaded.
			get => cache_mask?.SaveBytes();
			set
			{
				// Creates the mask bitmap lazily, then reuses it for later loads.
				if (cache_mask == null)
					cache_mask = TC.CreateImage();
				cache_mask.LoadBytes(value);
				IsChanged = true;
				OnPropertyChanged(nameof(RawMaskData));
				OnPropertyChanged(nameof(MaskBitmap));
			}
		}
		public override IBitmap Bitmap => TC.DDS.DecompressImage(DDS, false);
		public override IBitmap MaskBitmap => cache_mask;

		public override void Dispose()
		{
			base.Dispose();

			DDS = null!;
			cache_mask?.Dispose();
			cache_mask = null!;
		}

		public override void Read(Stream stream)
		{
			using (var dds = new MemoryStream())
			using (var mask = new MemoryStream())
			{
				// Splits the RLES data into two separate streams, one for the DDS image and one
				// for the mask.
				RLEUtilities.ExportFromRLES(stream, dds, mask, Endian.Little);
				dds.Position = 0;
				mask.Position = 0;
				DDS = dds.ToArray();
				if (cache_mask == null)
					cache_mask = TC.CreateImage();
				cache_mask.LoadBytes(mask.ToArray());
			}
		}

		public override void Write(Stream stream)
		{
			// Needs both DDS and cache_mask to be set, usually by an earlier Read or by the
			// setters.
			RLEUtilities.ImportToRLES(DDS, cache_mask, stream);
			base.Write(stream);
		}
	}
}
