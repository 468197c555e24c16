/*
 * Combinable 32-bit flags: None is zero, and the other three occupy bits 0 to 2.
 */
using System;

namespace SolneNia.Data.IO.Package
{
	[Flags]
	public enum IndexFlags : UInt32
	{
		None = 0,
		ConstantType = 1 << 0,
		ConstantGroup = 1 << 1,
		ConstantInstanceEx = 1 << 2
	}
}
