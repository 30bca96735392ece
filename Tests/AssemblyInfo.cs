// Tests share process-wide state (the log singleton, the ini caches): run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
