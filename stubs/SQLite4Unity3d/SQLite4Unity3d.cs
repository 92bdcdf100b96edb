// Stand-in for the SQLite4Unity3d library: only SQLite3.Result and TableMapping (Columns, Column.IsNullable, Column.GetValue), which trasformacao.cs uses.
using System;
using System.Linq;
using System.Reflection;

namespace SQLite4Unity3d
{
    public static class SQLite3
    {
        public enum Result { OK = 0, Error = 1, Constraint = 19 }
    }

    public class TableMapping
    {
        public Column[] Columns { get; private set; }

        public TableMapping(Type type)
        {
            // Every public property becomes a column here, unlike sqlite-net, which skips
            // properties marked [Ignore].
            Columns = type.GetProperties().Select(p => new Column(p)).ToArray();
        }

        public class Column
        {
            readonly PropertyInfo _prop;

            public Column(PropertyInfo prop) { _prop = prop; }

            public bool IsNullable
            {
                get { return !_prop.PropertyType.IsValueType || Nullable.GetUnderlyingType(_prop.PropertyType) != null; }
            }

            public object GetValue(object obj) { return _prop.GetValue(obj, null); }
        }
    }
}
