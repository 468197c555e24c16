/*
 * CAS vertex element formats are numbered from 1; zero names no member.
 */
namespace SolneNia.Data.IO.CAS.Geometry
{
	public enum VertexElementFormat
	{
		Float = 1,
		Byte = 2,
		ARGB = 3,
		Uint = 4,
	}
}
