using Xunit;

// The tests share one serial port, one device stand-in and one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
