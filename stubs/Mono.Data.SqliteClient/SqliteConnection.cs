// Stands in for Mono.Data.SqliteClient.SqliteConnection (Mono's old SQLite client), handing on to Microsoft.Data.Sqlite.
using System;
using System.Data;

namespace Mono.Data.SqliteClient
{
    public class SqliteConnection : IDbConnection
    {
        internal Microsoft.Data.Sqlite.SqliteConnection conexao;

        // "URI=file:<caminho>[,chave=valor...]": only the file is used. No pooling, so a connection left open holds nothing once its statement ends.
        public SqliteConnection(string connectionString)
        {
            ConnectionString = connectionString;
            string arquivo = connectionString.Substring(connectionString.IndexOf("file:") + 5).Split(',')[0];
            conexao = new Microsoft.Data.Sqlite.SqliteConnection(new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder { DataSource = arquivo, Pooling = false }.ToString());
        }

        public string ConnectionString { get; set; }
        public int ConnectionTimeout => 0;
        public string Database => "main";
        public ConnectionState State => conexao.State;
        public void Open() => conexao.Open();
        public void Close() => conexao.Close();
        public void Dispose() => conexao.Dispose();
        public SqliteCommand CreateCommand() => new SqliteCommand(this);
        IDbCommand IDbConnection.CreateCommand() => CreateCommand();
        public IDbTransaction BeginTransaction() => throw new NotSupportedException();
        public IDbTransaction BeginTransaction(IsolationLevel il) => throw new NotSupportedException();
        public void ChangeDatabase(string databaseName) => throw new NotSupportedException();
    }
}
