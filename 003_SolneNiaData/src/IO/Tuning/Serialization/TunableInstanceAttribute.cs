/*
 * Marks a class as a tunable instance, tagged I, and records its instance type, class and module
 * as the XML attributes i, c and m.
 */
using System.Xml.Serialization;

namespace SolneNia.Data.IO.Tuning.Serialization
{
    public class TunableInstanceAttribute : TunableBaseAttribute
    {
        public TunableInstanceAttribute() : base("I")
        { }
        [XmlAttribute("i")]
        public string InstanceType { get; set; }
        [XmlAttribute("c")]
        public string Class { get; set; }
        [XmlAttribute("m")]
        public string Module { get; set; }
    }
}
