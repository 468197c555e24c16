/*
 * The levels use bits 28 and 29; Delayed, 0x30000000, sets the bits of both Private and External.
 */
namespace SolneNia.Data.IO.Core
{
	public enum LinkAccessLevel
	{
		Public = 0x0,
		Private = 0x10000000,
		External = 0x20000000,
		Delayed = 0x30000000
	}
}
