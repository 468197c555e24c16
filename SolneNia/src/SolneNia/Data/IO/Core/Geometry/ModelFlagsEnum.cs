/*
 * Model flags are single bits from 0x1 to 0x400, with None as zero. Because the enum has no
 * [Flags], a combination such as IsPortal|UsesCutout = 0x220 prints as 544 rather than as names.
 */
namespace SolneNia.Data.IO.Core.Geometry
{
	public enum ModelFlagsEnum
	{
		None								= 0x00000000,
		UsesInstancedShader					= 0x00000001,
		VerticalScaling						= 0x00000002,
		RequiresProceduralLightMap			= 0x00000004,
		UsesTreeInstanceShader				= 0x00000008,
		HorizontalScaling					= 0x00000010,
		IsPortal							= 0x00000020,
		UsesCounterCutout					= 0x00000040,
		ShareTerrainLightmap				= 0x00000080,
		UsesWallLightMap					= 0x00000100,
		UsesCutout							= 0x00000200,
		InstanceWithFullTransform			= 0x00000400,
	}
}
