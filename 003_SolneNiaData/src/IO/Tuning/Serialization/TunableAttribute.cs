/*
 * Marks a member as a single tunable value, tagged T.
 */
using System.Xml.Serialization;

namespace SolneNia.Data.IO.Tuning.Serialization
{
    public class TunableAttribute : TunableBaseAttribute
    {
        public TunableAttribute() : base("T")
        { }
    }
}
