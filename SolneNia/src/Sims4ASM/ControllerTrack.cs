/*
 * Controller track names for XML serialization. Each member carries an XmlEnum attribute, so
 * documents must use the lowercase attribute text, such as "normalplus", and not the C# member
 * name.
 */
namespace Sims4ASM
{
    public enum ControllerTrack
	{
		[System.Xml.Serialization.XmlEnum("normal")]
		Normal,
		[System.Xml.Serialization.XmlEnum("normalplus")]
		NormalPlus,
		/// <summary>
		/// XML names that contain underscores, such as "normal_additive", map to members with the
		/// underscore dropped.
		/// </summary>
		[System.Xml.Serialization.XmlEnum("normal_additive")]
		NormalAdditive,
		[System.Xml.Serialization.XmlEnum("low")]
		Low,
		[System.Xml.Serialization.XmlEnum("lowplus")]
		LowPlus,
		[System.Xml.Serialization.XmlEnum("high")]
		High,
		[System.Xml.Serialization.XmlEnum("highplus")]
		HighPlus,
		[System.Xml.Serialization.XmlEnum("ultra")]
		Ultra,
		[System.Xml.Serialization.XmlEnum("ultraplus")]
		UltraPlus,
		[System.Xml.Serialization.XmlEnum("locomotionoverlay")]
		LocomotionOverlay,
		[System.Xml.Serialization.XmlEnum("locomotionoverlay_additive")]
		LocomotionOverlayAdditive,
		[System.Xml.Serialization.XmlEnum("carryinteraction")]
		CarryInteraction,
		[System.Xml.Serialization.XmlEnum("carryleft")]
		CarryLeft,
		[System.Xml.Serialization.XmlEnum("carryright")]
		CarryRight,
		[System.Xml.Serialization.XmlEnum("carryback")]
		CarryBack,
		[System.Xml.Serialization.XmlEnum("carryoverride")]
		CarryOverride,
		[System.Xml.Serialization.XmlEnum("facialoverlay")]
		FacialOverlay,
		/// <summary>
		/// The XML text "0" reads as Zero; without this mapping the serializer would reject that
		/// value.
		/// </summary>
		[System.Xml.Serialization.XmlEnum("0")]
		Zero,
    }
}
