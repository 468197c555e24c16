using SolneNia.Data.IO.Tuning;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;

/// <summary>
/// The loot the umbrella add-on writes for one umbrella object; applied for the umbrella's
/// definition, it gives the sim the umbrella's trait.
/// </summary>
public class UmbrellaLoot : UmbrellaTuningBase
{
    public UmbrellaLoot(string name, ulong trait) : base(name)
    {
        Trait = trait;
    }

    public ulong Trait { get; set; }

    public override uint Type => ActionTuningResource.Type;

    public override XElement Serialize()
    {
        return TE.I(Name, "LootActions", "action", "interactions.utils.loot",
            TE.L("loot_actions",
                TE.V("trait_add",
                    TE.U("trait_add",
                        TE.T("subject", "Actor"),
                        TE.T("trait", Trait.ToString())))));
    }
}
