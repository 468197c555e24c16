/*
 * Stores one flag and its value for a CAS part metadata id as a sqlite-net table row.
 */
using SQLite;

namespace SolneNia.Data.FileDb.Models {
    public class CasPartFlagMetadata {
        int id;
        uint casPartMetadataId;
        ushort flag;
        ushort flagValue;

        [PrimaryKey, AutoIncrement]
        public int Id {
            get => id;
            set => id = value;
        }

        public uint CasPartMetadataId {
            get => casPartMetadataId;
            set => casPartMetadataId = value;
        }

        /// <summary>
        /// Flag and Value each get their own index, so queries can filter on either column.
        /// </summary>
        [Indexed]
        public ushort Flag {
            get => flag;
            set => flag = value;
        }

        [Indexed]
        public ushort Value {
            get => flagValue;
            set => flagValue = value;
        }
    }
}
