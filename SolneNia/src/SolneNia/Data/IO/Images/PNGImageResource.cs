/*
 * Image resource whose RawImageData reads and writes Data directly, with no Swizzle step, and
 * whose extension is png.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class PNGImageResource : Sims4Image
{
	public static uint Type = 0x2F7D0004;

	public PNGImageResource()
		: base(Type)
	{
	}

	public PNGImageResource(IResourceKey key)
		: base(key)
	{
	}

	public override string Extension => "png";

	public override byte[] RawImageData { get => Data; set => Data = value; }
}
