using System;
using System.Data.Common;
using System.Text;

namespace cymetix.Data
{
    /// <summary>
    /// PostgreSQL target; identifiers are quoted with double quotes.
    /// </summary>
    class PostgreSqlCmdExecuter:DbCommonExecuter
    {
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
                insertCmd.Parameters[i].Value = val;
            }
            insertCmd.ExecuteScalar();
        }

        /// <summary>
        /// SQL Server sources reuse the SQL Server type name with its size; others map by .NET
        /// type.
        /// </summary>
        public override string convertMetaData2DbType(MetaRow metaRow)
        {
            StringBuilder data_type = new StringBuilder();

            if (metaRow.Origin == global::IO.Swagger.Model.DbKind.Mssql)
            {
                //add the data type
                if (metaRow.DbTypeName == "timestamp")
                {
                    data_type.Append("varbinary(8)");
                }
                else
                {
                    data_type.Append(metaRow.DbTypeName);
                    bool needCharOrBinarySize = metaRow.DbTypeName.Contains("char") || metaRow.DbTypeName.Contains("binary");
                    bool needScaleOnly = metaRow.DbTypeName.Contains("datetime2") || metaRow.DbTypeName.Contains("datetimeoffset");
                    bool needPrecsionAndScale = metaRow.DbTypeName == "decimal" || metaRow.DbTypeName == "numeric";

                    if (needCharOrBinarySize)
                    {
                        data_type.Append("(");
                        // int.MaxValue marks an unlimited size and is written as "max".
                        string size = int.MaxValue == metaRow.ColumnSize ? "max" : metaRow.ColumnSize.ToString();
                        data_type.Append(size);
                        data_type.Append(")");
                    }
                    else if (needScaleOnly)
                    {
                        data_type.Append("(");
                        data_type.Append(metaRow.NumericScale.ToString());
                        data_type.Append(")");
                    }
                    else if (needPrecsionAndScale)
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
                    metaRow.Type == typeof(DateTime) ||
                    metaRow.Type == typeof(double) ||
                    metaRow.Type == typeof(float) ||
                    metaRow.Type == typeof(TimeSpan) ||
                    metaRow.Type == typeof(DateTimeOffset) ||
                    metaRow.Type == typeof(decimal))
                {
                    // Dates, durations, double, float and decimal all map to real.
                    data_type.Append("real");
                }
                else if (metaRow.Type == typeof(object)||metaRow.Type==typeof(byte[]))
                {
                    data_type.Append("text");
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
