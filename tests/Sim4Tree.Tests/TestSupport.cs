using Xunit;

// The program keeps its state in static singletons (Config, DataUtil, Parameters) and drives WinForms,
// so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
