using System.Data;
using System.Data.Common;
using System.IO;
using cymetix.Data.Common;

namespace cymetix.Data.Csv
{
    /// <summary>
    /// Connection to a delimited text file. As a target it holds the writer of the file being
    /// written, which its transaction closes.
    /// </summary>
    public class CsvConnection : FileConnection
    {
        public CSVFileWriter CSVFileWriter { get; set; }

        public override string DataSource => new CsvConnectionStringBuilder(ConnectionString).FileName;

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new CsvTransaction(this);
        }

        public override FileDataReader CreateReader()
        {
            return new CsvDataReader(ConnectionString);
        }
    }

    /// <summary>
    /// Commit flushes and closes the file being written; rollback closes and removes it.
    /// </summary>
    public class CsvTransaction : DbTransaction
    {
        private readonly CsvConnection connection;

        public CsvTransaction(CsvConnection connection)
        {
            this.connection = connection;
        }

        public CsvConnection GetCsvConnection()
        {
            return connection;
        }

        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => IsolationLevel.Unspecified;

        public override void Commit()
        {
            closeWriter();
        }

        public override void Rollback()
        {
            if (closeWriter())
            {
                File.Delete(connection.DataSource);
            }
        }

        private bool closeWriter()
        {
            var writer = connection.CSVFileWriter;
            connection.CSVFileWriter = null;
            writer?.Dispose();
            return writer != null;
        }
    }
}
