/*
 * Tracks objects through weak references, so that Stop can force a full collection and then see
 * which tracked objects are still alive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.Util
{
    public class ProfileUtil
    {
        public static ProfileUtil Instance = new ProfileUtil();

        public ProfileUtil()
        {
            References = new List<WeakReference>();
        }

        public List<WeakReference> References { get; set; }

        public void Start()
        {

        }

        public void Add(object o)
        {
            // Duplicates are found by comparing Target references, and each call scans the whole
            // list.
            if (!References.Any(x => x.Target == o))
                References.Add(new WeakReference(o));
        }

        public void Stop()
        {
            GC.Collect(2);

            foreach (var x in References.Where(x => x.IsAlive).ToArray())
            {
            }
        }
    }
}
