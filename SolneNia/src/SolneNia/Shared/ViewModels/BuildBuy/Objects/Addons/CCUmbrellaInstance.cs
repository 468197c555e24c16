/*
 * Reads and writes, as XML, a tuning instance that holds a list of umbrella entries. Load takes
 * the name from the root's n attribute and turns each child of the umbrellas list into an item.
 * Serialize writes the same shape back with the class attribute that CanLoad looks for, so its own
 * output passes CanLoad.
 */
using SolneNia.Data.IO.Tuning;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;

public class CCUmbrellaInstance : UmbrellaTuningBase
{
    public CCUmbrellaInstance(string name) : base(name)
    {
        Umbrellas = new List<CCUmbrellaItemInstance>();
    }

    public List<CCUmbrellaItemInstance> Umbrellas { get; set; }

    public override uint Type => SnippetTuningResource.Type;

    public static CCUmbrellaInstance Load(XElement root)
    {
        return new CCUmbrellaInstance(root.Attribute("n").Value)
        {
            Umbrellas = root.Elements().FirstOrDefault(x => x.Attribute(XName.Get("n"))?.Value == "umbrellas").Elements().Select(x => new CCUmbrellaItemInstance(x)).ToList()
        };
    }

    public static bool CanLoad(XDocument xd)
    {
        return xd.Root.Attribute(XName.Get("c"))?.Value == "CCUmbrellaInstance";
    }

    public override XElement Serialize()
    {
        // The "snippet" argument matches Type, which returns the snippet resource type.
        return TE.I(Name, "CCUmbrellaInstance", "snippet", "solnenia_accessories",
            TE.T("bradato_mod_type", "UMBRELLA"),
            TE.L("umbrellas", Umbrellas.Select(x => x.Serialize()).ToArray()));
    }
}
