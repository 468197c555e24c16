/*
 * One-dimensional blend modes, serialized to XML as "blend" or "ceiling".
 */
namespace Sims4ASM
{
	public enum Blend1DMode
	{
		[System.Xml.Serialization.XmlEnum("blend")]
		Blend,
		[System.Xml.Serialization.XmlEnum("ceiling")]
		Ceiling,
	}
}
