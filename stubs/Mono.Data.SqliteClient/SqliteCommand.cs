// Stands in for Mono.Data.SqliteClient.SqliteCommand (Mono's old SQLite client): each run is a Microsoft.Data.Sqlite command.
using System;
using System.Data;

namespace Mono.Data.SqliteClient
{
    public class SqliteCommand : IDbCommand
    {
        SqliteConnection conexao;

        internal SqliteCommand(SqliteConnection connection) { conexao = connection; }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public int CommandTimeout { get; set; } = 30;
        public SqliteParameterCollection Parameters { get; } = new SqliteParameterCollection();
        IDataParameterCollection IDbCommand.Parameters => Parameters;
        public IDbConnection Connection { get => conexao; set => conexao = (SqliteConnection)value; }
        public IDbTransaction Transaction { get; set; }
        public UpdateRowSource UpdatedRowSource { get; set; }
        public IDbDataParameter CreateParameter() => new SqliteParameter();
        public void Prepare() { }
        public void Cancel() { }
        public void Dispose() { }

        // "@x", ":x" and "x" all bind to @x, :x or $x in the SQL: the prefix is left to Microsoft.Data.Sqlite.
        Microsoft.Data.Sqlite.SqliteCommand Comando()
        {
            var c = conexao.conexao.CreateCommand();
            c.CommandText = CommandText;
            c.CommandTimeout = CommandTimeout;
            foreach (SqliteParameter p in Parameters)
                c.Parameters.AddWithValue(p.ParameterName.TrimStart('@', ':', '$'), p.Value ?? DBNull.Value);
            return c;
        }

        public int ExecuteNonQuery() { using (var c = Comando()) return c.ExecuteNonQuery(); }

        // Like Mono's, the reader takes every row at once, so no statement stays open on the file.
        public SqliteDataReader ExecuteReader() { using (var c = Comando()) using (var r = c.ExecuteReader()) return new SqliteDataReader(r, conexao.conexao.Handle, CommandText); }
        IDataReader IDbCommand.ExecuteReader() => ExecuteReader();
        IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior) => ExecuteReader();

        public object ExecuteScalar() { var r = ExecuteReader(); return r.Read() ? r[0] : null; }
    }
}
