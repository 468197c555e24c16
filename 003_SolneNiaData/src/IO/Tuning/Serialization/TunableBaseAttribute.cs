/*
 * Base for the tunable attributes: each subclass passes a one-letter tag to the constructor, and
 * Name is written as the XML n attribute.
 */
using System;
using System.Xml.Serialization;

namespace SolneNia.Data.IO.Tuning.Serialization
{
    public abstract class TunableBaseAttribute : Attribute
    {
        private string tag;

        protected TunableBaseAttribute(string tag)
        {
            this.tag = tag;
        }

        [XmlAttribute("n")]
        public string Name { get; set; }
    }
}
