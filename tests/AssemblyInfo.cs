// The engine stand-in keeps static state (scenes, time), so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
