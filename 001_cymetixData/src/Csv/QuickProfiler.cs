/*
 * Profiles a delimited text file into a schema table with one row per field, using the TableFields
 * layout from ColumnMetaData. The delimiter is guessed from the file's first line. A LumenWorks
 * CsvReader opened with that delimiter then supplies the field count and headers.
 * GetQuickSchemaTable stops there, so every column keeps its default inferences, while
 * GetSchemaTable first scans every record, widening each column's size and narrowing its type
 * through that column's TypesExcluder, and reports progress along the way.
 */
using LumenWorks.Framework.IO.Csv;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using cymetix.Data.Common;

namespace cymetix.Data.Csv
{
    class QuickProfiler
    {
        /// <summary>
        /// Looks only at the first line and takes the first match in the order comma, tab,
        /// semicolon, bar, so a line holding both ';' and ',' yields ','. A line with none of them
        /// keeps ','. The file is opened with StreamReader's default encoding, not the encoding
        /// later used for parsing.
        /// </summary>
        public static char DetermineDelimiterFromFile(string fileName)
        {
            // Attempts to determine the delimiter character of a csv file.
            // source: https://stackoverflow.com/questions/3507498/reading-csv-files-using-c-sharp

            char detectedDelimiter = ',';
            using (var reader = new StreamReader(fileName))
            {
                string topLine = reader.ReadLine();
                try
                {
                    //find comma ','
                    if (topLine.Contains(","))
                    {
                        detectedDelimiter = ',';
                    }
                    //find tab '\t'
                    else if (topLine.Contains("\t"))
                    {
                        detectedDelimiter = '\t';
                    }
                    //find semi colon ';'
                    else if (topLine.Contains(";"))
                    {
                        detectedDelimiter = ';';
                    }
                    //find bar '|'
                    else if (topLine.Contains("|"))
                    {
                        detectedDelimiter = '|';
                    }
                }
                catch
                {
                    // an empty file has no top line: keep the default delimiter
                }
            }
            return detectedDelimiter;
        }
        
        public static DataTable GetQuickSchemaTable(string fileName, bool hasHeaders, Encoding encoding, ProgressDelegate onProgress = null, int progressInterval_ms = 100)
        {
            DataTable data = new DataTable();

            Stopwatch sw = null;
            if (onProgress != null)
            {
                sw = new Stopwatch();
                sw.Start();
            }

            // Columns are added in TableFields order because rows are later filled by casting
            // TableFields members to int.
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.ColumnName.ToString(), typeof(string)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.DataType.ToString(), typeof(Type)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.DbTypeName.ToString(), typeof(string)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.TypeName.ToString(), typeof(string)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.AllowDbNull.ToString(), typeof(bool)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.ColumnSize.ToString(), typeof(int)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.NumericPrecision.ToString(), typeof(int)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.NumericScale.ToString(), typeof(int)));

            char detectedDelimiter = DetermineDelimiterFromFile(fileName);
            
            using (CsvReader csvReader = new CsvReader(new StreamReader(fileName, encoding), hasHeaders, detectedDelimiter))
            {
                int fieldCount = csvReader.FieldCount;
                string[] headers = csvReader.GetFieldHeaders();

                List<ColumnMetaData> columns = new List<ColumnMetaData>();
                // One ColumnMetaData is made per header, and the loops below index columns by
                // field position, so there must be at least fieldCount headers or columns[i]
                // throws.
                for (int i = 0; i < headers.Length; i++)
                {
                    ColumnMetaData meta = new ColumnMetaData
                    {
                        ColumnName = headers[i]
                    };
                    columns.Add(meta);
                }

                // Build
                for (int i = 0; i < fieldCount; i++)
                {
                    ColumnMetaData meta = columns[i];
                    var row = data.NewRow();
                    data.Rows.Add(row);
                    row[(int)ColumnMetaData.TableFields.ColumnName] = meta.ColumnName;
                    // No record has been read, so each excluder still has every candidate open:
                    // DataType comes out as int, ColumnSize as 4 and AllowDbNull as false for
                    // every column.
                    row[(int)ColumnMetaData.TableFields.DataType] = meta.TypesExcluder.DeterminedType;
                    row[(int)ColumnMetaData.TableFields.AllowDbNull] = meta.AllowDbNull;
                    row[(int)ColumnMetaData.TableFields.DataType] = meta.TypesExcluder.DeterminedType;
                    row[(int)ColumnMetaData.TableFields.ColumnSize] = meta.ColumnSize;
                    // Precision and scale are the same fixed 18 and 5 for every column whatever
                    // its type, and DbTypeName and TypeName are never set, so they stay DBNull.
                    row[(int)ColumnMetaData.TableFields.NumericPrecision] = 18;
                    row[(int)ColumnMetaData.TableFields.NumericScale] = 5;
                }
            }

            return data;
        }
        /// <summary>
        /// Produces the same layout as GetQuickSchemaTable, but reads every record first so that
        /// type, size and nullability reflect the data; the cost grows with the size of the file.
        /// </summary>
        public static DataTable GetSchemaTable(string fileName, bool hasHeaders, Encoding encoding, ProgressDelegate onProgress = null, int progressInterval_ms = 100)
        {
            DataTable data = new DataTable();

            Stopwatch sw = null;
            if (onProgress != null)
            {
                sw = new Stopwatch();
                sw.Start();
            }

            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.ColumnName.ToString(), typeof(string)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.DataType.ToString(), typeof(Type)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.DbTypeName.ToString(), typeof(string)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.TypeName.ToString(), typeof(string)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.AllowDbNull.ToString(), typeof(bool)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.ColumnSize.ToString(), typeof(int)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.NumericPrecision.ToString(), typeof(int)));
            data.Columns.Add(new DataColumn(cymetix.Data.Common.ColumnMetaData.TableFields.NumericScale.ToString(), typeof(int)));

            char detectedDelimiter = DetermineDelimiterFromFile(fileName);

            using (CsvReader csvReader = new CsvReader(new StreamReader(fileName, encoding), hasHeaders, detectedDelimiter))
            {
                int fieldCount = csvReader.FieldCount;
                string[] headers = csvReader.GetFieldHeaders();

                List<ColumnMetaData> columns = new List<ColumnMetaData>();
                for (int i = 0; i < headers.Length; i++)
                {
                    ColumnMetaData meta = new ColumnMetaData
                    {
                        ColumnName = headers[i]
                    };
                    columns.Add(meta);
                }

                // First pass: check types and lengths
                int rowCounter = 0;
                while (true)
                {
                    try
                    {
                        if (!csvReader.ReadNextRecord()) break;
                    }
                    catch { }

                    // Progress is reported at most once per progressInterval_ms, with the number
                    // of rows finished so far, and the stopwatch restarts after each report. sw is
                    // non-null whenever onProgress is, since both come from the same check above.
                    if (onProgress != null && sw.ElapsedMilliseconds >= progressInterval_ms)
                    {
                        onProgress.Invoke(rowCounter, "Acquiring schema");
                        sw.Reset();
                        sw.Start();
                    }
                    for (int i = 0; i < fieldCount; i++)
                    {
                        try
                        {
                            // Any exception while handling a field ends this row's field loop
                            // early; fields already handled keep their updates and the row is
                            // still counted.
                            string asString = csvReader[i];
                            ColumnMetaData columnMeta = columns[i];
                            int length = asString.Length;
                            // The maximum is taken through the ColumnSize getter, which returns 4
                            // while the column still looks like int. For the values "12", "",
                            // "3000000000", the stored size stays 4, then Max(4, 10) stores 10
                            // before Process narrows the type to Int64, so the schema later
                            // reports 8 and AllowDbNull true.
                            columnMeta.ColumnSize = Math.Max(columnMeta.ColumnSize, length);
                            // try to determine the type
                            if (length == 0)
                            {
                                columnMeta.AllowDbNull = true;
                            }
                            else
                            {
                                columnMeta.TypesExcluder.Process(asString);
                            }
                        }
                        catch
                        {
                            break;
                        }
                    }
                    rowCounter++;
                }
                // A final report carries the full row count and is sent even if the interval never
                // elapsed.
                onProgress?.Invoke(rowCounter, "Acquiring schema");



                // Second pass: Build
                for (int i = 0; i < fieldCount; i++)
                {
                    ColumnMetaData meta = columns[i];
                    var row = data.NewRow();
                    data.Rows.Add(row);
                    row[(int)ColumnMetaData.TableFields.ColumnName] = meta.ColumnName;
                    row[(int)ColumnMetaData.TableFields.DataType] = meta.TypesExcluder.DeterminedType;
                    row[(int)ColumnMetaData.TableFields.AllowDbNull] = meta.AllowDbNull;
                    row[(int)ColumnMetaData.TableFields.DataType] = meta.TypesExcluder.DeterminedType;
                    row[(int)ColumnMetaData.TableFields.ColumnSize] = meta.ColumnSize;
                    row[(int)ColumnMetaData.TableFields.NumericPrecision] = 18;
                    row[(int)ColumnMetaData.TableFields.NumericScale] = 5;
                }
            }

            return data;
        }
    }
}
