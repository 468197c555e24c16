/*
 * Defines the named region groups an LOD can be shown in, as change-tracked view models, plus a
 * plain key struct. CASLODItem filters the static States table by matching part regions, and when
 * nothing matches it adds a Base state of its own.
 */
namespace SolneNia.ViewModels.CAS
{
    using System.Collections.Generic;

    using SolneNia.Data.IO.CAS.Geometry;

    public class CASLodState : ViewModelBase
    {
        private List<CASPartRegion> regions;
        private string name;
        private float? layer;

        public CASLodState()
        {
            // Regions must be non-null before the collection initializers in States run, because
            // those add to this existing list rather than assigning a new one.
            this.Regions = new List<CASPartRegion>();
        }

        public List<CASPartRegion> Regions
        {
            get => this.regions;
            set
            {
                // Equals is reference equality for a list, so assigning a different list raises
                // the change even with the same contents, while adding to the current list raises
                // nothing.
                if (Equals(this.regions, value))
                {
                    return;
                }
                this.regions = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.Regions));
            }
        }

        public string Name
        {
            get => this.name;
            set
            {
                // Ordinal comparison, so names that differ only by case count as a change.
                if (string.Equals(this.name, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.name = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.Name));
            }
        }

        public float? Layer
        {
            get => this.layer;
            set
            {
                if (System.Nullable.Equals(this.layer, value))
                {
                    return;
                }
                this.layer = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.Layer));
            }
        }

        /// <summary>
        /// One shared array whose instances CASLODItem.States adds directly, so a change to one
        /// state shows in every LOD that kept it.
        /// </summary>
        public static CASLodState[] States = new[]
        {
            new CASLodState
            {
                Name = "Default",
                Regions =
                {
                    CASPartRegion.Ankle,
                    CASPartRegion.Base,
                    CASPartRegion.BeltHigh,
                    CASPartRegion.BeltLow,
                    CASPartRegion.Calf,
                    CASPartRegion.Chest,
                    CASPartRegion.Knee,
                    CASPartRegion.LeftBicep,
                    CASPartRegion.LeftHand,
                    CASPartRegion.LeftWrist,
                    CASPartRegion.Neck,
                    CASPartRegion.Necklace,
                    CASPartRegion.NecklaceShadow,
                    CASPartRegion.RightBicep,
                    CASPartRegion.RightHand,
                    CASPartRegion.RightWrist,
                    CASPartRegion.Stomach
                }
            },
            new CASLodState
            {
                Name = "No Hat",
                Regions =
                {
                    CASPartRegion.HairHatA
                },
            },
            new CASLodState
            {
                Name = "Hat 1",
                Regions =
                {
                    CASPartRegion.HairHatB
                },
                Layer = 10001,
            },
            new CASLodState
            {
                Name = "Hat 2",
                Regions =
                {
                    CASPartRegion.HairHatC
                },
                Layer = 10001,
            },
        };
    }

    public struct CASMeshKey
    {
        public ulong PrototypeId { get; set; }

        public int LodLevel { get; set; }

        public uint AgeGenderFlags { get; set; }
    }
}
