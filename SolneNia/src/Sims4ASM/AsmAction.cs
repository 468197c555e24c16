/*
 * Defines XML-serializable action types. There is an abstract action base and a standalone
 * container whose Actions list XmlSerializer fills from fifteen element tags. There are also two
 * concrete payloads. Tree walkers reach nested actions through IAsmChildren.Children, which here
 * exposes Actions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Sims4ASM
{
    /// <summary>
    /// Element type of every Actions list. It adds nothing to AsmEntity, so the concrete element
    /// type decides what an action holds.
    /// </summary>
    public abstract class AsmAction : AsmEntity {
    }

    public class AsmActionStandalone : AsmEntity, IAsmChildren
    {
        /// <summary>
        /// Hidden from property grids by Browsable(false). It hands out the live Actions list, so
        /// walkers see items in document order.
        /// </summary>
        [Browsable(false)]
        IEnumerable<AsmEntity> IAsmChildren.Children => Actions;

        /// <summary>
        /// Each XmlElement pairs a tag with a concrete type, and items sit directly under the
        /// parent with no wrapper. On reading, a tag not listed is not added. On writing, an item
        /// whose runtime type is not listed makes XmlSerializer throw.
        /// </summary>
        [XmlElement("ParameterSelector", typeof(ParameterSelector))]
        [XmlElement("PostureSelector", typeof(PostureSelector))]
        [XmlElement("RandomSelector", typeof(RandomSelector))]
        [XmlElement("Stop", typeof(Stop))]
        [XmlElement("Controller", typeof(Controller))]
        [XmlElement("MakeController", typeof(MakeController))]
        [XmlElement("CustomController", typeof(CustomController))]
        [XmlElement("ForEach", typeof(ForEach))]
        [XmlElement("FollowPath", typeof(FollowPath))]
        [XmlElement("SetMirror", typeof(SetMirror))]
        [XmlElement("Reference", typeof(Reference))]
        [XmlElement("TrackOffset", typeof(TrackOffset))]
        [XmlElement("ActorMask", typeof(ActorMask))]
        [XmlElement("Clip", typeof(Clip))]
        [XmlElement("Blend1D", typeof(Blend1D))]
        public List<AsmAction> Actions { get; set; } = new List<AsmAction>();
    }

    /// <summary>
    /// Reached through EventContent, not an Actions list. Its attributes are strings naming
    /// parameters.
    /// </summary>
    public class Ballistic : AsmActionStandalone {
        [XmlAttribute("tag_source_actor")]
        public string TagSourceActor { get; set; }

        [XmlAttribute("target_translation_parameter")]
        public string TargetTranslationParameter { get; set; }

        [XmlAttribute("target_orientation_parameter")]
        public string TargetOrientationParameter { get; set; }

        [XmlAttribute("bounce_distance_parameter")]
        public string BounceDistanceParameter { get; set; }

        [XmlAttribute("landing_surface_parameter")]
        public string LandingSurfaceParameter { get; set; }

        [XmlAttribute("script_event_id_parameter")]
        public string ScriptEventIdParameter { get; set; }

        [XmlAttribute("script_event_placement_parameter")]
        public string ScriptEventPlacementParameter { get; set; }
    }

    public class Reference : AsmAction
    {
        [XmlAttribute("target")]
        public int Target { get; set; }

        /// <summary>
        /// UniqueId 4 and Target 9 give "#4 Reference: #9".
        /// </summary>
        public override string ToString() => $"#{UniqueId} Reference: #{Target}";
    }
}
