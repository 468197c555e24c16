/*
 * CAS vertex usages are numbered from 1, and Index jumps to 10.
 */
namespace SolneNia.Data.IO.CAS.Geometry
{
	public enum VertexElementUsage
	{
		Position = 1,
		Normal = 2,
		UV = 3,
		BlendIndex = 4,
		BlendWeight = 5,
		Tangent = 6,
		Color = 7,
		Index = 10,
	}
}
