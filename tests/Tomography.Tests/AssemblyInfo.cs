using Xunit;

// The health monitoring proxy keeps its service in static state, and AutoSync runs on a timer.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
