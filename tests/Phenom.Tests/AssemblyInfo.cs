using Xunit;

// The stand-in microscope answers at one address on this machine: one test at a time uses it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
