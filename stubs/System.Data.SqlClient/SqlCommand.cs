// Stands in for System.Data.SqlClient.SqlCommand and SqlParameterCollection (the game's SQL Server): the T-SQL the scripts send, rewritten for SQLite.
using System.Text.RegularExpressions;
using Mono.Data.SqliteClient;

namespace System.Data.SqlClient
{
    public class SqlCommand
    {
        SqliteCommand comando;

        internal SqlCommand(SqliteCommand c) { comando = c; Parameters = new SqlParameterCollection(c); }

        // "SELECT TOP n ..." -> "SELECT ... LIMIT n"; "col -= x" -> "col = col - x".
        public string CommandText
        {
            get => comando.CommandText;
            set
            {
                Match top = Regex.Match(value, @"^(\s*SELECT\s+)TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
                if (top.Success) value = top.Groups[1].Value + value.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
                comando.CommandText = Regex.Replace(value, @"([\w\.\[\]]+)\s*-=\s*", "$1 = $1 - ");
            }
        }

        public SqlParameterCollection Parameters { get; }
        /// <summary>
        /// Ignored here: commands join the open BEGIN anyway, where SqlClient throws unless the
        /// command's Transaction is set.
        /// </summary>
        public SqlTransaction Transaction { get; set; }
        public int ExecuteNonQuery() => comando.ExecuteNonQuery();
        public SqlDataReader ExecuteReader() => new SqlDataReader(comando.ExecuteReader());
        public object ExecuteScalar() => SqlDataReader.Valor(comando.ExecuteScalar());
    }

    public class SqlParameterCollection
    {
        SqliteCommand comando;

        internal SqlParameterCollection(SqliteCommand c) { comando = c; }

        public void AddWithValue(string parameterName, object value) => comando.Parameters.Add(new SqliteParameter(parameterName, value));
    }
}
