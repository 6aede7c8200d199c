// The jobs under test write relative files and change the current directory: run tests one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
