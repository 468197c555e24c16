/*
 * One pose entry in a pack's pose_list. Each property is tied to a tunable name for its XML field,
 * and Icon holds a resource key.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning.Serialization
{
    [Tunable]
    public class PosePackItem
    {
        [Tunable(Name = "pose_name")]
        public string PoseName { get; set; }
        [Tunable(Name = "pose_display_name")]
        public string PoseDisplayName { get; set; }
        [Tunable(Name = "description")]
        public string Description { get; set; }
        [Tunable(Name = "icon")]
        public ResourceKey Icon { get; set; }
    }
}
