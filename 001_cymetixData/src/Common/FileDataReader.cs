/*
 * Turns the raw values of a subclass into the typed DbDataReader surface: the subclass supplies
 * field names, record stepping, raw values and a one-time profile, and this base converts each raw
 * value to its profiled type. The profile is built on first need and cached, so GetFieldType,
 * GetValue and all typed getters go through it. Typed getters convert what GetValue returns, so a
 * blank reaches them as DBNull.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace cymetix.Data.Common
{
    /// <summary>
    /// Forward-only reader over one data file. Field types come from a profile of the whole file
    /// (GetSchemaTable), and GetValue gives each value in its field's type, DBNull for a blank.
    /// </summary>
    public abstract class FileDataReader : DbDataReader
    {
        /// <summary>
        /// Null until the first GetSchemaTable call, then reused for the reader's lifetime.
        /// </summary>
        private DataTable schemaTable;
        private bool isClosed;

        /// <summary>
        /// Read by subclasses while profiling; ProgressInterval_ms is the least gap, in
        /// milliseconds, between two calls.
        /// </summary>
        public ProgressDelegate OnProgress { get; set; }
        public int ProgressInterval_ms { get; set; } = 100;

        /// <summary>
        /// Profiles the file once: one row per field, with the columns of ColumnMetaData.TableFields.
        /// </summary>
        protected abstract DataTable CreateSchemaTable();

        /// <summary>
        /// The raw value of a field of the current record; null or an empty string is a blank.
        /// </summary>
        protected abstract object GetRawValue(int ordinal);

        public override DataTable GetSchemaTable()
        {
            if (schemaTable == null)
            {
                // Profiling may read the whole file, so it runs once, triggered by the first call
                // that needs a field type.
                schemaTable = CreateSchemaTable();
            }
            return schemaTable;
        }

        public override Type GetFieldType(int ordinal)
        {
            // The row index equals the field ordinal, and the DataType cell holds a Type object.
            return (Type)GetSchemaTable().Rows[ordinal][ColumnMetaData.TableFields.DataType.ToString()];
        }

        public override object GetValue(int ordinal)
        {
            object value = GetRawValue(ordinal);
            // A blank such as "" becomes DBNull before any conversion is tried.
            if (value == null || value.ToString().Length == 0)
            {
                return DBNull.Value;
            }
            Type type = GetFieldType(ordinal);
            // Like TypesExcluder, a number the current culture rejects without thousands
            // separators is read with its commas taken as decimal points.
            if (type == typeof(double) && value is string && !double.TryParse((string)value, NumberStyles.Float, null, out _))
            {
                // For example, under a culture whose decimal point is '.', "3,5" fails the check
                // and becomes "3.5".
                value = ((string)value).Replace(',', '.');
            }
            // Converts with the current culture and throws when the value does not fit the
            // profiled type.
            return Convert.ChangeType(value, type);
        }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < FieldCount; i++)
            {
                // Case-insensitive linear search; the first match wins when names differ only in
                // case.
                if (string.Equals(GetName(i), name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException(name);
        }

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int Depth => 0;
        public override bool HasRows => true;
        public override bool IsClosed => isClosed;
        public override int RecordsAffected => -1;

        public override void Close()
        {
            isClosed = true;
            base.Close();
        }

        public override bool NextResult()
        {
            // A file holds a single result set.
            return false;
        }

        public override bool IsDBNull(int ordinal)
        {
            // Runs the full conversion, so a value that cannot convert throws here instead of
            // giving false.
            return GetValue(ordinal) == DBNull.Value;
        }

        public override int GetValues(object[] values)
        {
            // Fills at most the shorter of the two; an array of 3 on 5 fields gets 3 values and
            // returns 3.
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        public override string GetDataTypeName(int ordinal) => GetFieldType(ordinal).Name;
        /// <summary>
        /// For a blank these getters receive DBNull; GetString then gives an empty string, while
        /// the numeric ones throw.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));
        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal));
        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal));
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));
        /// <summary>
        /// Parsed from the text, so a blank, read as an empty string, fails to parse.
        /// </summary>
        public override Guid GetGuid(int ordinal) => Guid.Parse(GetString(ordinal));
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        public override string GetString(int ordinal) => Convert.ToString(GetValue(ordinal));

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            throw new NotSupportedException();
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            throw new NotSupportedException();
        }

        public override IEnumerator GetEnumerator()
        {
            // Enumerates by calling Read, yielding a view of each record.
            return new DbEnumerator(this);
        }
    }
}
