/*
 * Provides the base row type for all content metadata, plus a registry mapping each resource type
 * id to its metadata class. A comparer treats rows with the same PrototypeId as equal.
 */
using System.Reflection;
using SolneNia.Data.IO.Core;
using SQLite;

namespace SolneNia.Data.FileDb.Models;

public abstract class ContentMetadata
{
    public static Dictionary<uint, Type> MetadataTypeRegistry = new Dictionary<uint, Type>();

    static ContentMetadata()
    {
        // Instantiates every concrete subclass through its parameterless constructor just to read
        // its TypeId; a later class with the same id overwrites an earlier one.
        foreach (ContentMetadata type in typeof(ContentMetadata).Assembly.GetTypes()
                     .Where(t => typeof(ContentMetadata).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                     .Select(t => Activator.CreateInstance(t)).OfType<ContentMetadata>())
            MetadataTypeRegistry[type.TypeId] = type.GetType();
    }
    
    /// <summary>
    /// The instance id is the table's primary key.
    /// </summary>
    [PrimaryKey] public long Instance { get; set; }
    public int GameId { get; set; }
    public virtual bool Initialized { get; set; }

    public string PrototypeId { get; set; }
    public string PackageName { get; set; }
    public bool StudioRecolorable { get; set; }
    
    public int MetadataVersion { get; set; }
    
    public int PackID { get; set; }
    
    /// <summary>
    /// Not stored as a column.
    /// </summary>
    [Ignore] public ContentTag[] Tags { get; set; }

    public virtual int CurrentMetadataVersion() => 10;
    
    public abstract uint TypeId { get; }

    public abstract void Initialize(IPackedResource resource, IResourceProvider resources, params object[] extra);
}

public class MetadataPrototypeComparer : IEqualityComparer<ContentMetadata>
{
    public bool Equals(ContentMetadata x, ContentMetadata y)
    {
        // Compares ordinally and case-sensitively, so hex ids must match in case.
        return x.PrototypeId.Equals(y.PrototypeId);
    }

    public int GetHashCode(ContentMetadata obj)
    {
        return obj.PrototypeId.GetHashCode();
    }
}
