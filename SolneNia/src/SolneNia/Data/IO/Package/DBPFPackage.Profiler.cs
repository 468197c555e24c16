using System;
using System.Collections.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package
{
    /// <summary>
    /// DBPFPackage's resource profiler, as the profiler cheat codes use it: while
    /// ProfileResourceAllocations is on, every resource a package reads from its file is noted,
    /// without keeping it alive, so the resource usage check lists the ones still held.
    /// </summary>
    public partial class DBPFPackage
    {
        public static bool ProfileResourceAllocations { get; set; }

        public static ResourceProfiler Profiler { get; } = new ResourceProfiler();

        public class ResourceProfiler
        {
            private readonly List<WeakReference> references = new List<WeakReference>();

            public IEnumerable<WeakReference> References
            {
                get
                {
                    lock (references)
                        return references.ToArray();
                }
            }

            public void Add(IPackedResource resource)
            {
                lock (references)
                    references.Add(new WeakReference(resource));
            }
        }
    }
}
