using Xunit;

// Mono's WCF reads the client endpoint configuration without a lock, so GlobalTools made on
// several threads at once can fail there; the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
