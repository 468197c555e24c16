/*
 * Database row mapping one resource key to the package that holds it.
 */
using System;
using SQLite;

namespace SolneNia.Data.FileDb.Models;

public class Resource : IEquatable<Resource>
{
    [PrimaryKey]
    [AutoIncrement]
    public int Id { get; set; }

    /// <summary>
    /// The unique ResourceKey index orders its columns as instance, then group, then type.
    /// </summary>
    [Unique(Name = "ResourceKey", Order = 2)]
    public uint TypeId { get; set; }

    [Unique(Name = "ResourceKey", Order = 1)]
    public uint GroupId { get; set; }

    [Unique(Name = "ResourceKey", Order = 0)]
    public long InstanceId { get; set; }

    public int PackageId { get; set; }

    /// <summary>
    /// Equality compares only the type, group and instance triple, ignoring Id and PackageId.
    /// </summary>
    public bool Equals(Resource other)
        => TypeId == other.TypeId && GroupId == other.GroupId && InstanceId == other.InstanceId;
}
