/*
 * A section with version and type numbers and an untyped sequence of items.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SolneNia.IO.VFX.SWB
{
	public interface ISection
	{
		ushort Version { get; }

		ushort Type { get; }

		IEnumerable Items { get; }
	}
}
