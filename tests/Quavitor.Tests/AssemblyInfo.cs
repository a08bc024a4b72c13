// The program keeps its state in static singletons (App.*Project) and one shared service client:
// tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
