/*
 * Models the items a ControllerTree holds. ControllerTreeItem gives each item both the inherited
 * Actions list and an Items list of seven nested item kinds, so trees recurse through either list,
 * and its Children joins the two. Notice's four sections and ScheduleOnEvent's base and event
 * content are separate elements that Children does not include.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Sims4ASM
{
    /// <summary>
    /// Pre and post boundary settings. Offsets stay raw attribute strings, and modes must match
    /// BoundaryConditionMode names.
    /// </summary>
    public class BoundaryConditions : ControllerTreeItem
    {
        [XmlAttribute("pre_reference_actor")]
        public string PreReferenceActor { get; set; }

        [XmlAttribute("pre_indeterminate")]
        public bool PreIndeterminate { get; set; }

        [XmlAttribute("pre_offset")]
        public string PreOffset { get; set; }

        [XmlAttribute("pre_mode")]
        public BoundaryConditionMode PreMode { get; set; }

        [XmlAttribute("post_reference_actor")]
        public string PostReferenceActor { get; set; }

        [XmlAttribute("post_mode")]
        public BoundaryConditionMode PostMode { get; set; }

        [XmlAttribute("post_reference_joint")]
        public string PostReferenceJoint { get; set; }

        [XmlAttribute("post_offset")]
        public string PostOffset { get; set; }

        [XmlAttribute("post_indeterminate")]
        public bool PostIndeterminate { get; set; }

        [XmlAttribute("pre_reference_joint")]
        public string PreReferenceJoint { get; set; }
    }

    /// <summary>
    /// Re-declaring IAsmChildren here replaces the mapping inherited from AsmActionStandalone.
    /// Walkers of any tree item therefore see Items as well as Actions.
    /// </summary>
    public abstract class ControllerTreeItem : AsmActionStandalone, IAsmChildren
    {
        /// <summary>
        /// Uses the same wrapper-free tag-to-type scheme as Actions, restricted to the seven tree
        /// item tags.
        /// </summary>
        [XmlElement("VariableJump", typeof(VariableJump))]
        [XmlElement("BoundaryConditions", typeof(BoundaryConditions))]
        [XmlElement("Notice", typeof(Notice))]
        [XmlElement("ScheduleOnEvent", typeof(ScheduleOnEvent))]
        [XmlElement("ReferenceMotion", typeof(ReferenceMotion))]
        [XmlElement("DisableConformToSurface", typeof(DisableConformToSurface))]
        [XmlElement("SnapOnEvent", typeof(SnapOnEvent))]
        public List<ControllerTreeItem> Items { get; set; } = new List<ControllerTreeItem>();

        /// <summary>
        /// OfType widens the actions to AsmEntity and skips null entries. Union then puts Items
        /// after Actions and drops repeats under default equality. For example, Actions [a, b] and
        /// Items [c, a] yield a, b, c.
        /// </summary>
        IEnumerable<AsmEntity> IAsmChildren.Children => Actions.OfType<AsmEntity>().Union(Items);
    }

    public class DisableConformToSurface : ControllerTreeItem
    {
        [XmlAttribute("parent_slot")]
        public string ParentSlot { get; set; }
    }

    /// <summary>
    /// Holds what ScheduleOnEvent attaches to its event. Only a Ballistic element is read.
    /// </summary>
    public class EventContent
    {
        [XmlElement("Ballistic")]
        public Ballistic Ballistic { get; set; }
    }

    /// <summary>
    /// With no XmlElement attributes, these serialize under their property names: BaseContent,
    /// NoticeStart, NoticeLoop and NoticeStop. Each stays null when its element is absent.
    /// </summary>
    public class Notice : ControllerTreeItem
    {
        public AsmActionStandalone BaseContent { get; set; }

        public AsmActionStandalone NoticeStart { get; set; }

        public AsmActionStandalone NoticeLoop { get; set; }

        public AsmActionStandalone NoticeStop { get; set; }
    }

    public class ReferenceMotion : ControllerTreeItem
    {
        [XmlAttribute("reference_actor")]
        public string ReferenceActor { get; set; }

        [XmlAttribute("reference_joint_parameter")]
        public string ReferenceJointParameter { get; set; }

        [XmlAttribute("dampening_factors")]
        public string DampeningFactors { get; set; }

        [XmlAttribute("offset_sensitivity")]
        public string OffsetSensitivity { get; set; }

        [XmlAttribute("offset_constraint_low")]
        public string OffsetConstraintLow { get; set; }

        [XmlAttribute("offset_constraint_high")]
        public string OffsetConstraintHigh { get; set; }

        [XmlAttribute("torque_sensitivity")]
        public string TorqueSensitivity { get; set; }

        [XmlAttribute("torque_constraint")]
        public string TorqueConstraint { get; set; }

        [XmlAttribute("torque_constraint_time")]
        public string torque_constraint_time { get; set; }
    }

    public class ScheduleOnEvent : ControllerTreeItem
    {
        /// <summary>
        /// BaseContent and EventContent are outside Children, so code walking IAsmChildren must
        /// read them directly.
        /// </summary>
        [XmlElement("BaseContent")]
        public AsmActionStandalone BaseContent { get; set; }

        [XmlElement("EventContent")]
        public EventContent EventContent { get; set; }

        [XmlAttribute("actor")]
        public string Actor { get; set; }

        [XmlAttribute("track")]
        public ControllerTrack Track { get; set; }

        [XmlAttribute("event_id")]
        public int EventId { get; set; }
    }

    public class SnapOnEvent : ControllerTreeItem
    {
        /// <summary>
        /// The ushort type limits event ids to 0 to 65535, while ScheduleOnEvent accepts any int.
        /// </summary>
        [XmlAttribute("event_id")]
        public ushort EventId { get; set; }

        [XmlAttribute("target_translation_parameter")]
        public string TargetTranslationParameter { get; set; }

        [XmlAttribute("target_orientation_parameter")]
        public string TargetOrientationParameter { get; set; }
    }

    public class VariableJump : ControllerTreeItem
    {
        [XmlAttribute("preserve_initial_orientation")]
        public bool PreserveInitialOrientation { get; set; }

        [XmlAttribute("reference_actor")]
        public string ReferenceActor { get; set; }

        [XmlAttribute("initial_translation_parameter")]
        public string InitialTranslationParameter { get; set; }

        [XmlAttribute("initial_orientation_parameter")]
        public string InitialOrientationParameter { get; set; }

        [XmlAttribute("target_translation_parameter")]
        public string TargetTranslationParameter { get; set; }

        [XmlAttribute("target_orientation_parameter")]
        public string TargetOrientationParameter { get; set; }

        [XmlAttribute("parent_slot")]
        public string ParentSlot { get; set; }

        public override string ToString() {
            return base.ToString();
        }
    }
}
