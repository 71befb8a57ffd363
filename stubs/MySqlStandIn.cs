namespace Microsoft.EntityFrameworkCore
{
    internal static class MySqlStandInExtensions
    {
        public static DbContextOptionsBuilder UseMySql(this DbContextOptionsBuilder optionsBuilder, string connectionString)
        {
            throw new System.NotImplementedException();
        }
    }
}
