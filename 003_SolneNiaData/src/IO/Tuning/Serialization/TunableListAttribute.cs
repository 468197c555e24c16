/*
 * Marks a member as a tunable list, tagged L.
 */
using System.Xml.Serialization;

namespace SolneNia.Data.IO.Tuning.Serialization
{
    public class TunableListAttribute : TunableBaseAttribute
    {
        public TunableListAttribute() : base("L")
        { }
    }
}
