/*
 * Stores one text and its byte language code as a sqlite-net table row.
 */
using SQLite;

namespace SolneNia.Data.FileDb.Models {
    public class LocalizedString {
        int id;
        byte language;
        string text;

        /// <summary>
        /// SQLite assigns Id on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id {
            get => id;
            set => id = value;
        }

        public byte Language {
            get => language;
            set => language = value;
        }

        public string Text {
            get => text;
            set => text = value;
        }
    }
}
