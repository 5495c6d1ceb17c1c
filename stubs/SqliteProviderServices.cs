// Stand-in for the EF6 provider of the shop's SQL Server, which can't be had here: EF6 reaches the
// shop's SQLite database (Mono.Data.Sqlite) through these classes, registered in src/Web.config.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;

namespace DRARORIA.Stubs
{
    public sealed class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        /// <summary>
        /// Returns a fixed token without looking at the connection; the SQL Server provider derives
        /// its token from the server's version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return SqliteProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqliteProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var generator = new SqliteSqlGenerator();
            string sql = generator.Generate(commandTree);
            var parameters = new List<KeyValuePair<string, object>>(generator.Values);
            foreach (var parameter in commandTree.Parameters)
                parameters.Add(new KeyValuePair<string, object>(parameter.Key, null));
            return new SqliteCommandDefinition(sql, parameters);
        }
    }

    // Makes a new Mono.Data.Sqlite command for each run of one generated statement.
    sealed class SqliteCommandDefinition : DbCommandDefinition
    {
        static readonly DbProviderFactory Factory = DbProviderFactories.GetFactory("Mono.Data.Sqlite");
        readonly string sql;
        readonly List<KeyValuePair<string, object>> parameters;

        public SqliteCommandDefinition(string sql, List<KeyValuePair<string, object>> parameters)
        {
            this.sql = sql;
            this.parameters = parameters;
        }

        public override DbCommand CreateCommand()
        {
            DbCommand command = Factory.CreateCommand();
            command.CommandText = sql;
            foreach (var pair in parameters)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = pair.Key;
                parameter.Value = pair.Value ?? System.DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
