using Xunit;

// The parts keep one static database connection, and Mono's WinForms is not safe when two
// threads build forms at once: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
