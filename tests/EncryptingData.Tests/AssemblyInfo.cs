using Xunit;

// Mono's Windows Forms is not safe to drive from two test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
