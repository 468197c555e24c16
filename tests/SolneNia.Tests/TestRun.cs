// The program keeps its settings, application model, game file index and console window in
// statics, which many test classes set up in turn: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
