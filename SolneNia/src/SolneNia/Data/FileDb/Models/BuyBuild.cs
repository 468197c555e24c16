/*
 * Defines the SQLite row types that hold catalog metadata for build/buy items, CAS parts and
 * objects, each filled from one packed resource. A caller passes a resource to Initialize, which
 * casts it to the subclass's resource type and hands it to DoInitialize, which copies and converts
 * the fields. The object subclass also looks up the object definition and its model through the
 * resource provider. A static cache of mesh-group counts per model instance is shared across every
 * object row.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Shared;
using SQLite;

namespace SolneNia.Data.FileDb.Models;

public abstract class BuyBuildContentMetadataBase<T> :
    BuyBuildContentMetadata
    where T : IPackedResource, IBuyBuildCatalogResource
{
    /// <summary>
    /// Reads the public static field named Type on T by reflection and unboxes it to uint, so each
    /// resource type supplies its own id.
    /// </summary>
    public override uint TypeId => (uint)typeof(T).GetField("Type")!.GetValue(null)!;

    public override void Initialize(IPackedResource resource, IResourceProvider resources, params object[] extra) =>
        DoInitialize((T)resource, resources, extra);

    protected virtual void DoInitialize(T buy_build, IResourceProvider resources, params object[] extra)
    {
        NameKey = buy_build.Common.NameHash;
        DescKey = buy_build.Common.DescriptionHash;
        Price = buy_build.Common.SimoleonPrice;
        // Formats the id as 16 uppercase hex digits, zero-padded, e.g. 0x1A becomes
        // "000000000000001A".
        PrototypeId = buy_build.PrototypeId.ToString("X16");
        CatalogFlags = buy_build.Common.DevCategoryFlags;
        // The cast keeps only the low 16 bits before the value is widened back into the int
        // property.
        PackID = (short)buy_build.Common.PackID;
        // unchecked reinterprets the hash's bits as a signed long so it fits a signed column
        // without an overflow exception.
        ThumbnailHash = unchecked((long)buy_build.Common.ThumbnailHash);
    }

    public override int CurrentMetadataVersion() => 4;
}

public class CASContentMetadata : ContentMetadata<CASPartResource>
{
    /// <summary>
    /// Creates an SQLite index on this column.
    /// </summary>
    [Indexed]
    public int BodyType { get; set; }
    public string Name { get; set; }
    public bool HasLods { get; set; }
    public float DisplayIndex { get; set; }
    public int SecondaryDisplayIndex { get; set; }
    public uint AgeGender { get; set; }
    public Species Species { get; set; }
    public bool ShowInUI { get; set; }

    public int MeshGroups { get; set; }
    
    public override uint TypeId => CASPartResource.Type;

    protected override void DoInitialize(CASPartResource resource, IResourceProvider resources, params object[] extra)
    {
        Instance = unchecked((long)resource.Key.Instance);
        Name = resource.Name;
        PrototypeId = resource.PrototypeId.ToString("X16");
        BodyType = (int)resource.BodyType;
        // True when the part has at least one LOD.
        HasLods = resource.Lods.Any();
        DisplayIndex = resource.DisplayIndex;
        SecondaryDisplayIndex = resource.SecondaryDisplayIndex;
        AgeGender = resource.AgeGender.Value;
        Species = resource.Species;
        PackID = (short)resource.PackID;
        ShowInUI = resource.PartFlags.ShowInUI;
        // Takes the model count of the LOD with the lowest Level; with no LODs, FirstOrDefault
        // yields 0.
        MeshGroups = resource.Lods.OrderBy(x => x.Level).Select(x => x.LodModels.Count).FirstOrDefault();
    }

    public override int CurrentMetadataVersion() => 5;
}

public class ObjectContentMetadata : ContentMetadata<ObjectCatalogResource>
{
    public uint NameKey { get; set; }
    public uint DescKey { get; set; }
    public uint CatalogFlags { get; set; }
    public uint CategoryFlags { get; set; }
    public string ObjectName { get; set; }
    public uint Price { get; set; }
    public long ThumbnailHash { get; set;}
    public int MeshGroups { get; set; }

    protected override void DoInitialize(ObjectCatalogResource buy_build, IResourceProvider resources, params object[] extras)
    {
        NameKey = buy_build.Common.NameHash;
        DescKey = buy_build.Common.DescriptionHash;
        PrototypeId = buy_build.PrototypeId.ToString("X16");
        CatalogFlags = buy_build.Common.DevCategoryFlags;
        // CategoryFlags comes from Unused2, not from Common.
        CategoryFlags = buy_build.Unused2.Value;
        ThumbnailHash = (long)buy_build.Common.ThumbnailHash;

        // The object definition shares this catalog entry's group and instance; when it is absent,
        // ObjectName, Price and MeshGroups keep their defaults.
        var handle = resources.Find(ObjectDefinitionResource.Type,
            buy_build.Key.Group, buy_build.Key.Instance);
        if (handle != null)
        {
            var obj = handle.Data<ObjectDefinitionResource>();
            ObjectName = obj.Name;
            Price = obj.SimoleonPrice ?? 0;
            var model_res = obj.Model?.FirstOrDefault();
            // A model instance of 0 is skipped, so no lookup or caching happens for it.
            if (model_res != null && model_res.Instance != 0)
            {
                // The count is reused from the static cache when this model was measured before,
                // which avoids loading the model again.
                if (MC.TryGetValue(model_res.Instance, out var rows))
                    MeshGroups = rows;
                else if (resources.Find(model_res)?.Data<Model>() is { } model)
                {
                    // Uses the first LOD whose resource is a ModelLOD; its mesh count becomes
                    // MeshGroups and is cached only when such a LOD exists.
                    var lod = model.Lods.Select(x => x.Model.Resource).OfType<ModelLOD>().FirstOrDefault();
                    if (lod != null)
                    {
                        MeshGroups = lod.Meshes.Count();
                        MC[model_res.Instance] = MeshGroups;
                    }
                }
            }
        }

        PackID = (short)buy_build.Common.PackID;
    }

    public override int CurrentMetadataVersion() => 4;

    /// <summary>
    /// Scans the object items linearly for a matching instance and falls back to the id as 16 hex
    /// digits when there is no match or the name is null.
    /// </summary>
    public static string LookupName(ulong o) =>
        AppModel.Instance.GameFileTable.ObjectItems.FirstOrDefault(x => x.Instance == unchecked((long)o))
            ?.ObjectName ?? o.ToString("X16");
    
    private static Dictionary<ulong, int> MC { get; } = new Dictionary<ulong, int>();
}
