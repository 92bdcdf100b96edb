// Stands in for System.Data.SqlClient.SqlDataReader (the game's SQL Server): the SQLite reader's values, with SQL Server's decimal where SQLite holds a bigint.
using Mono.Data.SqliteClient;

namespace System.Data.SqlClient
{
    public class SqlDataReader
    {
        SqliteDataReader leitor;

        internal SqlDataReader(SqliteDataReader r) { leitor = r; }

        // The server's numeric columns were decimal: the scripts cast them (decimal), where the SQLite screens cast the same columns (long).
        internal static object Valor(object v) => v is long l ? (decimal)l : v;

        public bool Read() => leitor.Read();
        public object this[string name] => Valor(leitor[name]);
        public void Close() => leitor.Close();
    }
}
