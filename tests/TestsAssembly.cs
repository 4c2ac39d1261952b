using Xunit;

// The tests build forms and point the application-data folder elsewhere; Mono's drawing
// (libgdiplus) and the process environment are shared, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
