/*
 * Model vertex element formats, numbered densely from 0x0 to 0x10. The same names differ in value
 * from the CAS VertexElementFormat: Float is 0 here but 1 there.
 */
namespace SolneNia.Data.IO.BuyBuild.Geometry
{
	public enum ModelVertexElementFormat
	{
		Float = 0x0,
		Float2 = 0x1,
		Float3 = 0x2,
		Float4 = 0x3,
		UByte4 = 0x4,
		ColorUByte4 = 0x5,
		Short2 = 0x6,
		Short4 = 0x7,
		UByte4N = 0x8,
		Short2N = 0x9,
		Short4N = 0xA,
		UShort2N = 0xB,
		UShort4N = 0xC,
		Dec3N = 0xD,
		UDec3N = 0xE,
		Float16_2 = 0xF,
		Float16_4 = 0x10,
	}
}
