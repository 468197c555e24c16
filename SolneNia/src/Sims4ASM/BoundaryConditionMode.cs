/*
 * Boundary condition modes, written to XML as "pass" or "provide".
 */
namespace Sims4ASM
{
    public enum BoundaryConditionMode
	{
		[System.Xml.Serialization.XmlEnum("pass")]
		Pass,
		[System.Xml.Serialization.XmlEnum("provide")]
		Provide,
	}
}
