/*
 * Six concrete tuning resource types, each a TuningResourceBase with a static Type id. The
 * parameterless constructor builds a ResourceKey from Type, and the other constructor wraps an
 * existing key. Every Type here equals the id registered for the matching name in
 * TuningResourceBase's static table, for example 0x69A5DAA4 for slot_type.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class SlotTypeTuningResource : TuningResourceBase
    {
        /// <summary>
        /// Type is a mutable static field, so the parameterless constructor uses whatever value
        /// Type holds at that moment.
        /// </summary>
        public static uint Type = 0x69A5DAA4;
        public SlotTypeTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SlotTypeTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class TutorialTipTuningResource : TuningResourceBase
    {
        public static uint Type = 0x8FB3E0B1;
        public TutorialTipTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public TutorialTipTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class TutorialTuningResource : TuningResourceBase
    {
        public static uint Type = 0xE04A24A3;
        public TutorialTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public TutorialTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class VenueTuningResource : TuningResourceBase
    {
        public static uint Type = 0xE6BBD7DE;
        public VenueTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public VenueTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class WalkByTuningResource : TuningResourceBase
    {
        public static uint Type = 0x3FD6243E;
        public WalkByTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public WalkByTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    /// <summary>
    /// GetTypeId("zone_director") returns the same value as Type, so a lookup by name and this
    /// class agree on the key type.
    /// </summary>
    public class ZoneDirectorTuningResource : TuningResourceBase
    {
        public static uint Type = 0xF958A092;
        public ZoneDirectorTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public ZoneDirectorTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
}
