/*
 * Tunable attribute variant that hands its base the tag "T".
 */
namespace SolneNia.Data.IO.Tuning.Serialization
{
    public class TunableAttribute : TunableBaseAttribute
    {
        public TunableAttribute() : base("T") { }
    }
}
