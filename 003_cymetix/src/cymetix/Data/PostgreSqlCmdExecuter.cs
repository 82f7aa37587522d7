using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;

namespace cymetix.Data
{
    /// <summary>
    /// PostgreSQL target; identifiers are quoted with double quotes.
    /// </summary>
    class PostgreSqlCmdExecuter:DbCommonExecuter
    {
        /// <summary>
        /// SQL Server type names that PostgreSQL lacks, with the PostgreSQL type that holds their
        /// values; the other names are the same in both.
        /// </summary>
        static readonly Dictionary<string, string> postgreSqlTypeNames = new Dictionary<string, string>
        {
            { "nvarchar", "varchar" }, { "ntext", "text" }, { "xml", "text" }, { "sql_variant", "text" }, { "image", "bytea" },
            { "tinyint", "smallint" }, { "bit", "boolean" }, { "money", "numeric(19,4)" }, { "smallmoney", "numeric(10,4)" },
            { "datetime", "timestamp" }, { "smalldatetime", "timestamp" }, { "datetime2", "timestamp" }, { "datetimeoffset", "timestamptz" },
            { "uniqueidentifier", "uuid" },
        };

        public PostgreSqlCmdExecuter(DbProviderFactory dbProviderFactory, global::IO.Swagger.Model.DbKind metaDataOrigin) : base(dbProviderFactory, metaDataOrigin)
        {
        }

        public override string LeftQuote
        {
            get => "\"";
        }

        public override string RightQuote
        {
            get => "\"";
        }

        /// <summary>
        /// Each value is taken by its column's original name; string columns get ToString values so
        /// mixed source types bind as text.
        /// </summary>
        public override void InsertRecord(DbDataReader reader, MetaData metaData)
        {
            for (int i = 0; i < metaData.Count; i++)
            {
                object val = reader[metaData[i].OriginalColumnName];
                if (metaData[i].Type == typeof(string) && val != DBNull.Value)
                {
                    val = val.ToString();
                }
                // Other sources' bool columns are created as int, which takes no boolean value.
                else if (val is bool && metaData[i].Origin != global::IO.Swagger.Model.DbKind.Mssql)
                {
                    val = Convert.ToInt32(val);
                }
                // Npgsql writes a DateTimeOffset only at offset 0, so it is sent as its instant in UTC.
                else if (val is DateTimeOffset)
                {
                    val = ((DateTimeOffset)val).UtcDateTime;
                }
                insertCmd.Parameters[i].Value = val;
            }
            // A failed statement aborts the whole PostgreSQL transaction, so each row has its own
            // savepoint: a failing row is undone alone and its error passed on for the row to be skipped.
            insertCmd.Transaction.Save("row");
            try
            {
                insertCmd.ExecuteScalar();
            }
            catch
            {
                insertCmd.Transaction.Rollback("row");
                throw;
            }
            insertCmd.Transaction.Release("row");
        }

        /// <summary>
        /// SQL Server sources take the PostgreSQL type of their SQL Server type, with its size; others
        /// map by .NET type.
        /// </summary>
        public override string convertMetaData2DbType(MetaRow metaRow)
        {
            StringBuilder data_type = new StringBuilder();

            if (metaRow.Origin == global::IO.Swagger.Model.DbKind.Mssql)
            {
                //add the data type
                // Binary types and timestamp, SQL Server's row version, become bytea, which has no size.
                if (metaRow.DbTypeName == "timestamp" || metaRow.DbTypeName.Contains("binary"))
                {
                    data_type.Append("bytea");
                }
                else
                {
                    data_type.Append(postgreSqlTypeNames.TryGetValue(metaRow.DbTypeName, out string postgreSqlTypeName) ? postgreSqlTypeName : metaRow.DbTypeName);
                    // An unlimited size, int.MaxValue for SQL Server's max, is left off: varchar without
                    // a size has no limit.
                    bool needCharOrBinarySize = metaRow.DbTypeName.Contains("char") && int.MaxValue != metaRow.ColumnSize;
                    bool needScaleOnly = metaRow.DbTypeName.Contains("datetime2") || metaRow.DbTypeName.Contains("datetimeoffset");
                    bool needPrecisionAndScale = metaRow.DbTypeName == "decimal" || metaRow.DbTypeName == "numeric";

                    if (needCharOrBinarySize)
                    {
                        data_type.Append("(");
                        data_type.Append(metaRow.ColumnSize.ToString());
                        data_type.Append(")");
                    }
                    else if (needScaleOnly)
                    {
                        data_type.Append("(");
                        data_type.Append(metaRow.NumericScale.ToString());
                        data_type.Append(")");
                    }
                    else if (needPrecisionAndScale)
                    {
                        data_type.Append("(");
                        data_type.Append(metaRow.NumericPrecision.ToString());
                        data_type.Append(",");
                        data_type.Append(metaRow.NumericScale.ToString());
                        data_type.Append(")");
                    }
                }
            }
            else
            {
                #region
                if (metaRow.Type == typeof(string))
                {
                    data_type.Append("text");
                }
                else if (metaRow.Type == typeof(bool) ||
                    metaRow.Type == typeof(byte) ||
                    metaRow.Type == typeof(short) ||
                    metaRow.Type == typeof(int))
                {
                    data_type.Append("int");
                }
                else if (metaRow.Type == typeof(long))
                {
                    data_type.Append("bigint");
                }
                else if (
                    metaRow.Type == typeof(double) ||
                    metaRow.Type == typeof(float))
                {
                    data_type.Append("real");
                }
                else if (metaRow.Type == typeof(DateTime))
                {
                    data_type.Append("timestamp");
                }
                else if (metaRow.Type == typeof(TimeSpan))
                {
                    data_type.Append("interval");
                }
                else if (metaRow.Type == typeof(DateTimeOffset))
                {
                    data_type.Append("timestamptz");
                }
                else if (metaRow.Type == typeof(decimal))
                {
                    data_type.Append("numeric");
                }
                else if (metaRow.Type == typeof(object))
                {
                    data_type.Append("text");
                }
                else if (metaRow.Type == typeof(byte[]))
                {
                    data_type.Append("bytea");
                }
                else if (metaRow.Type == typeof(Guid))
                {
                    data_type.Append("uuid");
                }
                else
                {
                    // Unmapped types produce the word "null" as the type.
                    data_type.Append("null");
                }
                #endregion
            }

            //add the not null if needed
            if (!metaRow.AllowDbNull)
            {
                data_type.Append(" not null");
            }

            return data_type.ToString();
        }
    }
}
