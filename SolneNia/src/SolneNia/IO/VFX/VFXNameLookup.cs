/*
 * Builds a map from 64-bit FNV hashes to visual-effect names, parsed once, on first use, from the
 * tail of the first merged visual-effects resource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;

namespace SolneNia.IO.VFX;

public class VFXNameLookup
{
	public static Dictionary<ulong, string> Map = new();

	static VFXNameLookup()
	{
		var buffer = BRADATO.Query.All<VisualEffectsMergedResource>().First().Data;

		// Look for the start of the map by identifying 4 consecutive 0xFF bytes from the end of the buffer
		int count = 0;
		long mapStart = 0;
		for (int i = 4; i < buffer.Length - 4; i++)
		{
			if (buffer[buffer.Length - i - 1] == 0xFF)
			{
				count++;
			}
			else
			{
				count = 0;
			}

			if (count == 4)
			{
				// E.g. length 100: the run at indices 89–92 completes at i=10, so mapStart is 93,
				// just past the run.
				mapStart = buffer.Length - i;
				mapStart += 3;

				break;
			}
		}

		using var reader = new MemoryStream(buffer);
		var stream = new BinaryStreamWrapper(reader);
		reader.Position = mapStart;

		uint something = stream.ReadUInt32(ByteOrder.BigEndian);
		// Each zero-terminated name is followed by a four-byte value, and 0xFFFFFFFF ends the
		// list.
		while (something != uint.MaxValue)
		{
			var text = stream.ReadString(StringType.ZeroDelimited);
			Console.WriteLine(text);

			something = stream.ReadUInt32();
			Map[FNV.Hash64(text)] = text;
		}
	}
}
