/*
 * Subclass of TuningResourceBase for the id in Type; the parameterless constructor builds a key
 * from Type and passes it to the base.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class ClubInteractionGroupTuningResource : TuningResourceBase
    {
        public static uint Type = 0xFA0FFA34;

        public ClubInteractionGroupTuningResource(Core.IResourceKey key) : base(key)
        { }

        public ClubInteractionGroupTuningResource() : this(new Core.ResourceKey(Type))
        { }
    }
}
