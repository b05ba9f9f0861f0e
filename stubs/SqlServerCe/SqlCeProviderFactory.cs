// Stand-in for SQL Server Compact's ADO.NET provider factory, registered for System.Data.SqlServerCe.4.0 in App.config.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() => new SqlCeConnection();
    }
}
