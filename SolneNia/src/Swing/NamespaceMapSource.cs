/*
 * XML-bound source entry that pairs a file attribute with repeated mapping elements; ToString
 * shows the file, or empty text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Swing;

public class NamespaceMapSource
{
	[XmlAttribute("file")]
	public string? File { get; set; }

	[XmlElement("mapping")]
	public List<SwingNamespaceMapping> Mapping { get; set; } = [];

	public override string ToString() { return File ?? ""; }
}
