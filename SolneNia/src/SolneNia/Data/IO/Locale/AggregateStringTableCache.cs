/*
 * Chains several string table caches in list order and answers a key lookup with the first
 * non-null value any of them returns. If none has the key, it returns an empty string; InitGlobal
 * does nothing.
 */
using System.Collections.Generic;

namespace SolneNia.Data.IO.Locale
{
    public class AggregateStringTableCache : List<IStringTableCache>, IStringTableCache
    {
        public string GetValue(uint key)
        {
            string val = null;
            foreach (var cache in this)
            {
                val = cache.GetValue(key);
                if (val != null)
                {
                    return val;
                }
            }
            return val == null ? string.Empty : val;
        }

        public void InitGlobal(IResourceProvider p)
        {
        }
    }
}
