/*
 * XML-bound namespace map holding one entry per repeated source element; ToString shows their
 * count.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Swing;

public class NamespaceMap
{
    [XmlElement("source")]
    public List<NamespaceMapSource> Source { get; set; } = [];

    public override string ToString()
    {
        return $"Namespace Map[{Source.Count}]";
    }
}
