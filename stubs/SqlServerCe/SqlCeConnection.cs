// Stand-in for SQL Server Compact's SqlCeConnection: a connection to an SQLite file ("data source=<path>").
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        /// <summary>
        /// Entity Framework follows the connection's state through StateChange.
        /// </summary>
        public SqlCeConnection()
        {
            Inner.StateChange += (sender, e) => OnStateChange(e);
        }

        public SqlCeConnection(string connectionString) : this()
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Pooling is off, so a closed connection leaves the file free to be moved or replaced.
        /// </summary>
        public override string ConnectionString
        {
            get => Inner.ConnectionString;
            set => Inner.ConnectionString = new SqliteConnectionStringBuilder(value) { Pooling = false }.ToString();
        }

        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        protected override DbProviderFactory DbProviderFactory => SqlCeProviderFactory.Instance;

        /// <summary>
        /// The engine reads the file's header on opening, so a file that holds no database fails
        /// here and the connection stays closed.
        /// </summary>
        public override void Open() => SqlCeException.Wrap(() =>
        {
            Inner.Open();
            try
            {
                using(var check = Inner.CreateCommand())
                {
                    check.CommandText = "PRAGMA schema_version";
                    return check.ExecuteScalar();
                }
            }
            catch(SqliteException)
            {
                Inner.Close();
                throw;
            }
        });

        public override void Close() => Inner.Close();
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new SqlCeCommand(null, this);

        protected override void Dispose(bool disposing)
        {
            if(disposing == true)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
