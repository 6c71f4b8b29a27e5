// The tests drive one static engine frame loop, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
