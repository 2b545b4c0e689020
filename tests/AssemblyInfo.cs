using Xunit;

// The engine keeps its state in static classes (settings, open tournaments, players), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
