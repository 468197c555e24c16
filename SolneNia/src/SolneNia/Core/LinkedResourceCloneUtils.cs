/*
 * Renames a linked resource with a salted hash of its instance and adds it to the package when the
 * link is delayed. Because externalize forces that delay, an externalized link is always added
 * when a package is given.
 */
using IronSnappy;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using System.Reactive;

namespace SolneNia.Core
{
    public static class LinkedResourceCloneUtils
    {
        public static void CloneLinkedResource(ResourceLink link, string hashSalt, bool renumber, IDBPFPackage package, bool dontChangeHighBit = true, bool externalize = false)
        {
            if (externalize && link != null)
            {
                link.AccessLevel = LinkAccessLevel.Delayed;
            }

            if (link == null)
            {
                return;
            }

            // This edits the linked resource's own key in place. dontChangeHighBit defaults to
            // true here, so the group is left alone unless the caller asks otherwise.
            if (renumber)
            {
                if (link.Resource.Key.Instance != 0)
                {
                    link.Resource.Key.Instance = FNV.Hash64(link.Resource.Key.Instance.ToString() + hashSalt);
                }

                if (!dontChangeHighBit)
                {
                    ResourceKey.ChangeHighBit(link.Resource.Key);
                }
            }
            
            // A link that is neither already delayed nor externalized is renamed but not added.
            if (package != null && link.AccessLevel == LinkAccessLevel.Delayed)
            {
                package.Add(link.Resource, DBPFCompressionType.Zlib);
            }
        }
    }
}
