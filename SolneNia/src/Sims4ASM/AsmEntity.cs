using System.Threading;
using System.Xml.Serialization;

namespace Sims4ASM
{
    /// <summary>
    /// The base of every node of the animation state machine's XML object model.
    /// Each node gets its own number when it is made, shown as "#n" by the nodes' ToString. It is
    /// not part of the XML.
    /// </summary>
    public abstract class AsmEntity
    {
        static int lastUniqueId;

        [XmlIgnore]
        public int UniqueId { get; } = Interlocked.Increment(ref lastUniqueId);
    }
}
