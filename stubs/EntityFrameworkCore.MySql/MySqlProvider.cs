// Stand-in for MySql.EntityFrameworkCore (not served for net48): an EF Core 3.1 relational provider over MySql.Data.
using System.Data;
using System.Data.Common;
using System.Text;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Conventions.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Update;
using Microsoft.Extensions.DependencyInjection;
using MySql.Data.MySqlClient;
using MySql.EntityFrameworkCore;
using MySql.EntityFrameworkCore.Metadata;

namespace Microsoft.EntityFrameworkCore
{
    public static class MySQLDbContextOptionsExtensions
    {
        /// <summary>
        /// Le contexte utilise la base MySQL/MariaDB désignée par la chaîne de connexion.
        /// </summary>
        public static DbContextOptionsBuilder UseMySQL(this DbContextOptionsBuilder optionsBuilder, string connectionString)
        {
            var extension = (MySQLOptionsExtension)(optionsBuilder.Options.FindExtension<MySQLOptionsExtension>() ?? new MySQLOptionsExtension())
                .WithConnectionString(connectionString);
            ((IDbContextOptionsBuilderInfrastructure)optionsBuilder).AddOrUpdateExtension(extension);
            return optionsBuilder;
        }
    }
}

namespace MySql.EntityFrameworkCore.Metadata
{
    /// <summary>
    /// Noms des annotations propres au fournisseur MySQL.
    /// </summary>
    public static class MySQLAnnotationNames
    {
        public const string AutoIncrement = "MySQL:AutoIncrement";
    }
}

namespace MySql.EntityFrameworkCore
{
    public class MySQLOptionsExtension : RelationalOptionsExtension
    {
        private DbContextOptionsExtensionInfo _info;

        public MySQLOptionsExtension() { }

        protected MySQLOptionsExtension(MySQLOptionsExtension copyFrom) : base(copyFrom) { }

        protected override RelationalOptionsExtension Clone() => new MySQLOptionsExtension(this);

        public override DbContextOptionsExtensionInfo Info => _info ??= new ExtensionInfo(this);

        public override void ApplyServices(IServiceCollection services)
        {
            new EntityFrameworkRelationalServicesBuilder(services)
                .TryAdd<LoggingDefinitions, MySQLLoggingDefinitions>()
                .TryAdd<IDatabaseProvider, DatabaseProvider<MySQLOptionsExtension>>()
                .TryAdd<IRelationalTypeMappingSource, MySQLTypeMappingSource>()
                .TryAdd<ISqlGenerationHelper, MySQLSqlGenerationHelper>()
                .TryAdd<IMigrationsAnnotationProvider, MigrationsAnnotationProvider>()
                .TryAdd<IProviderConventionSetBuilder, MySQLConventionSetBuilder>()
                .TryAdd<IUpdateSqlGenerator, MySQLUpdateSqlGenerator>()
                .TryAdd<IModificationCommandBatchFactory, MySQLModificationCommandBatchFactory>()
                .TryAdd<IRelationalConnection, MySQLRelationalConnection>()
                .TryAdd<IMigrationsSqlGenerator, MySQLMigrationsSqlGenerator>()
                .TryAdd<IRelationalDatabaseCreator, MySQLDatabaseCreator>()
                .TryAdd<IHistoryRepository, MySQLHistoryRepository>()
                .TryAdd<IQuerySqlGeneratorFactory, MySQLQuerySqlGeneratorFactory>()
                .TryAddCoreServices();
        }

        private sealed class ExtensionInfo : RelationalExtensionInfo
        {
            public ExtensionInfo(IDbContextOptionsExtension extension) : base(extension) { }

            public override bool IsDatabaseProvider => true;

            public override void PopulateDebugInfo(IDictionary<string, string> debugInfo) => debugInfo["MySQL"] = "1";
        }
    }

    public class MySQLLoggingDefinitions : RelationalLoggingDefinitions { }

    public class MySQLConventionSetBuilder : RelationalConventionSetBuilder
    {
        public MySQLConventionSetBuilder(ProviderConventionSetBuilderDependencies dependencies, RelationalConventionSetBuilderDependencies relationalDependencies)
            : base(dependencies, relationalDependencies) { }
    }

    public class MySQLRelationalConnection : RelationalConnection
    {
        public MySQLRelationalConnection(RelationalConnectionDependencies dependencies) : base(dependencies) { }

        protected override DbConnection CreateDbConnection() => new MySqlConnection(ConnectionString);
    }

    public class MySQLSqlGenerationHelper : RelationalSqlGenerationHelper
    {
        public MySQLSqlGenerationHelper(RelationalSqlGenerationHelperDependencies dependencies) : base(dependencies) { }

        public override string DelimitIdentifier(string identifier) => "`" + identifier.Replace("`", "``") + "`";

        public override void DelimitIdentifier(StringBuilder builder, string identifier) => builder.Append(DelimitIdentifier(identifier));
    }

    /// <summary>
    /// Types de colonnes: int (aussi bit(1)/tinyint(1) des colonnes Actif converties en int), tinyint, decimal(p,s),
    /// varchar/longtext, datetime.
    /// </summary>
    public class MySQLTypeMappingSource : RelationalTypeMappingSource
    {
        public MySQLTypeMappingSource(TypeMappingSourceDependencies dependencies, RelationalTypeMappingSourceDependencies relationalDependencies)
            : base(dependencies, relationalDependencies) { }

        protected override RelationalTypeMapping FindMapping(in RelationalTypeMappingInfo mappingInfo)
        {
            var storeType = mappingInfo.StoreTypeName;
            var clrType = mappingInfo.ClrType ?? (mappingInfo.StoreTypeNameBase?.ToLowerInvariant()) switch
            {
                "int" or "bit" => typeof(int),
                "tinyint" => typeof(byte),
                "decimal" => typeof(decimal),
                "datetime" => typeof(DateTime),
                "varchar" or "longtext" => typeof(string),
                _ => null
            };

            if (clrType == typeof(int)) return new IntTypeMapping(storeType ?? "int", DbType.Int32);
            if (clrType == typeof(byte)) return new ByteTypeMapping(storeType ?? "tinyint unsigned", DbType.Byte);
            if (clrType == typeof(bool)) return new BoolTypeMapping(storeType ?? "tinyint(1)", DbType.Boolean);
            if (clrType == typeof(decimal)) return new DecimalTypeMapping(storeType ?? "decimal(18,2)", DbType.Decimal);
            if (clrType == typeof(DateTime)) return new MySQLDateTimeTypeMapping(storeType ?? "datetime");
            if (clrType == typeof(string))
            {
                int? size = mappingInfo.Size ?? (mappingInfo.IsKeyOrIndex ? 255 : (int?)null);
                return new StringTypeMapping(storeType ?? (size == null ? "longtext" : $"varchar({size})"),
                    mappingInfo.IsUnicode == false ? DbType.AnsiString : DbType.String, mappingInfo.IsUnicode != false, size);
            }
            // Any other CLR type, such as long, Guid or double, gets no mapping here, so EF Core
            // rejects the property as unmappable. The public MySQL provider maps these types.
            return null;
        }
    }

    public class MySQLDateTimeTypeMapping : DateTimeTypeMapping
    {
        public MySQLDateTimeTypeMapping(string storeType) : base(storeType, System.Data.DbType.DateTime) { }

        protected MySQLDateTimeTypeMapping(RelationalTypeMappingParameters parameters) : base(parameters) { }

        protected override RelationalTypeMapping Clone(RelationalTypeMappingParameters parameters) => new MySQLDateTimeTypeMapping(parameters);

        protected override string SqlLiteralFormatString => "'{0:yyyy-MM-dd HH:mm:ss.ffffff}'";
    }

    /// <summary>
    /// LIMIT n OFFSET m à la place de OFFSET/FETCH.
    /// </summary>
    public class MySQLQuerySqlGenerator : QuerySqlGenerator
    {
        public MySQLQuerySqlGenerator(QuerySqlGeneratorDependencies dependencies) : base(dependencies) { }

        protected override void GenerateLimitOffset(SelectExpression selectExpression)
        {
            if (selectExpression.Limit == null && selectExpression.Offset == null) return;

            Sql.AppendLine().Append("LIMIT ");
            if (selectExpression.Limit != null) Visit(selectExpression.Limit);
            else Sql.Append("18446744073709551615");
            if (selectExpression.Offset != null)
            {
                Sql.Append(" OFFSET ");
                Visit(selectExpression.Offset);
            }
        }
    }

    public class MySQLQuerySqlGeneratorFactory : IQuerySqlGeneratorFactory
    {
        private readonly QuerySqlGeneratorDependencies _dependencies;

        public MySQLQuerySqlGeneratorFactory(QuerySqlGeneratorDependencies dependencies) => _dependencies = dependencies;

        public QuerySqlGenerator Create() => new MySQLQuerySqlGenerator(_dependencies);
    }

    /// <summary>
    /// Identité relue par LAST_INSERT_ID(), lignes touchées par ROW_COUNT() (lignes trouvées: UseAffectedRows=false).
    /// </summary>
    public class MySQLUpdateSqlGenerator : UpdateSqlGenerator
    {
        public MySQLUpdateSqlGenerator(UpdateSqlGeneratorDependencies dependencies) : base(dependencies) { }

        protected override void AppendIdentityWhereCondition(StringBuilder commandStringBuilder, ColumnModification columnModification)
        {
            SqlGenerationHelper.DelimitIdentifier(commandStringBuilder, columnModification.ColumnName);
            commandStringBuilder.Append(" = LAST_INSERT_ID()");
        }

        protected override void AppendRowsAffectedWhereCondition(StringBuilder commandStringBuilder, int expectedRowsAffected)
            => commandStringBuilder.Append("ROW_COUNT() = ").Append(expectedRowsAffected);

        protected override ResultSetMapping AppendSelectAffectedCountCommand(StringBuilder commandStringBuilder, string name, string schema, int commandPosition)
        {
            commandStringBuilder.Append("SELECT ROW_COUNT()").Append(SqlGenerationHelper.StatementTerminator).AppendLine();
            return ResultSetMapping.LastInResultSet;
        }
    }

    public class MySQLModificationCommandBatchFactory : IModificationCommandBatchFactory
    {
        private readonly ModificationCommandBatchFactoryDependencies _dependencies;

        public MySQLModificationCommandBatchFactory(ModificationCommandBatchFactoryDependencies dependencies) => _dependencies = dependencies;

        /// <summary>
        /// Each insert, update or delete is sent as its own command and round trip, whereas the
        /// public MySQL provider batches several statements per command.
        /// </summary>
        public ModificationCommandBatch Create() => new SingularModificationCommandBatch(_dependencies);
    }

    /// <summary>
    /// AUTO_INCREMENT pour l'annotation MySQL:AutoIncrement, ALTER TABLE ... MODIFY COLUMN pour AlterColumn.
    /// </summary>
    public class MySQLMigrationsSqlGenerator : MigrationsSqlGenerator
    {
        public MySQLMigrationsSqlGenerator(MigrationsSqlGeneratorDependencies dependencies) : base(dependencies) { }

        protected override void ColumnDefinition(string schema, string table, string name, ColumnOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            base.ColumnDefinition(schema, table, name, operation, model, builder);
            if (operation[MySQLAnnotationNames.AutoIncrement] is true)
            {
                builder.Append(" AUTO_INCREMENT");
            }
        }

        protected override void Generate(AlterColumnOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            builder.Append("ALTER TABLE ")
                .Append(Dependencies.SqlGenerationHelper.DelimitIdentifier(operation.Table, operation.Schema))
                .Append(" MODIFY COLUMN ");
            ColumnDefinition(operation.Schema, operation.Table, operation.Name, operation, model, builder);
            builder.AppendLine(Dependencies.SqlGenerationHelper.StatementTerminator);
            EndStatement(builder);
        }
    }

    public class MySQLHistoryRepository : HistoryRepository
    {
        public MySQLHistoryRepository(HistoryRepositoryDependencies dependencies) : base(dependencies) { }

        protected override string ExistsSql
            => "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = " + Dependencies.TypeMappingSource.GetMapping(typeof(string)).GenerateSqlLiteral(TableName);

        protected override bool InterpretExistsResult(object value) => Convert.ToInt64(value) != 0;

        public override string GetCreateIfNotExistsScript() => GetCreateScript().Replace("CREATE TABLE", "CREATE TABLE IF NOT EXISTS");

        public override string GetBeginIfNotExistsScript(string migrationId) => throw new NotSupportedException();

        public override string GetBeginIfExistsScript(string migrationId) => throw new NotSupportedException();

        public override string GetEndIfScript() => throw new NotSupportedException();
    }

    public class MySQLDatabaseCreator : RelationalDatabaseCreator
    {
        public MySQLDatabaseCreator(RelationalDatabaseCreatorDependencies dependencies) : base(dependencies) { }

        public override bool Exists()
        {
            try
            {
                Dependencies.Connection.Open();
                Dependencies.Connection.Close();
                return true;
            }
            catch (MySqlException e) when (e.Number == 1049)
            {
                return false;
            }
        }

        public override bool HasTables()
        {
            Dependencies.Connection.Open();
            try
            {
                using (var command = Dependencies.Connection.DbConnection.CreateCommand())
                {
                    command.CommandText = "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE()";
                    return Convert.ToInt64(command.ExecuteScalar()) != 0;
                }
            }
            finally
            {
                Dependencies.Connection.Close();
            }
        }

        public override void Create() => ServerCommand("CREATE DATABASE ");

        public override void Delete() => ServerCommand("DROP DATABASE ");

        /// <summary>
        /// Commande passée sur le serveur, hors de la base (qui peut ne pas exister).
        /// </summary>
        private void ServerCommand(string verb)
        {
            var builder = new MySqlConnectionStringBuilder(Dependencies.Connection.ConnectionString);
            string database = builder.Database;
            builder.Database = "";
            using (var connection = new MySqlConnection(builder.ConnectionString))
            using (var command = new MySqlCommand(verb + Dependencies.SqlGenerationHelper.DelimitIdentifier(database), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            MySqlConnection.ClearAllPools();
        }
    }
}
