/*
 * Resolves string keys to text through a dictionary filled from string tables. InitGlobal groups a
 * provider's tables by instance with the language byte masked off, keeps one table per group,
 * preferring ENG_US and then the most used language, and copies its entries into GlobalCache.
 * GetValue reads that cache first and otherwise scans every table in the static PackageSource.
 */
using BRADATO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.Locale
{
    public class StringTableCache : IStringTableCache
    {
        public static IResourceProvider PackageSource;
        /// <summary>
        /// Shared instance; PackageSource must be assigned separately for the fallback lookup in
        /// GetValue to run.
        /// </summary>
        public static IStringTableCache Default = new StringTableCache();

        public StringTableCache()
        {
            GlobalCache = new Dictionary<uint, string>();
        }

        public Dictionary<uint, string> GlobalCache { get; set; }

        public void InitGlobal(IResourceProvider p)
        {
            SharedInit(p, GlobalCache);
        }

        public string GetValue(uint key)
        {
            // Key 0 is treated as no string and returns null without touching the cache or
            // package.
            if (key == 0)
            {
                return null;
            }
            string value = null;
            if (!GlobalCache.TryGetValue(key, out value))
            {
                IResourceProvider package = PackageSource;
                if (package != null)
                {
                    // Fallback results are not written back to GlobalCache, so a miss rescans
                    // every table on each call. Tables are ordered by Locale, so the match from
                    // the lowest locale value wins.
                    value = package.All<StringTable>().OrderBy(x => x.Locale).SelectMany(x => x.Entries).Where(x => x.Key == key).Select(x => x.Value).FirstOrDefault();
                }
            }
            return value;
        }

        private void SharedInit(IResourceProvider p, IDictionary<uint, string> s)
        {
            // Each group holds the language copies of one logical table, since their instances
            // differ only in the top byte.
            var stbl_groups = p.FindAllByType(StringTable.Type).Where(stbl => stbl != null)
                .Select(stbl => new { stbl, k = StringTableManager.GetLanguageCode(stbl.Instance) })
                .Select(a => new { a, instance = StringTableManager.GetLocalStringTableInstance(a.stbl.Instance) })
                .Select(a => new { language = a.a.k, instance = a.instance, stbl = a.a.stbl })
                .GroupBy(x => x.instance).ToArray();
            // Lists every locale except the enum default.
            var allLang = System.Enum.GetValues(typeof(StringTableLocale)).OfType<StringTableLocale>().Where(x => x != default(StringTableLocale)).ToArray();
            // Counts, for each locale, how many groups contain a table in it, keeps the highest
            // count and breaks ties with the smallest enum value. Example: with 3 groups, two
            // locales present in all 3 and one in 2, the lower of the two 3-count locales is
            // chosen.
            var mostUsedLang = allLang.Select(lang => new { lang = lang, count = stbl_groups.Count(ins => ins.Any(x => x.language == lang)) }).GroupBy(x => x.count).OrderByDescending(x => x.Key).FirstOrDefault().Select(x => x.lang).OrderBy(x => x).FirstOrDefault();
            foreach (var stbl_group in stbl_groups)
            {
                //Some stblu used for language select displaying may conatin duplicate entries due to designers merging local stblu in same group, pick the prefered one for merging
                //Fixing language from ENG_UK to ENG_US cause language mismatch, use "most used langauge" instead and prefer first en US
                var refStbl = stbl_group.OrderByDescending(x => x.language == StringTableLocale.ENG_US).ThenByDescending(x => x.language == mostUsedLang).FirstOrDefault();
                // A failure in one group is logged and the loop moves on to the next group.
                try
                {
                    var stbl = refStbl.stbl.Data<StringTable>();
                    if (stbl != null)
                    {
                        foreach (var e in stbl.Entries)
                        {
                            // Indexer assignment overwrites, so when two groups share a key the
                            // later group's value stays.
                            s[e.Key] = e.Value;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Logging.BRADATOLog.Instance.Log(Logging.LogLevel.Error, "Unable to load string table.");
                    Logging.BRADATOLog.Instance.Log(ex);
                }
            }
        }
    }
}
