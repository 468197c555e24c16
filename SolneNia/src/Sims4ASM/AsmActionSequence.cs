/*
 * Adds actions that hold their own ordered child actions. They use the same fifteen tags as the
 * standalone container, so sequences such as ForEach and MakeController nest to any depth.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sims4ASM
{
    public abstract class AsmActionSequence : AsmAction, IAsmChildren
    {
        /// <summary>
        /// Mirrors AsmActionStandalone.Actions tag for tag. A tag listed there but not here would
        /// not be read inside a ForEach or MakeController.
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
        IEnumerable<AsmEntity> IAsmChildren.Children => Actions;

        /// <summary>
        /// Produces "#id TypeName", for example "#3 MakeController". ForEach appends its target,
        /// giving "#3 ForEach (x)".
        /// </summary>
        public override string ToString() {
            return $"#{UniqueId} {GetType().Name}";
        }
    }

    public class ForEach : AsmActionSequence {
        [XmlAttribute("target")]
        public string Target { get; set; }

        public override string ToString() {
            return base.ToString() + " (" + Target + ")";
        }
    }

    public class MakeController : AsmActionSequence {

    }
}
