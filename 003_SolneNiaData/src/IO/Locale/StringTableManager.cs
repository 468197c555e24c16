/*
 * Keeps a package's string tables organised by language, where the language is the top byte of the
 * instance and the lower 56 bits identify the table set. FixLanguageSTBL copies a base table into
 * one table for each byte in STBLLanguageBytes. MergeStringTables collapses several tables of one
 * language into one. Init runs both, keeps one table per language, wraps each in a
 * StringTableViewModel and selects the first. Lookups and edits go by the FNV 32-bit hash of a
 * string key, and SetString creates a table through ReInit when none exist.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace SolneNia.Data.IO.Locale
{
    public class StringTableManager
    {
        /// <summary>
        /// Each byte becomes the top byte of one generated table's instance.
        /// </summary>
        public static byte[] STBLLanguageBytes = new byte[]
        {
            0x00, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x11, 0x12, 0x13, 0x15
        };

        public static void FixLanguageSTBL(DBPFPackage package)
        {

            // Find the first STBL
            var baseSTBL = package.FindAll(x => x.Key.Type == StringTable.Type).FirstOrDefault();
            if (baseSTBL != null)
            {
                var stbl = package.FetchResource<StringTable>(baseSTBL);
                // The base table's lower 56 bits are used, and overwrite is false, so language
                // tables that already exist are left alone.
                FixLanguageSTBL(package, GetLocalStringTableInstance(stbl.Key.Instance), stbl, false);
            }
        }

        public static void FixLanguageSTBL(DBPFPackage package, ulong instance, bool overwrite)
        {
            var baseSTBL = package.FindAll(x => x.Key.Type == StringTable.Type).FirstOrDefault();
            if (baseSTBL != null)
            {
                var stbl = package.FetchResource<StringTable>(baseSTBL);
                FixLanguageSTBL(package, instance, stbl, overwrite);
            }
        }

        /// <summary>
        /// Adds one table per language byte, all sharing the given instance's lower 56 bits and the
        /// source entries.
        /// </summary>
        public static void FixLanguageSTBL(DBPFPackage package, ulong instance, StringTable stbl, bool overwrite)
        {
            for (int i = 0; i < STBLLanguageBytes.Length; i++)
            {
                StringTable tblLocale = new StringTable();
                // The new list holds the same Entry objects as the source, so the entry objects
                // are shared between the generated tables and the source.
                tblLocale.Entries = new List<StringTable.Entry>(stbl.Entries);

                var language = STBLLanguageBytes[i];
                // With instance 0x0012345678ABCDEF and language 0x03, this gives
                // 0x0312345678ABCDEF.
                var localized_instance = GetLocalStringTableInstance(instance) | (ulong)language << 56;

                tblLocale.Key = new ResourceKey(
                    0x220557DAu,
                    0x80000000u,
                    localized_instance);

                var curr = package.FindAll(x => x.Type == StringTable.Type && x.Instance == localized_instance).FirstOrDefault();
                // A language table is added only if no table with that exact instance exists yet,
                // unless overwrite is true.
                if (curr == null || overwrite)
                {
                    package.Add(tblLocale, DBPFCompressionType.Zlib);
                }
            }
        }

        static ulong GetLocalStringTableInstance(ulong instance)
        {
            // Masking off the top byte removes the language and keeps the lower 56 bits.
            return instance & 0xFFFFFFFFFFFFFFUL;
        }

        /// <summary>
        /// Ensures that the package contains at most one string table for each language.
        /// </summary>
        public static void MergeStringTables(DBPFPackage package)
        {
            var stbls = package.FindAll(x => x.Type == StringTable.Type).Select(x => package.FetchResource<StringTable>(x)).ToArray();

            // Languages are kept as the masked top byte, still in its high position, so they can
            // be ORed straight onto a lower instance.
            var languages = stbls.Select(x => x.Key.Instance & 0xFF00000000000000UL).Distinct();
            var baseSTBL = stbls.FirstOrDefault();
            if (baseSTBL == null) return;

             // Every merged table takes the lower 56 bits of the first table found, whatever lower
             // bits its sources had.
             var local_instance = GetLocalStringTableInstance(baseSTBL.Key.Instance);
             foreach (var language in languages)
             {
                 StringTable localizedSTBL = new StringTable();
                 localizedSTBL.Key.Instance = language | local_instance;

                 var localizedSTBLs = stbls.Where(x => (x.Key.Instance & 0xFF00000000000000L) == (ulong)language).ToArray();
                 // A language with only one table is skipped, so nothing is removed or re-added
                 // for it.
                 if (localizedSTBLs.Length <= 1) continue;

                 foreach (var stbl in localizedSTBLs)
                 {
                     foreach (var entry in stbl.Entries)
                     {
                         // This goes through the indexer, so a later table's value replaces an
                         // earlier one for the same key, and empty values are not carried over.
                         localizedSTBL[entry.Key] = entry.Value;
                     }
                     package.Remove(stbl);
                 }
                 package.Add(localizedSTBL, DBPFCompressionType.Zlib);
             }
        }

        public StringTableManager(DBPFPackage localPackage)
        {
            LocalPackage = localPackage;
            // Init runs during construction, so creating a manager can add and remove tables in
            // the package.
            Init();
        }

        public ObservableCollection<StringTableViewModel> Languages { get; set; }
        public StringTableViewModel SelectedLanguage { get; set; }

        public DBPFPackage LocalPackage { get; private set; }


        public string LocalizeString(string key)
        {
            // The key text is hashed to 32 bits first, so it must match the hash the table was
            // built with.
            return LocalizeString(FNV.Hash32(key));
        }

        public string LocalizeString(uint hash)
        {
            if (SelectedLanguage != null)
                return SelectedLanguage.StringTable[hash];
            // With no language selected, every lookup gives an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Sets all the language entries in the Selected Language to the corresponding values in the speicified langauge.
        /// </summary>
        /// <param name="language"></param>
        public void SetAll(LanguageCode language)
        {
            // Does nothing if the language has no table.
            var languageTable = Languages.FirstOrDefault(x => x.LanguageCode == language);
            if (languageTable == null) return;

            foreach (var entry in languageTable.StringTable.Entries)
            {
                // Writes go into SelectedLanguage, which must be set when this is called.
                SetString(entry.Key, entry.Value, SelectedLanguage.LanguageCode);
            }
        }

        public void Init()
        {
            Languages = new ObservableCollection<StringTableViewModel>();

            // The fix runs before the merge so that missing language tables are created from the
            // first table and any duplicates are then collapsed.
            FixLanguageSTBL(LocalPackage);
            MergeStringTables(LocalPackage);

            Dictionary<LanguageCode, StringTable> lang_table_mapping = new Dictionary<LanguageCode, StringTable>();

            // The second orderby re-sorts by language, and because OrderBy is stable the tables
            // end up grouped by language, with lower instance ascending within each group.
            var langstbls = (from handle in LocalPackage.FindAll(x => x.Type == StringTable.Type)
                             let lang = (LanguageCode)(byte)((handle.Instance & 0xFF00000000000000UL) >> 56)
                             let lower = handle.Instance & 0x00ffffffffffffffUL
                             let stbl = LocalPackage.FetchResource<StringTable>(handle)
                             orderby lower
                             orderby lang
                             where stbl != null
                             select new { stbl = stbl, lang = lang, lower = lower })
                            .ToArray();

            if (langstbls.Any()) // validate consistency of all found data lists entries
            {
                foreach (var stbl_entry in langstbls)
                {
                    // The first table per language is kept, which is the one with the smallest
                    // lower bits. Later tables are removed from the package, and their entries are
                    // folded into the kept one.
                    if (!lang_table_mapping.ContainsKey(stbl_entry.lang))
                    {
                        lang_table_mapping[stbl_entry.lang] = stbl_entry.stbl;
                    }
                    else
                    {
                        Debug.WriteLine("Removing unneded STBL " + stbl_entry.stbl.Key);
                        LocalPackage.Remove(stbl_entry.stbl);
                    }

                    var selected_table = lang_table_mapping[stbl_entry.lang];
                    // Clean up duplicate entries
                    foreach (var entry in stbl_entry.stbl.Entries)
                    {
                        // Only entries that Contains reports as absent are appended to the kept
                        // table.
                        if (!selected_table.Entries.Contains(entry))
                        {
                            selected_table.Entries.Add(entry);
                        }
                    }
                }

                foreach (var map in lang_table_mapping.Values)
                {
                    // The language code is read again from the kept table's own key.
                    var langcode = (LanguageCode)(byte)((map.Key.Instance & 0xFF00000000000000UL) >> 56);
                    var data_list = new StringTableViewModel(map, langcode);
                    Languages.Add(data_list);
                }
                SelectedLanguage = Languages.FirstOrDefault();
                // The fix is run again after the cleanup so that languages left without a table
                // get one.
                FixLanguageSTBL(LocalPackage);
            }
            SelectedLanguage = Languages.FirstOrDefault();
        }

        public void ReInit()
        {
            // This only acts when there are no languages. It adds a table with locale byte 0 and
            // random lower bits, then rebuilds from it through Init.
            if (!Languages.Any())
            {
                var time = DateTime.Now.ToFileTimeUtc();
                // The time and a random number are hashed to 64 bits and masked to 56, so the new
                // instance has no language byte.
                var instance = FNV.Hash64(time + "_STBL" + new Random().NextDouble()) & 0xFFFFFFFFFFFFFFUL;
                LocalPackage.Add(new StringTable(new ResourceKey(StringTable.Type, 0, instance)), DBPFCompressionType.Zlib);
                Init();
            }
        }

        public void SetString(string key, string text, LanguageCode? language = null)
        {
            SetString(FNV.Hash32(key), text, language);
        }

        public void SetString(uint hash, string text, LanguageCode? language = null)
        {
            // Calling ReInit first means at least one language exists before the write.
            ReInit();
            var stbls = Languages.AsQueryable();
            if (language != null)
                stbls = stbls.Where(x => x.LanguageCode == language);
            foreach (var stbl in stbls)
            {
                stbl.StringTable[hash] = text;

            }
        }
    }

    /// <summary>
    /// Pairs a string table with its language code; Init creates one for each language it keeps.
    /// </summary>
    public class StringTableViewModel
    {
        public StringTableViewModel(StringTable stringTable, LanguageCode languageCode)
        {
            StringTable = stringTable;
            LanguageCode = languageCode;
        }

        public LanguageCode LanguageCode { get; set; }
        public StringTable StringTable { get; set; }
    }
}
