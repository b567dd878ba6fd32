using Xunit;

// The controls share static state (settings file, CNC stand-in): the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
