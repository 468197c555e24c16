using SolneNia.Data.Util;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;

/// <summary>
/// A tuning the umbrella add-on writes (the umbrella pack snippet, its traits and loots): its name,
/// its resource type, and its instance, the one TE.I writes for that name.
/// </summary>
public abstract class UmbrellaTuningBase
{
    protected UmbrellaTuningBase(string name)
    {
        Name = name;
    }

    public string Name { get; set; }

    public ulong Instance => FNV.Hash64(Name) | 0x8000_0000_0000_0000;

    public abstract uint Type { get; }

    public abstract XElement Serialize();
}
