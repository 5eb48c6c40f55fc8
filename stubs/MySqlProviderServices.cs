// Stands in for an EF6 provider for MariaDB, which no registry serves:
// EF6's SQL Server provider writes the SQL (MariaDB runs it in MSSQL mode) and MySqlConnector sends it.
namespace DataServicesDemo
{
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.SqlServer;
    using MySqlConnector;

    public class MySqlProviderServices : DbProviderServices
    {
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed rather than taken from the server version, as SqlProviderServices
            // does.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sqlCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            MySqlCommand command = new MySqlCommand(sqlCommand.CommandText);
            foreach (DbParameter parameter in sqlCommand.Parameters)
            {
                command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
            }
            return this.CreateCommandDefinition(command);
        }
    }
}
