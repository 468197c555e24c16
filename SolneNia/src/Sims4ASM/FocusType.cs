/*
 * Focus types with XmlEnum text. Several XML values contain spaces, such as "upper body", so
 * documents must carry that exact spaced lowercase text.
 */
namespace Sims4ASM
{
	public enum FocusType
	{
		[System.Xml.Serialization.XmlEnum("undefined")]
		Undefined,
		[System.Xml.Serialization.XmlEnum("none")]
		None,
		[System.Xml.Serialization.XmlEnum("head")]
		Head,
		[System.Xml.Serialization.XmlEnum("upper body")]
		UpperBody,
		[System.Xml.Serialization.XmlEnum("body only")]
		BodyOnly,
		[System.Xml.Serialization.XmlEnum("full body")]
		FullBody,
		[System.Xml.Serialization.XmlEnum("side to side body only")]
		SideToSideBodyOnly,
	}
}
