/*
 * A row of the Resource table: one resource key and the id of the package that holds it.
 */
using System;
using SQLite;

namespace SolneNia.Data.FileDb.Models
{
    public class Resource : IEquatable<Resource>
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        /// <summary>
        /// The three key parts form one unique index, ordered instance, then group, then type, so a
        /// key can appear in only one row.
        /// </summary>
        [Unique(Name = "ResourceKey", Order = 2)]
        public uint TypeId { get; set; }
        [Unique(Name = "ResourceKey", Order = 1)]
        public uint GroupId { get; set; }
        [Unique(Name = "ResourceKey", Order = 0)]
        public long InstanceId { get; set; }
        
        public int PackageId { get; set; }

        /// <summary>
        /// Compares only the key, not Id or PackageId. A null other throws.
        /// </summary>
        public bool Equals(Resource other)
        {
            return this.TypeId == other.TypeId && this.GroupId == other.GroupId && this.InstanceId == other.InstanceId;
        }
    }
}
