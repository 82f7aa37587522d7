/*
 * Writes rows of text to a CSV stream, quoting a field only when it contains the delimiter, the
 * quote character, a carriage return or a line feed, and doubling any quote inside it. The DataRow
 * and DataTable overloads turn each cell into text with ToString and pass it to the array
 * overload, which writes the fields and then a line ending. The underlying writer stays open
 * across calls and is released by Dispose, after which the instance cannot write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace cymetix.Data.Csv
{
    public class CSVFileWriter : IDisposable
    {
        #region Special Characters

        /// <summary>
        /// Delimiter and Quote read and write slots 0 and 1 of this array, so changing either one
        /// also changes which characters force a field to be quoted.
        /// </summary>
        protected char[] SpecialCharacters = new[] { ',', '"', '\r', '\n' };
        const int _delimiterIndex = 0;
        const int _quoteIndex = 1;

        public char Delimiter
        {
            get { return SpecialCharacters[_delimiterIndex]; }

            set { SpecialCharacters[_delimiterIndex] = value; }
        }

        public char Quote
        {
            get { return SpecialCharacters[_quoteIndex]; }

            set { SpecialCharacters[_quoteIndex] = value; }
        }

        #endregion
        #region Private fields
        private StreamWriter _writer;
        private string _oneQuote;
        private string _twoQuotes;
        private string _quotedFormat;
        #endregion
        #region Constructors
        /// <summary>
        /// The StreamWriter takes over the stream, so disposing this writer also closes the stream.
        /// </summary>
        public CSVFileWriter(Stream stream)
        {
            _writer = new StreamWriter(stream);
        }

        public CSVFileWriter(string path)
        {
            _writer = new StreamWriter(path);
        }

        public CSVFileWriter(string path, Encoding encoding)
        {
            _writer = new StreamWriter(path, false, encoding);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Writes a single row to a CSV file.
        /// </summary>
        /// <param name="columns">The row to write, represented as an array of column items.</param>
        public void WriteRow(string[] columns)
        {
            if (columns == null)
            {
                throw new ArgumentNullException("The \"columns\" parameter cannot be null.");
            }

            // Lazily create the quoted fields.

            if (_oneQuote == null || _oneQuote[0] != Quote) // Check the existing value in case the user changed it.
            {
                // With the default quote, the format wraps {0} in double quotes, so the field
                // a"b,c is written as "a""b,c".
                _oneQuote = String.Format("{0}", Quote);
                _twoQuotes = String.Format("{0}{0}", Quote);
                _quotedFormat = String.Format("{0}{{0}}{0}", Quote);
            }

            for (int i = 0; i < columns.Length; i++)
            {
                if (i > 0)
                {
                    _writer.Write(Delimiter);
                }

                // A null entry in columns throws NullReferenceException here.
                if (columns[i].IndexOfAny(SpecialCharacters) == -1)
                {
                    _writer.Write(columns[i]);
                }
                else
                {
                    _writer.Write(_quotedFormat, columns[i].Replace(_oneQuote, _twoQuotes));
                }
            }

            _writer.WriteLine();
        }

        public void WriteRow(List<string> columns)
        {
            WriteRow(columns.ToArray());
        }

        public void WriteRow(DataRow datarow)
        {
            if (datarow == null)
            {
                throw new ArgumentNullException("The \"datarow\" parameter cannot be null.");
            }
            WriteRow(datarow.ItemArray.Select(y => y.ToString()).ToArray());
        }

        /// <summary>
        /// Only data rows are written; the column names are not emitted as a header row.
        /// </summary>
        public void WriteDataTable(DataTable datatable)
        {
            if (datatable == null)
            {
                throw new ArgumentNullException("The \"datatable\" parameter cannot be null.");
            }

            for (int rowIdx = 0; rowIdx < datatable.Rows.Count; rowIdx++)
            {
                WriteRow(datatable.Rows[rowIdx].ItemArray.Select(y => y.ToString()).ToArray());
            }
        }
        #endregion
        #region IDisposable Implementation

        /// <summary>
        /// Call Dispose() when the utility is through writing.
        /// </summary>
        public void Dispose()
        {
            _writer.Dispose();
            if (SpecialCharacters != null)
            {
                // After the array is cleared and set to null, Delimiter, Quote and WriteRow throw
                // if they are called.
                Array.Clear(SpecialCharacters, 0, SpecialCharacters.Length);
            }
            SpecialCharacters = null;
        }

        #endregion
    }
}
