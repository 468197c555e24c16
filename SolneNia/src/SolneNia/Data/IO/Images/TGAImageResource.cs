using SolneNia.Data.IO.Core;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Images
{
	public class TGAImageResource : Sims4Image
	{
		public static uint Type = 0x2F7D0006;

		public TGAImageResource() : base(Type) { }
		public TGAImageResource(IResourceKey key) : base(key) { }

		public override string Extension => "tga";

		/// <summary>
		/// Stored bytes are returned unchanged and loaded by the base Bitmap.
		/// </summary>
		public override byte[] RawImageData { get => Data; set => Data = value; }
	}
}
