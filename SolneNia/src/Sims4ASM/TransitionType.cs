/*
 * Transition types, serialized to XML as "linear" or "time_masked".
 */
namespace Sims4ASM
{
    public enum TransitionType
	{
		[System.Xml.Serialization.XmlEnum("linear")]
		Linear,
		[System.Xml.Serialization.XmlEnum("time_masked")]
		TimeMasked,
    }
}
