using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
	/// <summary>
	/// Clip event type codes as stored in clip data. The names follow the stored integer values.
	/// The values after Type25 are unverified: no stored code for them is known, they follow in the
	/// order TimelineEventsResource's read switch names them. The values after EnableDropShadowEvent
	/// are unverified too and known nowhere in the tree: they follow in the order the clip event
	/// classes that ClipResource reads name them.
	/// </summary>
	public enum ClipEventType : int
	{
		Invalid = 0,
		Parent = 1,
		Unparent = 2,
		Sound = 3,
		Script = 4,
		Effect = 5,
		Visibility = 6,
		FootPlant = 7,
		CreateProp = 8,
		DestroyProp = 9,
		StopEffect = 10,
		BlockTransition = 11,
		Snap = 12,
		Reaction = 13,
		DoubleModifierSound = 14,
		DspInterval = 15,
		MaterialState = 16,
		GeometryState = 17,
		FocusCompatability = 18,
		SuppressLipSync = 19,
		Censor = 20,
		ServerSoundStart = 21,
		ServerSoundStop = 22,
		EnableFacialOverlay = 23,
		FadeObject = 24,
		Type25 = 25,
		OverrideIKFrameRange = 26,
		OverrideReferenceMotionFrameRange = 27,
		AdvanceFlipBook = 28,
		TimelineScript = 29,
		ClientLocationRestore = 30,
		ClientLocationCapture = 31,
		DisableLocomotionVFXEvent = 32,
		EnableLocomotionVFXEvent = 33,
		UnmuteLocomotionSoundEvent = 34,
		DisableTerrainAlignmentFrameRange = 35,
		MuteLocomotionSoundEvent = 36,
		PreFootstepEvent = 37,
		DisableDropShadowEvent = 38,
		EnableDropShadowEvent = 39,
		DisableObjectHighlight = 40,
		CameraTether = 41,
		DisableTailOverlay = 42,
		LocationSoundEvent = 43,
		TargetOffset = 44,
		ThighTargetOffsetEx = 45,
	}
}
