/*
 * Three package commands work on the static allocation profiler in DBPFPackage: one turns
 * profiling on, one turns it off, and one shows what the profiler still tracks; none reads the
 * document or arguments.
 */
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using System;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class StartResourceProfiler : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            DBPFPackage.ProfileResourceAllocations = true;
        }
    }

    public class StopResourceProfiler : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            DBPFPackage.ProfileResourceAllocations = false;
        }
    }

    public class CheckResourceUsage : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // A full collection runs first so that objects no longer reachable drop out of the
            // IsAlive filter below.
            GC.Collect(2);

            var references = DBPFPackage.Profiler.References.Where(x => x.IsAlive).Select(x => x.Target).ToArray();
            App.HomeWindow.ShowInfo(string.Join(Environment.NewLine, references), "Resource Usage", "");
        }
    }
}
