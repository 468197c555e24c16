/*
 * Reads and writes a pond swatch resource: a version checked against 4, the shared swatch block in
 * Common, then one uint.
 */
using System.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class PondResource : BuyBuildSwatchResource
{
	public static uint Type = 0x5003333C;

	public PondResource()
		: this(new ResourceKey(Type))
	{
	}

	public PondResource(IResourceKey key)
		: base(key)
	{
	}

	uint u1;
	public uint U1
	{
		get => u1;
		set
		{
			if (u1 == value) return;
			u1 = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public override void Read(Stream stream)
	{
		var s = new BinaryStreamWrapper(stream);
		Version = s.ReadUInt32(); this.CheckVersion(4);
		// Common reads from the same stream as s, so its bytes sit between the version and U1, and
		// Write keeps that order.
		Common.Read(stream);
		U1 = s.ReadUInt32();
	}
	public override void Write(Stream stream)
	{
		var s = new BinaryStreamWrapper(stream);
		s.Write(Version);
		Common.Write(stream);
		s.Write(U1);
	}
}
