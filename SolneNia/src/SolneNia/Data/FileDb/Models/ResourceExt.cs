/*
 * Stores a name for a resource id as a sqlite-net table row.
 */
using SQLite;

namespace SolneNia.Data.FileDb.Models {
    public class ResourceExt {
        int resourceId;
        string name;

        /// <summary>
        /// Without AutoIncrement, callers must set ResourceId themselves.
        /// </summary>
        [PrimaryKey]
        public int ResourceId {
            get => resourceId;
            set => resourceId = value;
        }

        public string Name {
            get => name;
            set => name = value;
        }
    }
}
