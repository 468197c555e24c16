// Tests of the resource profiler the profiler cheat codes turn on and read (StartResourceProfiler,
// StopResourceProfiler, CheckResourceUsage): DBPFPackage notes the resources it reads meanwhile.
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Commands
{
    /// <summary>
    /// Writes a package with two resources of type 0x1234. The first is fetched while
    /// DBPFPackage.ProfileResourceAllocations is set, the second after the flag is cleared. The
    /// static Profiler's references must then hold only the first.
    /// </summary>
    public class ResourceProfilerTests
    {
        [Fact]
        public void OnlyResourcesReadWhileProfilingAreListed()
        {
            var path = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "p.package"),
                TestPackages.Resource(0x1234, 0, 1, TestPackages.Text("a")),
                TestPackages.Resource(0x1234, 0, 2, TestPackages.Text("b")));
            using var package = new DBPFPackage(path);
            var handles = package.FindAllByType(0x1234).OrderBy(x => x.Instance).ToArray();

            BasicResource read;
            try
            {
                DBPFPackage.ProfileResourceAllocations = true;
                read = package.FetchResource<BasicResource>(handles[0]);
            }
            finally
            {
                // The flag is set on the type, not on this package, so clearing it in finally
                // keeps later reads from being profiled even if the fetch throws.
                DBPFPackage.ProfileResourceAllocations = false;
            }
            var unprofiled = package.FetchResource<BasicResource>(handles[1]);

            // Each reference exposes IsAlive and Target, so entries whose resource is gone are
            // dropped before the checks.
            var listed = DBPFPackage.Profiler.References.Where(x => x.IsAlive).Select(x => x.Target).ToArray();
            Assert.Contains(read, listed);
            Assert.DoesNotContain(unprofiled, listed);
        }
    }
}
