/*
 * Enumerates four database engine choices; their numeric values follow declaration order, starting
 * at zero.
 */
namespace UMLight.Database
{
    internal enum Provider
    {
        SQLServer,
        Cosmos,
        PostgreSQL,
        MySQL
    }
}
