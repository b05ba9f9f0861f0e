// Stand-in for SQL Server Compact's SqlCeException: every error the SQLite engine raises reaches callers as this type.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : DbException
    {
        public SqlCeException(SqliteException inner) : base(inner.Message, inner)
        {
        }

        /// <summary>
        /// Runs an engine call and rethrows its SqliteException as SqlCeException.
        /// </summary>
        internal static T Wrap<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch(SqliteException e)
            {
                throw new SqlCeException(e);
            }
        }
    }
}
