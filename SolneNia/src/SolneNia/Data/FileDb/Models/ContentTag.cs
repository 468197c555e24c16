/*
 * Tags attached to content, keyed by type id, instance and tag value.
 */
using SQLite;

namespace SolneNia.Data.FileDb.Models;

public class ContentTag
{
    /// <summary>
    /// The three columns together form one unique index, so a given tag is stored once per content
    /// item.
    /// </summary>
    [Indexed(Name = "TagKey", Order = 1, Unique = true)]
    public uint TypeId { get; set; }

    [Indexed(Name = "TagKey", Order = 2, Unique = true)]
    public long Instance { get; set; }

    [Indexed(Name = "TagKey", Order = 3, Unique = true)]
    public uint Tag { get; set; }
}
