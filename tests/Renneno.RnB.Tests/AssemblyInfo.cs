// The ORM's connection string (DbUtils.ActualConnectionString) is static, as in the program, so
// the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
