using Xunit;

// One in-memory database and one web socket server per process: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
