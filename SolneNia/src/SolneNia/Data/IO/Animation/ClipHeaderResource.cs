/*
 * Defines a clip resource variant marked by its own type value. Its key is given directly, built
 * from that type alone, or derived from another clip resource whose contents it duplicates.
 * Writing is left entirely to the base class.
 */
namespace SolneNia.Data.IO.Animation {
    using System.IO;

    using SolneNia.Data.IO.Core;

    public class ClipHeaderResource : ClipResource {
        public ClipHeaderResource(IResourceKey key) : base(key) {
        }

        /// <summary>
        /// Builds a key from the static Type alone, with no group or instance supplied.
        /// </summary>
        public ClipHeaderResource() : this(new ResourceKey(Type)) {
        }

        /// <summary>
        /// Keeps the source's group and instance but swaps in this class's Type, so the copy is
        /// addressed as a header resource alongside the original.
        /// </summary>
        public ClipHeaderResource(ClipResource other) : base(new ResourceKey(Type, other.Key.Group,
            other.Key.Instance)) {
            this.Version = other.Version;
            this.ActorName = other.ActorName;
            this.ExplicitNamespaces = other.ExplicitNamespaces;
            this.ClipName = other.ClipName;
            this.Duration = other.Duration;
            // The event, namespace and slot collections are newly constructed from the source's
            // collections rather than sharing the same collection objects.
            this.Events = new(other.Events);
            this.ExplicitNamespaces = new(other.ExplicitNamespaces);
            this.SlotAssignments = new(other.SlotAssignments);
            this.InitialOffsetT = other.InitialOffsetT;
            this.InitialOffsetQ = other.InitialOffsetQ;
            this.ReferenceNamespaceHash = other.ReferenceNamespaceHash;
            this.SurfaceNamespaceHash = other.SurfaceNamespaceHash;
            this.SurfaceJointNameHash = other.SurfaceJointNameHash;
            this.SurfaceChildNamespaceHash = other.SurfaceChildNamespaceHash;
            // Clip's properties are copied one by one onto this instance's existing Clip object
            // instead of replacing it.
            this.Clip.TickLength = other.Clip.TickLength;
            this.Clip.TickCount = other.Clip.TickCount;
            this.Clip.Name = other.Clip.Name;
            this.Clip.SourceAssetName = other.Clip.SourceAssetName;
            this.Clip.Version = other.Clip.Version;
            this.Clip.Flags = other.Clip.Flags;
            this.Clip.Padding = other.Clip.Padding;
        }

        public static uint Type = 0xbc4a5044;

        public override void Write(Stream stream) {
            base.Write(stream);
        }
    }
}
