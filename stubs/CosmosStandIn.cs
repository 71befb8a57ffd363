// Stand-in for the EF Core Cosmos provider, which is not served for .NET Framework and has no
// server here: UseCosmos hands the storing on to the InMemory provider, so a Cosmos "database" is
// kept in memory, by name, for the life of the process.
namespace Microsoft.EntityFrameworkCore
{
    internal static class CosmosStandInExtensions
    {
        public static DbContextOptionsBuilder UseCosmos(this DbContextOptionsBuilder optionsBuilder, string accountEndpoint, string accountKey, string databaseName)
        {
            return optionsBuilder.UseInMemoryDatabase(databaseName);
        }
    }
}
