using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using cymetix.Data.Common;
using ExcelReaderFactory = ExcelDataReader.ExcelReaderFactory;
using IExcelDataReader = ExcelDataReader.IExcelDataReader;

namespace cymetix.Data.Excel
{
    /// <summary>
    /// Reads the rows of one sheet (Sheet Name, else the first) with the ExcelDataReader package.
    /// With headers the fields are named from the first row, which is still returned as the first
    /// record; without, they are named Column1, Column2, ...
    /// </summary>
    public class ExcelDataReader : FileDataReader
    {
        private readonly string sheetName;
        private readonly IExcelDataReader reader;
        private readonly string[] names;

        /// <summary>
        /// The package reads through code-page encodings (1252 by default), which .NET serves only
        /// once their provider is registered.
        /// </summary>
        static ExcelDataReader()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public ExcelDataReader(string connectionString)
        {
            var builder = new ExcelConnectionStringBuilder(connectionString);
            HasHeaders = builder.HasHeaders;
            sheetName = builder.SheetName;
            reader = ExcelReaderFactory.CreateReader(File.OpenRead(builder.FileName));
            moveToSheet();
            names = new string[reader.FieldCount];
            bool hasFirstRow = HasHeaders && reader.Read();
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = hasFirstRow ? Convert.ToString(reader.GetValue(i)) : "Column" + (i + 1);
            }
            moveToSheet();
        }

        public bool HasHeaders { get; }

        private void moveToSheet()
        {
            reader.Reset();
            while (sheetName.Length > 0 && reader.Name != sheetName)
            {
                if (!reader.NextResult())
                {
                    throw new ArgumentException("Sheet '" + sheetName + "' not found");
                }
            }
        }

        /// <summary>
        /// The names of all sheets of the workbook, in workbook order.
        /// </summary>
        public List<string> GetSheetNames()
        {
            var sheetNames = new List<string>();
            reader.Reset();
            do
            {
                sheetNames.Add(reader.Name);
            }
            while (reader.NextResult());
            moveToSheet();
            return sheetNames;
        }

        /// <summary>
        /// Reads the sheet once, below the header row, narrowing each field's type as QuickProfiler
        /// does for CSV; reading then starts again from the sheet's first row.
        /// </summary>
        protected override DataTable CreateSchemaTable()
        {
            var columns = new ColumnMetaData[FieldCount];
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = new ColumnMetaData { ColumnName = names[i] };
            }
            Stopwatch sw = Stopwatch.StartNew();
            int rowCounter = 0;
            moveToSheet();
            if (HasHeaders)
            {
                reader.Read();
            }
            while (reader.Read())
            {
                if (OnProgress != null && sw.ElapsedMilliseconds >= ProgressInterval_ms)
                {
                    OnProgress(rowCounter, "Acquiring schema");
                    sw.Restart();
                }
                for (int i = 0; i < columns.Length; i++)
                {
                    object value = reader.GetValue(i);
                    int size;
                    columns[i].TypesExcluder.ProcessObject(value, out size);
                    columns[i].ColumnSize = Math.Max(columns[i].ColumnSize, size);
                    columns[i].AllowDbNull |= value == null;
                }
                rowCounter++;
            }
            OnProgress?.Invoke(rowCounter, "Acquiring schema");
            moveToSheet();

            DataTable data = new DataTable();
            foreach (ColumnMetaData.TableFields field in Enum.GetValues(typeof(ColumnMetaData.TableFields)))
            {
                data.Columns.Add(field.ToString(), field == ColumnMetaData.TableFields.DataType ? typeof(Type)
                    : field == ColumnMetaData.TableFields.AllowDbNull ? typeof(bool)
                    : field >= ColumnMetaData.TableFields.ColumnSize ? typeof(int) : typeof(string));
            }
            foreach (ColumnMetaData meta in columns)
            {
                data.Rows.Add(meta.ColumnName, meta.TypesExcluder.DeterminedType, null, null, meta.AllowDbNull, meta.ColumnSize, 18, 5);
            }
            return data;
        }

        protected override object GetRawValue(int ordinal)
        {
            return reader.GetValue(ordinal);
        }

        public override int FieldCount => names.Length;

        public override string GetName(int ordinal)
        {
            return names[ordinal];
        }

        public override bool Read()
        {
            return reader.Read();
        }

        public override void Close()
        {
            reader.Dispose();
            base.Close();
        }
    }
}
