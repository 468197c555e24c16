/*
 * Two tunable attribute variants that pass the tags "L" and "I" to their base; the instance
 * variant also carries instance type, class and module names, each serialized as a one-letter XML
 * attribute.
 */
using System.Xml.Serialization;

namespace SolneNia.Data.IO.Tuning.Serialization
{
    public class TunableListAttribute : TunableBaseAttribute
    {
        public TunableListAttribute() : base("L") { }
    }

    public class TunableInstanceAttribute : TunableBaseAttribute
    {
        public TunableInstanceAttribute() : base("I") { }

        //the instance xml type (snippet, etc)
        [XmlAttribute("i")]
        public string InstanceType { get; set; }

        //the class type
        [XmlAttribute("c")]
        public string Class { get; set; }

        //module type
        [XmlAttribute("m")]
        public string Module { get; set; }
    }
}
