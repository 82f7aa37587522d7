/*
 * Command executer for Oracle targets, quoting identifiers with double quotes.
 * convertMetaData2DbType turns a column's metadata into Oracle column type text. Metadata from SQL
 * Server keeps its type with a size, renamed through a static table where Oracle has no type of
 * that name; other metadata is mapped by .NET type. InsertRecord fills the inherited insert
 * command's parameters by position from one reader row and then runs the command.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;

namespace cymetix.Data
{
    class OracleCmdExecuter : DbCommonExecuter
    {
        /// <summary>
        /// SQL Server type names that Oracle lacks, with the Oracle type that holds their values; the
        /// other names are the same in both.
        /// </summary>
        static readonly Dictionary<string, string> oracleTypeNames = new Dictionary<string, string>
        {
            { "varchar", "varchar2" }, { "nvarchar", "nvarchar2" }, { "text", "clob" }, { "ntext", "nclob" }, { "xml", "nclob" },
            { "sql_variant", "nvarchar2(2000)" }, { "binary", "raw" }, { "varbinary", "raw" }, { "image", "blob" },
            { "bigint", "number(19)" }, { "tinyint", "number(3)" }, { "bit", "number(1)" }, { "money", "number(19,4)" }, { "smallmoney", "number(10,4)" },
            { "datetime", "timestamp" }, { "smalldatetime", "date" }, { "datetime2", "timestamp" }, { "datetimeoffset", "timestamp with time zone" },
            { "time", "interval day to second" }, { "uniqueidentifier", "raw(16)" },
        };

        public OracleCmdExecuter(DbProviderFactory dbProviderFactory, global::IO.Swagger.Model.DbKind metaDataOrigin) : base(dbProviderFactory, metaDataOrigin)
        {
        }

        /// <summary>
        /// Double-quoted identifiers keep their case in Oracle, so "Name" stays distinct from NAME.
        /// </summary>
        public override string LeftQuote
        {
            get => "\"";
        }

        public override string RightQuote
        {
            get => "\"";
        }

        /// <summary>
        /// Parameter i takes metadata row i, looked up in the reader by its original column name,
        /// so the parameters must be in metadata order.
        /// </summary>
        public override void InsertRecord(DbDataReader reader, MetaData metaData)
        {
            for (int i = 0; i < metaData.Count; i++)
            {
                object val = reader[metaData[i].OriginalColumnName];
                // A string column binds its value's ToString text whatever the value's runtime
                // type; DBNull goes through unchanged as a database null.
                if (metaData[i].Type == typeof(string) && val != DBNull.Value)
                {
                    val = val.ToString();
                }
                insertCmd.Parameters[i].Value = val;
            }
            // The result is not used; a failed insert throws to the caller.
            insertCmd.ExecuteScalar();
        }
        /// <summary>
        /// SQL Server sources take the Oracle type of their SQL Server type; other sources map by .NET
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
                    // Compared as given, without lower-casing; SQL Server's timestamp row version
                    // becomes raw(8).
                    data_type.Append("raw(8)");
                }
                // Oracle keeps at most 2000 characters or bytes in these types, so longer ones, max
                // included, become LOBs.
                else if ((metaRow.DbTypeName.Contains("char") || metaRow.DbTypeName.Contains("binary")) && metaRow.ColumnSize > 2000)
                {
                    // The binary test comes first, then names starting with n. For example,
                    // nvarchar with ColumnSize int.MaxValue gives nclob, varchar(5000) gives clob
                    // and varbinary(3000) gives blob.
                    data_type.Append(metaRow.DbTypeName.Contains("binary") ? "blob" : metaRow.DbTypeName.StartsWith("n") ? "nclob" : "clob");
                }
                else
                {
                    // The lookup is case-sensitive. Names not in the table, such as char, nchar,
                    // int or decimal, pass through unchanged.
                    data_type.Append(oracleTypeNames.TryGetValue(metaRow.DbTypeName, out string oracleTypeName) ? oracleTypeName : metaRow.DbTypeName);
                    // The size test uses the SQL Server name, so nvarchar with size 50 becomes
                    // nvarchar2(50) and binary with size 16 becomes raw(16).
                    bool needCharOrBinarySize = metaRow.DbTypeName.Contains("char") || metaRow.DbTypeName.Contains("binary");
                    // Only datetime2 carries a scale, so datetime2 with scale 7 gives
                    // timestamp(7), while datetimeoffset becomes timestamp with time zone with no
                    // scale.
                    bool needScaleOnly = metaRow.DbTypeName.Contains("datetime2");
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
                        // For example, numeric with precision 10 and scale 0 gives numeric(10,0).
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
                // For other origins the type is chosen by .NET type; strings become nclob, so no
                // length has to be picked.
                if (metaRow.Type == typeof(string))
                {
                    data_type.Append("nclob");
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
                    data_type.Append("number(19)");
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
                    data_type.Append("interval day to second");
                }
                else if (metaRow.Type == typeof(DateTimeOffset))
                {
                    data_type.Append("timestamp with time zone");
                }
                else if (metaRow.Type == typeof(decimal))
                {
                    data_type.Append("number");
                }
                else if (metaRow.Type == typeof(object) || metaRow.Type==typeof(Byte[]))
                {
                    data_type.Append("blob");
                }
                else if (metaRow.Type == typeof(Guid))
                {
                    data_type.Append("raw(16)");
                }
                else
                {
                    data_type.Append("null");
                }
                #endregion
            }

            //add the not null if needed
            if (!metaRow.AllowDbNull)
            {
                // For example, a non-nullable Guid column becomes "raw(16) not null".
                data_type.Append(" not null");
            }

            return data_type.ToString();
        }


    }
}
