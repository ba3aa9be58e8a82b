// The tests share the WinForms message loop and, under Mono, the first load of the resource reader
// (System.Resources.Extensions) is not safe from two threads at once: run the tests one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
