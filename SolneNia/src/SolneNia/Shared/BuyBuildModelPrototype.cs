using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.BuildBuy;

namespace SolneNia.Shared;

/// <summary>
/// Represents the model prototype for a Buy/Build object prefab, that contains information about how to intial which items we of the model should be add to the built object.
/// </summary>
public class BuyBuildModelPrototype<T> : BuyBuildPrototypeBase
    where T : IBuyBuildCatalogResource, IBuyBuildCatalogVariantResource
{
    /// <summary>
    /// Reads the static "Type" field of T by reflection, so T must declare a public static uint
    /// field with that name.
    /// </summary>
    public BuyBuildModelPrototype(IResourceProvider gameFiles, Data.FileDb.Models.BuyBuildContentMetadata meta) : 
        base(gameFiles, meta, (uint)typeof(T).GetField("Type").GetValue(null)!)
    { }

    /// <summary>
    /// Keeps the low 28 bits of the instance, shifts them up 4 bits and ORs in the group, so a
    /// group above 15 overlaps the instance bits. Example: instance 0x12345, group 3 gives
    /// 0x123453.
    /// </summary>
    public override uint DetermineGroupNumber(uint group, ulong instance)
        => (uint)((instance & uint.MaxValue >> 4) << 4) | group; // OR

    public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        => CloneBuyBuildModelContent<T>(result, hash_salt, options);
}
