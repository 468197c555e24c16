using SolneNia.Data.IO.Tuning;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;

/// <summary>
/// The hidden trait the umbrella add-on writes for one umbrella object (a sim who owns the umbrella
/// carries it), with the SimData that a trait tuning needs beside it.
/// </summary>
public class UmbrellaTrait : UmbrellaTuningBase
{
    public UmbrellaTrait(string name) : base(name)
    {
    }

    public override uint Type => TraitTuningResource.Type;

    public override XElement Serialize()
    {
        return TE.I(Name, "Trait", "trait", "traits.traits",
            TE.T("trait_type", "HIDDEN"));
    }

    /// <summary>
    /// The SimData of the trait: one instance row of the Trait schema, named as the tuning.
    /// </summary>
    public XElement SerializeSimData()
    {
        return new XElement("SimData",
            new XElement("Instances",
                new XElement("I", new XAttribute("name", Name), new XAttribute("schema", "Trait"), new XAttribute("type", "Object"),
                    new XElement("T", new XAttribute("name", "display_name"), "0x00000000"))),
            new XElement("Schemas",
                new XElement("Schema", new XAttribute("name", "Trait"),
                    new XElement("Columns",
                        new XElement("Column", new XAttribute("name", "display_name"), new XAttribute("type", "LocalizationKey"))))));
    }
}
