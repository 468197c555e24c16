/*
 * Manages the string tables of one package, keyed by an instance whose top byte is the language
 * and whose low 56 bits identify the table. Construction runs Init, which fills in missing
 * language copies, folds tables of the same language into one, wraps each in a
 * StringTableViewModel and selects the first. Lookups and edits go through Languages and
 * SelectedLanguage. SetString calls ReInit first, so a package with no tables gets a fresh one.
 * Static helpers clone a table into every listed language byte and merge same-language duplicates.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SolneNia.Data.IO.Locale
{
    public class StringTableManager
    {
        /// <summary>
        /// Language codes written into the top byte of a table instance, one table copy per entry.
        /// </summary>
        public static byte[] STBLLanguageBytes = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 11, 12, 13, 14, 15, 17, 18, 19, 21 };

        public StringTableManager(IDBPFPackage localPackage)
        {
            LocalPackage = localPackage;
            Init();
        }

        public ObservableCollection<StringTableViewModel> Languages { get; set; }

        public StringTableViewModel SelectedLanguage { get; set; }

        public IDBPFPackage LocalPackage { get; }

        /// <summary>
        /// Takes the first table in the package and spreads it to all languages under its own local
        /// instance, without replacing copies that already exist.
        /// </summary>
        public static void FixLanguageSTBL(IDBPFPackage package)
        {
            var pointer = package.FindAllByType(StringTable.Type).FirstOrDefault();
            if (pointer != null)
            {
                StringTable stbl = package.FetchResource<StringTable>(pointer);
                FixLanguageSTBL(package, GetLocalStringTableInstance(stbl.Key.Instance), stbl, false);
            }
        }

        public static void FixLanguageSTBL(IDBPFPackage package, ulong instance, bool overwrite)
        {
            var pointer = package.FindAllByType(StringTable.Type).FirstOrDefault();
            if (pointer != null)
            {
                StringTable stbl = package.FetchResource<StringTable>(pointer);
                FixLanguageSTBL(package, instance, stbl, overwrite);
            }
        }

        /// <summary>
        /// Builds one copy of the entries per language byte, all sharing the same low 56 bits.
        /// </summary>
        public static void FixLanguageSTBL(IDBPFPackage package, ulong instance, StringTable stbl, bool overwrite)
        {
            var data = stbl.Entries;

            for (int i = 0; i < STBLLanguageBytes.Length; i++)
            {
                var newStbl = new StringTable(); //Each STBL have it's own instances hence clone is unusable
                newStbl.Entries = data.Select(x => new StringTable.Entry { Key = x.Key, Value = x.Value }).ToList(); //Each STBL gets its own list and entries, so editing one language leaves the others alone
                ulong language = STBLLanguageBytes[i];
                // Example: instance 0x0A123456789ABCDE and language 2 give 0x02123456789ABCDE.
                var finalInstance = GetLocalStringTableInstance(instance) | (language << 56);
                newStbl.Key.Set(new ResourceKey(StringTable.Type, 0x80000000, finalInstance));
                // A copy is added when no table has that instance yet, or always when overwrite is
                // set.
                if ((package.FindByTypeAndInstance(StringTable.Type, finalInstance).FirstOrDefault() == null) | overwrite)
                {
                    package.Add(newStbl, DBPFCompressionType.Zlib);
                }
            }
        }

        /// <summary>
        /// Keeps the low 56 bits, dropping the language byte.
        /// </summary>
        public static ulong GetLocalStringTableInstance(ulong instance)
        {
            return instance & 0xFFFFFFFFFFFFFF;
        }

        /// <summary>
        /// Combines tables that share a language byte into one table per language, under the first
        /// table's local instance.
        /// </summary>
        public static void MergeStringTables(IDBPFPackage package)
        {
            var allStbls = package.FindAllByType(StringTable.Type).Select(x => package.FetchResource<StringTable>(x)).ToArray();
            var distinctLanguages = allStbls.Select(x => x.Key.Instance & 0xFF00000000000000).Distinct();
            var firstStbl = allStbls.FirstOrDefault();
            if (firstStbl == null)
            {
                return;
            }
            var localInstance = GetLocalStringTableInstance(firstStbl.Key.Instance);
            foreach (var language in distinctLanguages)
            {
                var mergeTarget = new StringTable();
                mergeTarget.Key.Instance = language | localInstance;
                var inThisLang = allStbls.Where(x => (x.Key.Instance & 0xFF00000000000000) == language).ToArray();
                // A language with a single table is left untouched; only duplicates are removed
                // and replaced by the merged table.
                if (inThisLang.Length > 1)
                {
                    foreach (var duplicate in inThisLang)
                    {
                        foreach (StringTable.Entry kv in duplicate.Entries)
                        {
                            // Entries from later tables overwrite earlier ones with the same key.
                            mergeTarget[kv.Key] = kv.Value;
                        }
                        package.Remove(duplicate);
                    }
                    package.Add(mergeTarget, DBPFCompressionType.Zlib);
                }
            }
        }

        public string LocalizeString(string key)
        {
            return LocalizeString(FNV.Hash32(key));
        }

        /// <summary>
        /// False when no language is selected.
        /// </summary>
        public bool ContainsString(uint hash) => SelectedLanguage != null ? SelectedLanguage.StringTable.Entries.Any(x => x.Key == hash) : false;

        /// <summary>
        /// Reads from the selected language only; with none selected the result is an empty string.
        /// </summary>
        public string LocalizeString(uint hash)
        {
            if (SelectedLanguage != null)
            {
                return SelectedLanguage.StringTable[hash];
            }
            return string.Empty;
        }

        /// <summary>
        /// Copies every entry of one language into all tables. The ToArray snapshot is needed
        /// because SetString writes back into this same table. Does nothing if the language has no
        /// table.
        /// </summary>
        public void SetAll(StringTableLocale language)
        {
            var languageTable = Languages.FirstOrDefault(x => x.LanguageCode == language);
            if (languageTable == null) return;
            foreach (var kv in languageTable.StringTable.Entries.ToArray()) //to Array to solve enumeration modified error
            {
                SetString(kv.Key, kv.Value);
            }
        }

        /// <summary>
        /// Example: instance 0x0212345678ABCDEF gives language code 2.
        /// </summary>
        public static StringTableLocale GetLanguageCode(ulong instance)
        {
            return (StringTableLocale)((instance & 0xFF00000000000000) >> 0x38);
        }

        /// <summary>
        /// Resets Languages, ensures every language copy exists, then keeps the first table per
        /// language. Because the second OrderBy is stable, tables end up sorted by language and
        /// then by the low 56 bits.
        /// </summary>
        public void Init()
        {
            Languages = new ObservableCollection<StringTableViewModel>();
            FixLanguageSTBL(LocalPackage);
            var languages = new Dictionary<StringTableLocale, StringTable>();
            var stblResources = LocalPackage
                .FindAllByType(StringTable.Type)
                .Select(handle => new { handle, language = GetLanguageCode(handle.Instance) })
                .Select(a => new { a, lower = a.handle.Instance & 0xFFFFFFFFFFFFFF })
                .Select(a => new { a, stbl = LocalPackage.FetchResource<StringTable>(a.a.handle) })
                .OrderBy(a => a.a.lower).OrderBy(a => a.a.a.language)
                .Where(a => a.stbl != null)
                .Select(a => new { stbl = a.stbl, language = a.a.a.language, lower = a.a.lower }).ToArray();
            if (stblResources.Any())
            {
                foreach (var stbl in stblResources)
                {
                    if (!languages.ContainsKey(stbl.language))
                    {
                        languages[stbl.language] = stbl.stbl;
                    }
                    else
                    {
                        // Later tables of an already seen language are removed from the package,
                        // but their entries are still appended to the kept table below.
                        LocalPackage.Remove(stbl.stbl);
                    }
                    var language = languages[stbl.language];
                    foreach (StringTable.Entry localStbl in stbl.stbl.Entries)
                    {
                        if (!language.Entries.Contains(localStbl))
                        {
                            language.Entries.Add(localStbl);
                        }
                    }
                }
                foreach (StringTable stbl in languages.Values)
                {
                    var lang = GetLanguageCode(stbl.Key.Instance);
                    Languages.Add(new StringTableViewModel(stbl, lang));
                }
                SelectedLanguage = Languages.FirstOrDefault();
                // Runs again after merging, with overwrite off, so only language copies still
                // missing are added.
                FixLanguageSTBL(LocalPackage);
            }
            SelectedLanguage = Languages.FirstOrDefault();
        }

        /// <summary>
        /// Does nothing while any language exists. Otherwise it adds an empty table whose instance
        /// is a time-and-random hash masked to 56 bits, giving language byte 0, and rebuilds
        /// through Init.
        /// </summary>
        public void ReInit()
        {
            if (!Languages.Any())
            {
                ulong baseInstance = (FNV.Hash64(DateTime.Now.ToFileTimeUtc().ToString() + "_STBL" + new Random().NextDouble().ToString())) & 0xFFFFFFFFFFFFFF;
                LocalPackage.Add(new StringTable(new ResourceKey(StringTable.Type, 0x80000000, baseInstance)), DBPFCompressionType.Zlib);
                Init();
            }
        }

        public uint CreateKey()
        {
            // Derives a new 32-bit key from the current time and a random number.
            return FNV.Hash32(DateTime.Now.ToFileTimeUtc().ToString() + "_STBL" + new Random().NextDouble().ToString());
        }

        public void SetString(string key, string text, StringTableLocale? language = null)
        {
            SetString(FNV.Hash32(key), text, language);
        }

        /// <summary>
        /// With a language given, that table is always set and the others only get the text where
        /// their value is empty. With no language, every table is overwritten. A given language
        /// with no table falls through to the fill-empty path for all tables.
        /// </summary>
        public void SetString(uint hash, string text, StringTableLocale? language = null)
        {
            ReInit();
            var languages = Languages.AsQueryable();
            if (language != null)
            {
                var stbl = Languages.FirstOrDefault(x => x.LanguageCode == language);
                if (stbl != null)
                {
                    var temp = stbl.StringTable[hash];
                    stbl.StringTable[hash] = text;
                    languages = languages.Where(x => x.LanguageCode != language);
                }
            }
            foreach (var stbl in languages)
            {
                var name = stbl.StringTable[hash];
                //Set only, or override those have empty name in local table
                if ((language == null) | (string.IsNullOrEmpty(name)))
                {
                    stbl.StringTable[hash] = text;
                }
            }
        }
    }
}
