// The engine stand-in keeps one scene and one frame loop per process, as Unity does, so the
// tests that run frames take turns.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
