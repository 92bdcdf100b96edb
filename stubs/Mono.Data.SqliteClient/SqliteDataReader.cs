// Stands in for Mono.Data.SqliteClient.SqliteDataReader (Mono's old SQLite client): all rows read at once, each value in the type its column is declared with.
using System;
using System.Collections.Generic;
using System.Data;

namespace Mono.Data.SqliteClient
{
    public class SqliteDataReader : IDataReader
    {
        string[] nomes;
        List<object[]> linhas = new List<object[]>();
        int atual = -1;

        internal SqliteDataReader(Microsoft.Data.Sqlite.SqliteDataReader r, SQLitePCL.sqlite3 banco, string sql)
        {
            string[] tipos = TiposDeclarados(banco, sql);
            nomes = new string[r.FieldCount];
            for (int i = 0; i < nomes.Length; i++) nomes[i] = r.GetName(i);
            while (r.Read())
            {
                var linha = new object[nomes.Length];
                for (int i = 0; i < linha.Length; i++) linha[i] = Valor(r, i, i < tipos.Length ? tipos[i] : null);
                linhas.Add(linha);
            }
        }

        // The declared type of each column of the (first) statement; null for an expression such as count(*).
        static string[] TiposDeclarados(SQLitePCL.sqlite3 banco, string sql)
        {
            SQLitePCL.raw.sqlite3_prepare_v2(banco, sql, out SQLitePCL.sqlite3_stmt stmt, out string resto);
            using (stmt)
            {
                var tipos = new string[stmt == null || stmt.IsInvalid ? 0 : SQLitePCL.raw.sqlite3_column_count(stmt)];
                for (int i = 0; i < tipos.Length; i++) tipos[i] = SQLitePCL.raw.sqlite3_column_decltype(stmt, i).utf8_to_string();
                return tipos;
            }
        }

        // int/integer -> Int32, other *int* -> Int64, text -> string, real -> double, decimal/numeric -> decimal, date -> DateTime,
        // no declared type -> by storage (Int64, double, string, byte[]); NULL -> null.
        static object Valor(Microsoft.Data.Sqlite.SqliteDataReader r, int i, string tipo)
        {
            if (r.IsDBNull(i)) return null;
            if (tipo == null) return r.GetValue(i);
            tipo = tipo.Split('(')[0].Trim().ToLowerInvariant();
            if (tipo == "int" || tipo == "integer") return r.GetInt32(i);
            if (tipo.Contains("int")) return r.GetInt64(i);
            if (tipo.Contains("char") || tipo.Contains("text") || tipo.Contains("clob")) return r.GetString(i);
            if (tipo.Contains("real") || tipo.Contains("float") || tipo.Contains("double")) return r.GetDouble(i);
            if (tipo.Contains("decimal") || tipo.Contains("numeric")) return r.GetDecimal(i);
            if (tipo.Contains("date")) return r.GetValue(i) is string s ? DateTime.Parse(s) : r.GetDateTime(i);
            return r.GetValue(i);
        }

        public bool Read() => ++atual < linhas.Count;
        public object this[int i] => linhas[atual][i];
        public object this[string name] => this[GetOrdinal(name)];
        public object GetValue(int i) => this[i];
        public bool IsDBNull(int i) => this[i] == null;
        public int FieldCount => nomes.Length;
        public string GetName(int i) => nomes[i];
        public int GetOrdinal(string name) { int i = Array.FindIndex(nomes, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)); return i >= 0 ? i : throw new IndexOutOfRangeException(name); }
        public void Close() => IsClosed = true;
        public void Dispose() => Close();
        public bool IsClosed { get; private set; }
        public bool NextResult() => false;
        public int Depth => 0;
        public int RecordsAffected => -1;

        public int GetInt32(int i) => Convert.ToInt32(this[i]);
        public long GetInt64(int i) => Convert.ToInt64(this[i]);
        public short GetInt16(int i) => Convert.ToInt16(this[i]);
        public string GetString(int i) => Convert.ToString(this[i]);
        public decimal GetDecimal(int i) => Convert.ToDecimal(this[i]);
        public double GetDouble(int i) => Convert.ToDouble(this[i]);
        public float GetFloat(int i) => Convert.ToSingle(this[i]);
        public bool GetBoolean(int i) => Convert.ToBoolean(this[i]);
        public byte GetByte(int i) => Convert.ToByte(this[i]);
        public char GetChar(int i) => Convert.ToChar(this[i]);
        public DateTime GetDateTime(int i) => Convert.ToDateTime(this[i]);
        public Type GetFieldType(int i) => this[i]?.GetType() ?? typeof(object);
        public string GetDataTypeName(int i) => GetFieldType(i).Name;
        public int GetValues(object[] values) { int n = Math.Min(values.Length, FieldCount); Array.Copy(linhas[atual], values, n); return n; }
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) => throw new NotSupportedException();
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) => throw new NotSupportedException();
        public Guid GetGuid(int i) => throw new NotSupportedException();
        public IDataReader GetData(int i) => throw new NotSupportedException();
        public DataTable GetSchemaTable() => throw new NotSupportedException();
    }
}
