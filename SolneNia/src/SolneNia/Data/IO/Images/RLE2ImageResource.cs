/*
 * Stores an RLE2-encoded image in Data. The DDS property converts it to DDS bytes on every read
 * and back to RLE2 on every write, through RLEUtilities.ConvertDDS. RawImageData and Bitmap both
 * go through DDS.
 */
using Gibbed.Draneto.TextureCompress;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Images
{
	public class RLE2ImageResource : Sims4Image
	{
		public static uint Type = 0x3453CF95;

		public RLE2ImageResource() : base(Type) { }
		public RLE2ImageResource(IResourceKey key) : base(key) { }

		[JsonIgnore]
		[Browsable(false)]
		public byte[] DDS
		{
			get
			{
				// An empty payload yields an empty array without calling the converter.
				if (Data.Length == 0)
					return new byte[] { };

				return RLEUtilities.ConvertDDS(Data);
			}
			set
			{
				if (Equals(DDS, value))
					return;

				Data = RLEUtilities.ConvertDDS(value);
				OnPropertyChanged(nameof(DDS));

				// RawImageData and Bitmap are both derived from DDS, so listeners of those
				// properties are told too.
				IsChanged = true;
				OnPropertyChanged(nameof(RawImageData));
				OnPropertyChanged(nameof(Bitmap));
			}
		}

		public override string Extension => "dds";

		public override byte[] RawImageData { get => DDS; set => DDS = value; }

		public override bool RequiresAlpha => true;

		public override IBitmap Bitmap => TC.DDS.DecompressImage(DDS, false);
	}
}
