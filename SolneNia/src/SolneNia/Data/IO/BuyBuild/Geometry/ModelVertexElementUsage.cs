/*
 * Model vertex usages, numbered from 0; the CAS enum numbers them from 1.
 */
namespace SolneNia.Data.IO.BuyBuild.Geometry
{
	public enum ModelVertexElementUsage
	{
		Position = 0x0,
		Normal = 0x1,
		UV = 0x2,
		BlendIndex = 0x3,
		BlendWeight = 0x4,
		Tangent = 0x5,
		Color = 0x6,
	}
}
