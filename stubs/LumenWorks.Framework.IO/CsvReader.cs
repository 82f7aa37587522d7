// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader, which no registry here serves: only the
// members that QuickProfiler and CsvDataReader call. The parsing is done by the CsvHelper package.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using CsvHelper;
using CsvHelper.Configuration;

namespace LumenWorks.Framework.IO.Csv
{
    /// <summary>
    /// Forward-only reader of delimited records. The first record is read when the reader is made,
    /// so FieldCount and the headers are known at once; without headers that record is kept and
    /// returned by the first ReadNextRecord, and the fields are named Column1, Column2, ...
    /// </summary>
    public class CsvReader : IDisposable
    {
        private readonly CsvParser _parser;
        private readonly string[] _headers;
        private string[] _pending;
        private string[] _record = new string[0];

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            _parser = new CsvParser(reader, new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Delimiter = delimiter.ToString(),
                HasHeaderRecord = hasHeaders,
            });
            string[] first = _parser.Read() ? _parser.Record : new string[0];
            FieldCount = first.Length;
            if (hasHeaders)
            {
                _headers = first;
            }
            else
            {
                _pending = FieldCount > 0 ? first : null;
                _headers = Enumerable.Range(1, FieldCount).Select(i => "Column" + i).ToArray();
            }
        }

        public int FieldCount { get; }

        public string[] GetFieldHeaders()
        {
            return _headers;
        }

        /// <summary>
        /// Moves to the next record; false at the end of the data.
        /// </summary>
        public bool ReadNextRecord()
        {
            if (_pending != null)
            {
                _record = _pending;
                _pending = null;
                return true;
            }
            if (!_parser.Read())
            {
                return false;
            }
            _record = _parser.Record;
            return true;
        }

        /// <summary>
        /// A field of the current record; a record shorter than the field index throws.
        /// </summary>
        public string this[int field]
        {
            get { return _record[field]; }
        }

        public void Dispose()
        {
            _parser.Dispose();
        }
    }
}
