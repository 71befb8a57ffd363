// Stand-in for an EF Core MySQL provider: none restores for .NET Framework 4.8 here. This is a
// small relational provider of the program's own, written from what MainContext and EF Core 3.1
// ask of it; the wire work is handed on to the MySqlConnector ADO.NET driver. Types: int, bool as
// tinyint(1), DateTime as datetime(6), strings as varchar(n) or longtext, byte[] as varbinary(n)
// or longblob (so the 16-byte Guid keys are varbinary(16)); tables use the utf8mb4 character set.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Update;
using Microsoft.Extensions.DependencyInjection;
using MySqlConnector;
using UMLight.Stubs.MySql;

namespace Microsoft.EntityFrameworkCore
{
    internal static class MySqlStandInExtensions
    {
        public static DbContextOptionsBuilder UseMySql(this DbContextOptionsBuilder optionsBuilder, string connectionString)
        {
            MySqlOptionsExtension extension = (MySqlOptionsExtension)(optionsBuilder.Options.FindExtension<MySqlOptionsExtension>() ?? new MySqlOptionsExtension()).WithConnectionString(connectionString);
            ((IDbContextOptionsBuilderInfrastructure)optionsBuilder).AddOrUpdateExtension(extension);
            return optionsBuilder;
        }
    }
}

namespace UMLight.Stubs.MySql
{
    internal class MySqlOptionsExtension : RelationalOptionsExtension
    {
        private DbContextOptionsExtensionInfo? _info;

        public MySqlOptionsExtension() { }

        protected MySqlOptionsExtension(MySqlOptionsExtension copyFrom) : base(copyFrom) { }

        public override DbContextOptionsExtensionInfo Info => _info ??= new ExtensionInfo(this);

        protected override RelationalOptionsExtension Clone() => new MySqlOptionsExtension(this);

        public override void ApplyServices(IServiceCollection services)
        {
            new EntityFrameworkRelationalServicesBuilder(services)
                .TryAdd<LoggingDefinitions, MySqlLoggingDefinitions>()
                .TryAdd<IDatabaseProvider, DatabaseProvider<MySqlOptionsExtension>>()
                .TryAdd<IRelationalTypeMappingSource, MySqlTypeMappingSource>()
                .TryAdd<ISqlGenerationHelper, MySqlSqlGenerationHelper>()
                .TryAdd<IQuerySqlGeneratorFactory, MySqlQuerySqlGeneratorFactory>()
                .TryAdd<IUpdateSqlGenerator, MySqlUpdateSqlGenerator>()
                .TryAdd<IModificationCommandBatchFactory, MySqlModificationCommandBatchFactory>()
                .TryAdd<IRelationalConnection, MySqlRelationalConnection>()
                .TryAdd<IRelationalDatabaseCreator, MySqlDatabaseCreator>()
                .TryAdd<IMigrationsSqlGenerator, MySqlMigrationsSqlGenerator>()
                .TryAddCoreServices();
        }

        private class ExtensionInfo : RelationalExtensionInfo
        {
            public ExtensionInfo(IDbContextOptionsExtension extension) : base(extension) { }

            public override bool IsDatabaseProvider => true;

            public override string LogFragment => "using MySql stand-in ";

            public override void PopulateDebugInfo(IDictionary<string, string> debugInfo) => debugInfo["MySql"] = "1";
        }
    }

    internal class MySqlLoggingDefinitions : RelationalLoggingDefinitions { }

    internal class MySqlTypeMappingSource : RelationalTypeMappingSource
    {
        public MySqlTypeMappingSource(TypeMappingSourceDependencies dependencies, RelationalTypeMappingSourceDependencies relationalDependencies)
            : base(dependencies, relationalDependencies) { }

        /// <summary>
        /// Only int, bool, DateTime, string and byte[] get a mapping in this stub. Any other CLR
        /// type, such as long, decimal, double or Guid, returns null and so counts as unmapped
        /// unless a value converter turns it into one of these types. A full MySQL provider maps
        /// those types itself.
        /// </summary>
        protected override RelationalTypeMapping? FindMapping(in RelationalTypeMappingInfo mappingInfo)
        {
            Type? type = mappingInfo.ClrType;
            int? size = mappingInfo.Size;
            if (type == typeof(int))
                return new IntTypeMapping("int", DbType.Int32);
            if (type == typeof(bool))
                return new BoolTypeMapping("tinyint(1)", DbType.Boolean);
            if (type == typeof(DateTime))
                return new DateTimeTypeMapping("datetime(6)", DbType.DateTime);
            if (type == typeof(string))
                return size == null ? new StringTypeMapping("longtext", DbType.String, true) : new StringTypeMapping($"varchar({size})", DbType.String, true, size);
            if (type == typeof(byte[]))
                return size == null ? new ByteArrayTypeMapping("longblob", DbType.Binary) : new ByteArrayTypeMapping($"varbinary({size})", DbType.Binary, size);
            return null;
        }
    }

    internal class MySqlSqlGenerationHelper : RelationalSqlGenerationHelper
    {
        public MySqlSqlGenerationHelper(RelationalSqlGenerationHelperDependencies dependencies) : base(dependencies) { }

        public override string EscapeIdentifier(string identifier) => identifier.Replace("`", "``");

        public override string DelimitIdentifier(string identifier) => $"`{EscapeIdentifier(identifier)}`";

        public override void DelimitIdentifier(StringBuilder builder, string identifier) => builder.Append(DelimitIdentifier(identifier));
    }

    internal class MySqlQuerySqlGenerator : QuerySqlGenerator
    {
        public MySqlQuerySqlGenerator(QuerySqlGeneratorDependencies dependencies) : base(dependencies) { }

        /// <summary>
        /// MySQL has no OFFSET without LIMIT: an offset alone takes the largest limit.
        /// </summary>
        protected override void GenerateLimitOffset(SelectExpression selectExpression)
        {
            if (selectExpression.Limit == null && selectExpression.Offset == null)
                return;
            Sql.AppendLine().Append("LIMIT ");
            if (selectExpression.Limit != null)
                Visit(selectExpression.Limit);
            else
                Sql.Append("18446744073709551615");
            if (selectExpression.Offset != null)
            {
                Sql.Append(" OFFSET ");
                Visit(selectExpression.Offset);
            }
        }
    }

    internal class MySqlQuerySqlGeneratorFactory : IQuerySqlGeneratorFactory
    {
        private readonly QuerySqlGeneratorDependencies _dependencies;

        public MySqlQuerySqlGeneratorFactory(QuerySqlGeneratorDependencies dependencies) => _dependencies = dependencies;

        public QuerySqlGenerator Create() => new MySqlQuerySqlGenerator(_dependencies);
    }

    internal class MySqlUpdateSqlGenerator : UpdateSqlGenerator
    {
        public MySqlUpdateSqlGenerator(UpdateSqlGeneratorDependencies dependencies) : base(dependencies) { }

        protected override void AppendIdentityWhereCondition(StringBuilder commandStringBuilder, ColumnModification columnModification)
        {
            SqlGenerationHelper.DelimitIdentifier(commandStringBuilder, columnModification.ColumnName);
            commandStringBuilder.Append(" = LAST_INSERT_ID()");
        }

        protected override void AppendRowsAffectedWhereCondition(StringBuilder commandStringBuilder, int expectedRowsAffected)
        {
            commandStringBuilder.Append("ROW_COUNT() = ").Append(expectedRowsAffected);
        }

        /// <summary>
        /// ROW_COUNT() counts the rows found, as MySqlConnector connects with the found-rows flag.
        /// </summary>
        protected override ResultSetMapping AppendSelectAffectedCountCommand(StringBuilder commandStringBuilder, string name, string schema, int commandPosition)
        {
            commandStringBuilder.Append("SELECT ROW_COUNT()").Append(SqlGenerationHelper.StatementTerminator).AppendLine();
            return ResultSetMapping.LastInResultSet;
        }
    }

    internal class MySqlModificationCommandBatchFactory : IModificationCommandBatchFactory
    {
        private readonly ModificationCommandBatchFactoryDependencies _dependencies;

        public MySqlModificationCommandBatchFactory(ModificationCommandBatchFactoryDependencies dependencies) => _dependencies = dependencies;

        /// <summary>
        /// Every batch in this stub holds a single command, so each insert, update or delete makes
        /// its own round trip. A full MySQL provider groups several commands into one batch.
        /// </summary>
        public ModificationCommandBatch Create() => new SingularModificationCommandBatch(_dependencies);
    }

    internal class MySqlRelationalConnection : RelationalConnection
    {
        public MySqlRelationalConnection(RelationalConnectionDependencies dependencies) : base(dependencies) { }

        protected override DbConnection CreateDbConnection() => new MySqlConnection(ConnectionString);

        /// <summary>
        /// A connection to the server itself, to make or look up the database.
        /// </summary>
        public MySqlConnection createServerConnection()
        {
            return new MySqlConnection(new MySqlConnectionStringBuilder(ConnectionString) { Database = "" }.ConnectionString);
        }
    }

    internal class MySqlDatabaseCreator : RelationalDatabaseCreator
    {
        private readonly MySqlRelationalConnection _connection;

        public MySqlDatabaseCreator(RelationalDatabaseCreatorDependencies dependencies) : base(dependencies)
        {
            _connection = (MySqlRelationalConnection)dependencies.Connection;
        }

        private string _database => _connection.DbConnection.Database;

        /// <summary>
        /// Runs the SQL on the server connection, with the database name as parameter @database.
        /// </summary>
        private object _scalar(string sql)
        {
            using (MySqlConnection connection = _connection.createServerConnection())
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@database", _database);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        public override bool Exists()
        {
            return Convert.ToInt64(_scalar("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @database")) > 0;
        }

        public override bool HasTables()
        {
            return Convert.ToInt64(_scalar("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = @database AND TABLE_TYPE = 'BASE TABLE'")) > 0;
        }

        public override void Create()
        {
            _scalar($"CREATE DATABASE {Dependencies.SqlGenerationHelper.DelimitIdentifier(_database)} CHARACTER SET utf8mb4");
        }

        public override void Delete()
        {
            _scalar($"DROP DATABASE {Dependencies.SqlGenerationHelper.DelimitIdentifier(_database)}");
        }
    }

    internal class MySqlMigrationsSqlGenerator : MigrationsSqlGenerator
    {
        public MySqlMigrationsSqlGenerator(MigrationsSqlGeneratorDependencies dependencies) : base(dependencies) { }

        protected override void Generate(CreateTableOperation operation, IModel model, MigrationCommandListBuilder builder, bool terminate = true)
        {
            base.Generate(operation, model, builder, false);
            builder.Append(" CHARACTER SET utf8mb4");
            if (terminate)
                builder.AppendLine(Dependencies.SqlGenerationHelper.StatementTerminator).EndCommand();
        }
    }
}
