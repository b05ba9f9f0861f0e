// Stand-in for SQL Server Compact's Entity Framework 6 provider: EF's own SQL Server generator writes the SQL, run on SQLite.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderServices : DbProviderServices
    {
        public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection) => "4.0";

        /// <summary>
        /// Any token gets the SQL Server 2008 manifest, whose types cover those of the model.
        /// </summary>
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => SqlProviderServices.Instance.GetProviderManifest("2008");

        /// <summary>
        /// The SQL Server text is copied into a SqlCeCommand without the schema that the generator
        /// puts before each table, as SQL Server Compact has none. The project's queries take no
        /// parameters.
        /// </summary>
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var sqlCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            return CreateCommandDefinition(new SqlCeCommand(Regex.Replace(sqlCommand.CommandText, @"(?<=(FROM|JOIN)\s+)\[[^\]]+\]\.", "")));
        }
    }
}
