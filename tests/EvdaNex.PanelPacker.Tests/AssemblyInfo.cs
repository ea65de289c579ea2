// The add-in keeps static state (parameter names, language, log): tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
