/*
 * Describes the columns of a result set as MetaRow objects built from a DbDataReader. Rows are
 * kept twice: a list keeps column order for positional access, and a dictionary keyed by the
 * lower-cased column name gives case-insensitive lookup. Add and RemoveAt update both, so the two
 * stay in step. SQLite readers are described from their field types and all other readers from the
 * provider's schema table. Copy makes an independent set of copied rows.
 */
using cymetix.Data.Common;
using cymetix.Data.Csv;
using cymetix.Data.Excel;
using IO.Swagger.Model;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace cymetix.Data
{
    public class MetaData
    {
        public Dictionary<string, MetaRow> MetaRowsDic {get; private set;} = new Dictionary<string, MetaRow>();
        public List<MetaRow> MetaRowList { get; private set; } = new List<MetaRow>();

        /// <summary>
        /// Used by Copy to start from an empty set.
        /// </summary>
        MetaData()
        {
        }

        /// <summary>
        /// Progress settings are handed only to the CSV and Excel readers. dbKind becomes each
        /// row's origin in the schema-table path, while SQLite rows always get DbKind.Sqlite.
        /// </summary>
        public MetaData(DbDataReader reader, DbKind dbKind, ProgressDelegate onProgress = null, int progressInterval_ms = 100)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            if (reader is CsvDataReader)
            {
                ((CsvDataReader)reader).OnProgress = onProgress;
                ((CsvDataReader)reader).ProgressInterval_ms = progressInterval_ms;
            }
            if (reader is ExcelDataReader)
            {
                ((ExcelDataReader)reader).OnProgress = onProgress;
                ((ExcelDataReader)reader).ProgressInterval_ms = progressInterval_ms;
            }
            if (reader is SqliteDataReader)
            {
                SqliteDataReader rdr = (SqliteDataReader)reader;
                for (int i = 0; i < rdr.FieldCount; i++)
                {
                    Type t = rdr.GetFieldType(i);
                    string typeName = rdr.GetDataTypeName(i);
                    // A byte[] field is described as a string with the type name "text".
                    if (t == typeof(byte[]))
                    {
                        t = typeof(string);
                        typeName = "text";
                    }
                    // Every SQLite column is marked nullable, with a fixed size of 10, precision 2
                    // and scale 2. The name fills both ColumnName and OriginalColumnName, so the
                    // source name survives a later change to ColumnName.
                    MetaRow metaRow = new MetaRow(rdr.GetName(i), rdr.GetName(i), t, typeName, typeName, true, 10, 2, 2, DbKind.Sqlite);
                    Add(metaRow);
                }
            }
            else
            {
                // Row i of the schema table describes field i of the reader, so GetFieldType(i)
                // belongs with row i.
                DataTable dt = reader.GetSchemaTable();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    // An AllowDbNull cell without a value (DBNull) counts as nullable.
                    bool isAllowNull = (row["AllowDbNull"] == DBNull.Value || (bool)row["AllowDbNull"]) ? true : false;
                    Type t = reader.GetFieldType(i);
                    if (reader is SqliteDataReader && t == typeof(Byte[]))
                    {
                        t = typeof(string);
                    }
                    // The provider's type name: DbTypeName in the file providers' schema, DataTypeName
                    // in SqlClient's and Npgsql's; a provider with neither gives an empty name.
                    string dbTypeName = dt.Columns.Contains("DbTypeName") ? row["DbTypeName"].ToString()
                        : dt.Columns.Contains("DataTypeName") ? row["DataTypeName"].ToString() : "";
                    // ColumnSize, NumericPrecision and NumericScale become 0 when the schema gives
                    // DBNull or a type other than short or int.
                    MetaRow metaRow = new MetaRow(row["ColumnName"].ToString(), row["ColumnName"].ToString(), t, dbTypeName, string.Empty, isAllowNull, getFieldValueAsInt(row["ColumnSize"]), getFieldValueAsInt(row["NumericPrecision"]), getFieldValueAsInt(row["NumericScale"]), dbKind);
                    Add(metaRow);
                }
            }
        }

        /// <summary>
        /// The key is lower-cased the same way Add does it, so "Name" and "NAME" find the same row.
        /// An unknown name gives null rather than throwing.
        /// </summary>
        public MetaRow this[string columnName]
        {
            get
            {
                MetaRow result;
                MetaRowsDic.TryGetValue(columnName.ToLowerInvariant(), out result);
                return result;
            }
        }

        /// <summary>
        /// An out-of-range index gives null instead of an exception.
        /// </summary>
        public MetaRow this[int index]
        {
            get
            {
                MetaRow result = null;
                if (index >= 0 && index < MetaRowList.Count)
                {
                    result = MetaRowList[index];
                }
                return result;
            }
        }

        public int Count
        {
            get => MetaRowList.Count;
        }

        /// <summary>
        /// Each row is copied through MetaRow.Copy, so changing a row's ColumnName or Type in the
        /// copy leaves the original unchanged.
        /// </summary>
        static public MetaData Copy(MetaData other)
        {
            MetaData result = new MetaData();
            foreach (MetaRow metaRow in other.MetaRowList)
            {
                MetaRow newMetaRow = MetaRow.Copy(metaRow);
                result.Add(newMetaRow);
            }
            return result;
        }

        /// <summary>
        /// Only short and int are read. For example, a short 50 gives 50, while a long, a decimal
        /// or DBNull gives 0.
        /// </summary>
        int getFieldValueAsInt(object obj)
        {
            int result = 0;
            if (obj is short)
            {
                result = ((short)obj);
            }
            else if (obj is int)
            {
                result = (int)obj;
            }
            return result;
        }
        
        /// <summary>
        /// Returns false for an out-of-range index. The dictionary key is rebuilt from the row's
        /// ColumnName the same way Add built it.
        /// </summary>
        public bool RemoveAt(int index)
        {
            bool result = false;
            if (index >= 0 && index<Count)
            {
                MetaRowsDic.Remove(MetaRowList[index].ColumnName.ToLowerInvariant());
                MetaRowList.RemoveAt(index);
                result = true;
            }
            return result;
        }

        public void Add(MetaRow metaRow)
        {
            // Dictionary.Add throws ArgumentException for a name already present in any case, for
            // example "Id" after "ID". It runs before the list add, so a rejected row ends up in
            // neither collection.
            MetaRowsDic.Add(metaRow.ColumnName.ToLowerInvariant(), metaRow);
            MetaRowList.Add(metaRow);
       }




    }
}
