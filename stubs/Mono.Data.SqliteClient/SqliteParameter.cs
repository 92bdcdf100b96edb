// Stands in for Mono.Data.SqliteClient.SqliteParameter and SqliteParameterCollection (Mono's old SQLite client).
using System.Collections.ObjectModel;
using System.Data;

namespace Mono.Data.SqliteClient
{
    public class SqliteParameter : IDbDataParameter
    {
        public SqliteParameter() { }
        public SqliteParameter(string name, object value) { ParameterName = name; Value = value; }
        public SqliteParameter(string name, DbType type) { ParameterName = name; DbType = type; }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public bool IsNullable => true;
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public int Size { get; set; }
    }

    public class SqliteParameterCollection : Collection<SqliteParameter>, IDataParameterCollection
    {
        public object this[string name] { get => this[IndexOf(name)]; set => this[IndexOf(name)] = (SqliteParameter)value; }
        public bool Contains(string name) => IndexOf(name) >= 0;
        public int IndexOf(string name) { for (int i = 0; i < Count; i++) if (this[i].ParameterName == name) return i; return -1; }
        public void RemoveAt(string name) => RemoveAt(IndexOf(name));
    }
}
