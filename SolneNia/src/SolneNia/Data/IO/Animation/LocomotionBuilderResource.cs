/*
 * Ties an XML resource to its type id and reads its display name from the root element's name
 * attribute, parsing the text on each call.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;
using System.Xml.Linq;

namespace SolneNia.Data.IO.Animation;

public class LocomotionBuilderResource : XmlResource, IDisplayName
{
    public static uint Type = 0x053A3E7B;

    public LocomotionBuilderResource() : this(new ResourceKey(Type))
    { }

    public LocomotionBuilderResource(IResourceKey key) : base(key)
    { }

    public string DisplayName => XDocument.Parse(XmlText)?.Root?.Attribute("name")?.Value;
}
