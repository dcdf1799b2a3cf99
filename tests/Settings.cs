// The tests share one WinForms message loop, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
