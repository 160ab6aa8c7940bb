using Xunit;

// The data classes share one connection per database and the session values are static, so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
