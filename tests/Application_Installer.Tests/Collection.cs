using Xunit;

// The program's forms share one SQL Server, FTP and HTTP port each, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
