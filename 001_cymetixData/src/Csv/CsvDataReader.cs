/*
 * Reads a delimited file record by record for FileDataReader. The constructor opens the file with
 * the connection string's encoding and header flag, Read advances the CsvReader, and GetRawValue
 * returns a field of the current record by ordinal. Schema requests go to QuickProfiler with the
 * file name, header flag, encoding and this reader's progress callback and interval.
 */
using System.Data;
using System.IO;
using System.Text;
using cymetix.Data.Common;
using LumenWorks.Framework.IO.Csv;

namespace cymetix.Data.Csv
{
    /// <summary>
    /// Reads the records of a delimited file. The delimiter is detected as QuickProfiler detects it,
    /// so the fields match the profiled schema.
    /// </summary>
    public class CsvDataReader : FileDataReader
    {
        private readonly string fileName;
        private readonly bool hasHeaders;
        private readonly Encoding encoding;
        private readonly CsvReader csvReader;
        private readonly string[] headers;

        public CsvDataReader(string connectionString)
        {
            var builder = new CsvConnectionStringBuilder(connectionString);
            fileName = builder.FileName;
            hasHeaders = builder.HasHeaders;
            encoding = builder.Encoding;
            // The delimiter is found before the reader is built, so the CsvReader splits records
            // the same way QuickProfiler does.
            csvReader = new CsvReader(new StreamReader(fileName, encoding), hasHeaders, QuickProfiler.DetermineDelimiterFromFile(fileName));
            // Headers are read once, here; GetName indexes this array, so an ordinal past its end
            // throws.
            headers = csvReader.GetFieldHeaders();
        }

        /// <summary>
        /// The schema from the header line alone, without reading the records.
        /// </summary>
        public DataTable GetQuickSchemaTable()
        {
            return QuickProfiler.GetQuickSchemaTable(fileName, hasHeaders, encoding, OnProgress, ProgressInterval_ms);
        }

        protected override DataTable CreateSchemaTable()
        {
            return QuickProfiler.GetSchemaTable(fileName, hasHeaders, encoding, OnProgress, ProgressInterval_ms);
        }

        protected override object GetRawValue(int ordinal)
        {
            return csvReader[ordinal];
        }

        public override int FieldCount => csvReader.FieldCount;

        public override string GetName(int ordinal)
        {
            return headers[ordinal];
        }

        public override bool Read()
        {
            return csvReader.ReadNextRecord();
        }

        public override void Close()
        {
            // Releases the CsvReader before the base close runs.
            csvReader.Dispose();
            base.Close();
        }
    }
}
