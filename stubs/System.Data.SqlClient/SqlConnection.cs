// Stands in for System.Data.SqlClient.SqlConnection and SqlTransaction (the game's SQL Server): opens the SQLite file that the connection string's Data Source names.
using System;
using System.Data.Common;
using Mono.Data.SqliteClient;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        SqliteConnection conexao;

        // "Data Source=<arquivo>;..." : Initial Catalog, User ID, Password and the rest are ignored.
        public SqlConnection(string connectionString)
        {
            conexao = new SqliteConnection("URI=file:" + new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"]);
        }

        public void Open() => conexao.Open();
        public void Close() => conexao.Close();
        public void Dispose() => conexao.Dispose();
        public SqlCommand CreateCommand() => new SqlCommand(conexao.CreateCommand());
        public SqlTransaction BeginTransaction() => new SqlTransaction(this);
    }

    // The server's transaction: BEGIN, then COMMIT or ROLLBACK, on the same SQLite connection.
    public class SqlTransaction
    {
        SqlConnection conexao;

        internal SqlTransaction(SqlConnection c) { conexao = c; Executar("BEGIN"); }

        void Executar(string sql) { SqlCommand c = conexao.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }
        public void Commit() => Executar("COMMIT");
        public void Rollback() => Executar("ROLLBACK");
    }
}
