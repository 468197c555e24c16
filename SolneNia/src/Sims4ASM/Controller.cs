/*
 * Models controller actions and the actors they name. Controller carries the attribute set shared
 * by plain controllers, clips, custom controllers and path followers. Clip and FollowPath add
 * attributes, while CustomController embeds a ControllerTree and exposes it as its single child
 * through IAsmChildren. Actor and PairedActorItem are plain attribute records not derived from
 * AsmEntity.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sims4ASM
{
    /// <summary>
    /// One actor described only by attributes. The type attribute must match an ActorType member
    /// name, or deserialization fails. An absent attribute leaves the enum's zero value.
    /// </summary>
    public class Actor
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("type")]
        public ActorType Type { get; set; }

        [XmlAttribute("master")]
        public bool Master { get; set; }

        [XmlAttribute("virtual")]
        public bool Virtual { get; set; }

        [XmlAttribute("object_def_resource_key")]
        public string ObjectDefResourceKey { get; set; }

        public override string ToString() => $"{Name} ({Type})";
    }

    /// <summary>
    /// Listed under its own Clip tag in every Actions list. XmlSerializer picks the tag by exact
    /// runtime type, so a Clip is written as Clip, not Controller.
    /// </summary>
    public class Clip : Controller {
        [XmlAttribute("clip")]
        public string ClipName { get; set; }

        [XmlAttribute("mirror")]
        public bool Mirror { get; set; }

        /// <summary>
        /// The label uses ControllerName, not ClipName, and stars a mirrored clip. For example,
        /// ControllerName "walk" with Mirror true shows "*walk".
        /// </summary>
        public override string ToString() => (Mirror ? "*" : "") + ControllerName;
    }

    public class Controller : AsmAction
    {
        [XmlAttribute("target")]
        public string Target { get; set; }

        /// <summary>
        /// Unlike Actions, these sit inside a TransitionClassList wrapper element, one Transition
        /// element each.
        /// </summary>
        [XmlArray("TransitionClassList")]
        [XmlArrayItem("Transition")]
        public List<Transition> TransitionClassList { get; set; } = new List<Transition>();

        [XmlAttribute("controller")]
        public string ControllerName { get; set; }

        [XmlAttribute("overridePosture")]
        public bool OverridePosture { get; set; }

        [XmlAttribute("mask")]
        public string Mask { get; set; }

        [XmlAttribute("track")]
        public ControllerTrack Track { get; set; }

        [XmlAttribute("mirror_conditional")]
        public bool MirrorConditional { get; set; }

        [XmlAttribute("suppress_footsteps")]
        public bool SuppressFootsteps { get; set; }

        [XmlAttribute("transition_class_in")]
        public TransitionClass TransitionClassIn { get; set; }

        [XmlAttribute("transition_class_out")]
        public TransitionClass TransitionClassOut { get; set; }

        [XmlAttribute("ik_configuration")]
        public string IkConfiguration { get; set; }

        [XmlAttribute("focus")]
        public FocusType Focus { get; set; }

        /// <summary>
        /// A byte accepts only 0 to 255, so a larger or negative frame offset in the XML fails
        /// deserialization.
        /// </summary>
        [XmlAttribute("start_frame_offset")]
        public byte StartFrameOffset { get; set; }

        [XmlAttribute("end_frame_offset")]
        public byte EndFrameOffset { get; set; }

        [XmlAttribute("timescale")]
        public float Timescale { get; set; }

        [XmlAttribute("prefix_left_actor")]
        public string PrefixLeftActor { get; set; }

        [XmlAttribute("prefix_right_actor")]
        public string PrefixRightActor { get; set; }

        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("ik_override")]
        public string IkOverride { get; set; }

        [XmlAttribute("tailoverlays")]
        public bool TailOverlays { get; set; }

        [XmlAttribute("lipsync")]
        public bool LipSync { get; set; }

        [XmlAttribute("overrideTimingEnable")]
        public bool OverrideTimingEnable { get; set; }

        [XmlAttribute("useLoopable")]
        public bool UseLoopable { get; set; }

        [XmlAttribute("mayafilename")]
        public string Mayafilename { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("swing_id")]
        public string SwingId { get; set; }

        [XmlAttribute("disconnected")]
        public bool Disconnected { get; set; }

        /// <summary>
        /// Decimal keeps written angle values exactly, without binary floating-point rounding.
        /// </summary>
        [XmlAttribute("focus_min_turn_angle")]
        public decimal FocusMinTurnAngle { get; set; }

        [XmlAttribute("focus_max_turn_angle")]
        public decimal FocusMaxTurnAngle { get; set; }

        [XmlAttribute("implicit_focus_layer")]
        public int ImplicitFocusLayer { get; set; }

        [XmlAttribute("implicit_focus_score")]
        public int ImplicitFocusScore { get; set; }

        [XmlAttribute("implicit_focus_offset")]
        public string ImplicitFocusOffset { get; set; }

        /// <summary>
        /// The label is "#id name", for example "#7 idle". A missing controller attribute leaves
        /// "#7 ".
        /// </summary>
        public override string ToString() {
            return $"#{UniqueId} {ControllerName}";
        }
    }

    /// <summary>
    /// An empty subclass that gives the tree root its own type under CustomController. All content
    /// comes from ControllerTreeItem.
    /// </summary>
    public class ControllerTree : ControllerTreeItem
    {

    }

    public class CustomController : Controller, IAsmChildren
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Initialized so that a CustomController without a ControllerTree element still has an
        /// empty tree. Children then does not return null for an absent element.
        /// </summary>
        [XmlElement("ControllerTree")]
        public ControllerTree ControllerTree { get; set; } = new ControllerTree();

        /// <summary>
        /// Builds a fresh one-element array on each call. The tree's own children are reached by
        /// asking the tree.
        /// </summary>
        IEnumerable<AsmEntity> IAsmChildren.Children => new AsmEntity[] { ControllerTree };
    }

    public class FollowPath : Controller
    {
        /// <summary>
        /// PairedActor elements repeat directly under FollowPath with no wrapper.
        /// </summary>
        [XmlElement("PairedActor")]
        public List<PairedActorItem> PairedActor { get; set; } = new List<PairedActorItem>();

        [XmlAttribute("path")]
        public string Path { get; set; }

        [XmlAttribute("default_walkstyle")]
        public string DefaultWalkstyle { get; set; }

        [XmlAttribute("walkstyle_override_param")]
        public string WalkstyleOverrideParam { get; set; }

        [XmlAttribute("reference_actor")]
        public string ReferenceActor { get; set; }

        [XmlAttribute("reference_translation_param")]
        public string ReferenceTranslationParam { get; set; }

        [XmlAttribute("reference_orientation_param")]
        public string ReferenceOrientationParam { get; set; }

        [XmlAttribute("trigger_posture_transition_event")]
        public string TriggerPostureTransitionEvent { get; set; }

        [XmlAttribute("reverse_path")]
        public string ReversePath { get; set; }

        [XmlAttribute("disable_avoidance")]
        public bool DisableAvoidance { get; set; }
    }

    public class PairedActorItem
    {
        [XmlAttribute("paired_actor")]
        public string PairedActor { get; set; }

        /// <summary>
        /// Returns the paired_actor attribute, or null when the attribute is absent.
        /// </summary>
        public override string ToString() {
            return PairedActor;
        }
    }
}
