/*
 * Defines exceptions for SQLite errors that keep the SQLite3.Result code. Their constructors are
 * protected, so instances come from the static New factories. The not-null variant can also report
 * which mapped columns are declared non-nullable yet hold null on the given object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite4Unity3d;

namespace SQLite4Unity3d
{
    public class SQLiteException : Exception
    {
        protected SQLiteException(SQLite3.Result r, string message) : base(message)
        {
            Result = r;
        }

        public SQLite3.Result Result { get; private set; }

        public static SQLiteException New(SQLite3.Result r, string message)
        {
            return new SQLiteException(r, message);
        }
    }

    public class NotNullConstraintViolationException : SQLiteException
    {
        protected NotNullConstraintViolationException(SQLite3.Result r, string message)
            : this(r, message, null, null)
        {

        }

        protected NotNullConstraintViolationException(SQLite3.Result r, string message, TableMapping mapping, object obj)
            : base(r, message)
        {
            if (mapping != null && obj != null)
            {
                // The query is deferred, so it reads obj's values each time it is enumerated. When
                // mapping or obj is null, Columns stays null.
                this.Columns = from c in mapping.Columns
                               where !c.IsNullable && c.GetValue(obj) == null
                               select c;
            }
        }

        public IEnumerable<TableMapping.Column> Columns { get; protected set; }

        /// <summary>
        /// The new modifier hides the base New so that calls through this type return the derived
        /// exception.
        /// </summary>
        public static new NotNullConstraintViolationException New(SQLite3.Result r, string message)
        {
            return new NotNullConstraintViolationException(r, message);
        }

        public static NotNullConstraintViolationException New(SQLite3.Result r, string message, TableMapping mapping, object obj)
        {
            return new NotNullConstraintViolationException(r, message, mapping, obj);
        }

        /// <summary>
        /// Copies only the Result and Message of the given exception, not its stack trace or inner
        /// exception.
        /// </summary>
        public static NotNullConstraintViolationException New(SQLiteException exception, TableMapping mapping, object obj)
        {
            return new NotNullConstraintViolationException(exception.Result, exception.Message, mapping, obj);
        }
    }
}
