// Stand-in for SQL Server Compact's SqlCeCommand: runs its text on SQLite; SET IDENTITY_INSERT is a no-op there.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : DbCommand, ICloneable
    {
        private readonly SqliteCommand Inner = new SqliteCommand();
        private SqlCeConnection connection;

        public SqlCeCommand(string commandText, SqlCeConnection connection = null)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get => Inner.CommandText; set => Inner.CommandText = value; }
        public override int CommandTimeout { get => Inner.CommandTimeout; set => Inner.CommandTimeout = value; }
        public override CommandType CommandType { get => Inner.CommandType; set => Inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => Inner.UpdatedRowSource; set => Inner.UpdatedRowSource = value; }
        /// <summary>
        /// This hands out SQLite's collection rather than a SqlCeParameterCollection, so callers
        /// get SqliteParameter objects where SQL Server Compact gives SqlCeParameter ones.
        /// </summary>
        public new SqliteParameterCollection Parameters => Inner.Parameters;
        protected override DbParameterCollection DbParameterCollection => Inner.Parameters;
        protected override DbTransaction DbTransaction { get => Inner.Transaction; set => Inner.Transaction = (SqliteTransaction)value; }

        protected override DbConnection DbConnection
        {
            get => connection;
            set
            {
                connection = (SqlCeConnection)value;
                Inner.Connection = connection?.Inner;
            }
        }

        public new SqlCeDataReader ExecuteReader() => (SqlCeDataReader)base.ExecuteReader();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => new SqlCeDataReader(SqlCeException.Wrap(() => Inner.ExecuteReader(behavior)));

        public override int ExecuteNonQuery()
        {
            if(CommandText.StartsWith("SET IDENTITY_INSERT", StringComparison.OrdinalIgnoreCase) == true)
            {
                return 0;
            }
            return SqlCeException.Wrap(Inner.ExecuteNonQuery);
        }

        public override object ExecuteScalar() => SqlCeException.Wrap(Inner.ExecuteScalar);
        public override void Prepare() => SqlCeException.Wrap(() => { Inner.Prepare(); return 0; });
        public override void Cancel() => Inner.Cancel();
        protected override DbParameter CreateDbParameter() => Inner.CreateParameter();

        /// <summary>
        /// Entity Framework clones a prototype command for each query it runs.
        /// </summary>
        public object Clone() => new SqlCeCommand(CommandText, connection);
    }
}
