/*
 * Command executer for SQL Server targets. convertMetaData2DbType turns a column's metadata into
 * column type text for a table definition. It keeps SQL Server type names when the metadata came
 * from SQL Server and chooses by .NET type otherwise. Rows are written one at a time by
 * InsertRecord, which fills the positional parameters of the inherited insert command. They can
 * also be written all at once by BulkCopy, which streams a reader through SqlBulkCopy and reports
 * progress through the callback it stores.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using cymetix.Data.Common;

namespace cymetix.Data
{
    class MsSqlCmdExecuter : DbCommonExecuter
    {
        public MsSqlCmdExecuter(DbProviderFactory dbProviderFactory, global::IO.Swagger.Model.DbKind metaDataOrigin) : base(dbProviderFactory, metaDataOrigin)
        {
        }

        /// <summary>
        /// Brackets quote identifiers, for example [Order Details].
        /// </summary>
        public override string LeftQuote
        {
            get => "[";
        }

        public override string RightQuote
        {
            get => "]";
        }

        /// <summary>
        /// Set by BulkCopy so that the SqlRowsCopied handler, which gets no callback argument, can
        /// report through it.
        /// </summary>
        ProgressDelegate onProgress { get; set; }

        /// <summary>
        /// Each value is taken by its column's original name, in the order of the metadata rows and
        /// the insert parameters.
        /// </summary>
        public override void InsertRecord(DbDataReader reader, MetaData metaData)
        {
            for (int i = 0; i < metaData.Count; i++)
            {
                object val = reader[metaData[i].OriginalColumnName];
                // Columns whose type name contains "date" are sent as text through
                // DateTimeToString instead of as DateTime values; DateTimeOffset values, whose
                // offset the text would drop, are sent as they are.
                if (metaData[i].DbTypeName.Contains("date") && val != DBNull.Value && !(val is DateTimeOffset))
                {
                    // Convert.ToDateTime also parses a string value, such as a date that arrives
                    // as text from a file source.
                    DateTime dateTime = Convert.ToDateTime(val);
                    val = DateTimeToString(dateTime);
                }
                insertCmd.Parameters[i].Value = val;
            }
            // The statement's return value is not used; a failing insert throws to the caller.
            insertCmd.ExecuteScalar();
        }



        /// <summary>
        /// Appends the type and then " not null" for a non-nullable column; for example, a
        /// non-nullable int becomes "int not null".
        /// </summary>
        public override string convertMetaData2DbType(MetaRow metaRow)
        {
            StringBuilder data_type = new StringBuilder();

            // For a SQL Server origin, the source's own type name is reused together with its
            // size.
            if (metaRow.Origin == global::IO.Swagger.Model.DbKind.Mssql)
            {
                //add the data type
                if (metaRow.DbTypeName.ToLowerInvariant() == "timestamp")
                {
                    // SQL Server's timestamp is a row version that takes no inserted values, so
                    // its 8 bytes are stored as plain varbinary(8).
                    data_type.Append("varbinary(8)");
                }
                else if (metaRow.DbTypeName.ToLowerInvariant() == "text")
                {
                    data_type.Append("nvarchar(MAX)");
                }
                else
                {
                    data_type.Append(metaRow.DbTypeName);
                    // These Contains tests are case-sensitive, unlike the two lower-cased
                    // comparisons above.
                    bool needCharOrBinarySize = metaRow.DbTypeName.Contains("char") || metaRow.DbTypeName.Contains("binary");
                    bool needScaleOnly = metaRow.DbTypeName.Contains("datetime2") || metaRow.DbTypeName.Contains("datetimeoffset");
                    bool needPrecisionAndScale = metaRow.DbTypeName == "decimal" || metaRow.DbTypeName == "numeric";

                    if (needCharOrBinarySize)
                    {
                        data_type.Append("(");
                        // A ColumnSize of int.MaxValue is written as max. For example, nvarchar
                        // with ColumnSize 50 gives nvarchar(50), and with int.MaxValue it gives
                        // nvarchar(max).
                        string size = int.MaxValue == metaRow.ColumnSize ? "max" : metaRow.ColumnSize.ToString();
                        data_type.Append(size);
                        data_type.Append(")");
                    }
                    else if (needScaleOnly)
                    {
                        data_type.Append("(");
                        // For example, datetime2 with NumericScale 7 gives datetime2(7).
                        data_type.Append(metaRow.NumericScale.ToString());
                        data_type.Append(")");
                    }
                    else if (needPrecisionAndScale)
                    {
                        data_type.Append("(");
                        // For example, decimal with precision 18 and scale 2 gives decimal(18,2).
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
                // For other origins the type is chosen by .NET type alone.
                if (metaRow.Type == typeof(string))
                {
                    data_type.Append("nvarchar(MAX)");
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
                    // Dates, times, floating-point and decimal values are stored as text in
                    // nvarchar(MAX), not as SQL Server date or numeric types.
                    data_type.Append("nvarchar(MAX)");
                }
                else if (metaRow.Type == typeof(object) || metaRow.Type == typeof(Byte[]))
                {
                    data_type.Append("varbinary(MAX)");
                }
                else if (metaRow.Type == typeof(Guid))
                {
                    data_type.Append("uniqueidentifier");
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
                data_type.Append(" not null");
            }

            return data_type.ToString();
        }

        /// <summary>
        /// Streams every row of the reader into the bracketed table, mapping each metadata row's
        /// source name to its destination name.
        /// </summary>
        public void BulkCopy(SqlConnection destinationConnection, string destinationTableName, DbDataReader reader, MetaData metaData, ProgressDelegate onProgress)
        {
            this.onProgress = onProgress;
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(destinationConnection))
            {
                bulkCopy.SqlRowsCopied += new SqlRowsCopiedEventHandler(sqlRowsCopiedEventHandler);
                // The handler fires after every 100 rows copied.
                bulkCopy.NotifyAfter = 100;
                // 0 means the copy has no time limit.
                bulkCopy.BulkCopyTimeout = 0;
                // Only the table name is bracketed and no schema is added, so the connection's
                // default schema applies.
                bulkCopy.DestinationTableName = @"[" + destinationTableName + "]";
                // The chosen columns are mapped from their source names to their destination names.
                for (int i = 0; i < metaData.Count; i++)
                {
                    bulkCopy.ColumnMappings.Add(metaData[i].OriginalColumnName, metaData[i].ColumnName);
                }
                try
                {
                    bulkCopy.WriteToServer(reader);
                }
                catch (Exception ex)
                {
                    // A failure is reported as progress 0 with the text "error: " plus the
                    // message, and it is not rethrown, so the caller sees no exception.
                    this.onProgress?.Invoke(0, "error: " + ex.Message);
                }
                finally
                {
                    // The reader is closed whether or not the copy succeeded.
                    reader.Close();
                }
            }
        }
        private void sqlRowsCopiedEventHandler(object sender, SqlRowsCopiedEventArgs e)
        {
            if (onProgress != null)
            {
                // RowsCopied is a long and is cast to int for the callback.
                onProgress((int)e.RowsCopied, "Copying data");
            }
        }


    }
}
