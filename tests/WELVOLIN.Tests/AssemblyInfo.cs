using Xunit;

// The program keeps global state (DbContext, SystemParas, open forms): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
