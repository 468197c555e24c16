/*
 * Names the 16-bit compression codes a package record can carry.
 */
using System;

namespace SolneNia.Data.IO.Package
{
	public enum DBPFCompressionType : UInt16
	{
		Uncompressed = 0x0000,
		Zlib = 0x5A42,
		InternalCompression = 0xFFFF,
		StreamableCompression = 0xFFFE,
		DeletedRecord = 0xFFE0
	}
}
