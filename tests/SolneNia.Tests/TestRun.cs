// The program keeps its settings, application model, game file index and console window in
// statics, which many test classes set up in turn: the tests run one at a time, and the
// program's folders are moved into the tests' own (TestApp) before any test touches them.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SolneNia.Tests
{
    static class TestRun
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init() => ViewModels.TestApp.Init();
    }
}
