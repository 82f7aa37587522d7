/*
 * Writes copied rows to a CSV file instead of a database table. CreateTable opens a writer on the
 * file named in the connection string, with that string's encoding, delimiter and quote. It hands
 * the writer to the transaction's CSV connection and keeps it in a field, and InsertRecord then
 * writes each row through that field, so CreateTable has to run first and succeed. No insert
 * command is prepared for this target.
 */
using System;
using System.Data.Common;
using cymetix.Data.Csv;

namespace cymetix.Data
{
    class CsvCmdExecuter : DbCommonExecuter
    {
        /// <summary>
        /// Set only by CreateTable and used by InsertRecord, so it is null until CreateTable has
        /// run.
        /// </summary>
        CSVFileWriter csvFileWriter;
        
        public CsvCmdExecuter(DbProviderFactory dbProviderFactory, global::IO.Swagger.Model.DbKind metaDataOrigin) : base(dbProviderFactory, metaDataOrigin)
        {
        }

        public override string LeftQuote
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override string RightQuote
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override string convertMetaData2DbType(MetaRow metaRow)
        {
            throw new NotImplementedException();
        }

        public override bool CreateTable(DbTransaction dbTransaction, MetaData metaData, bool tableExists, string name, string schema = null)
        {
            bool result = true;
            // The table name, schema and tableExists play no part, because the target is the one
            // file from the connection string. Any exception while opening the writer or writing
            // the header is swallowed and reported as false.
            try
            {
                CsvConnectionStringBuilder csvConnectionStringBuilder = new CsvConnectionStringBuilder(Conn.ConnectionString);
                CSVFileWriter csvFileWriter = new CSVFileWriter(csvConnectionStringBuilder.FileName, csvConnectionStringBuilder.Encoding);
                csvFileWriter.Delimiter = csvConnectionStringBuilder.Delimiter;
                csvFileWriter.Quote = csvConnectionStringBuilder.Quote;
                ((CsvTransaction)dbTransaction).GetCsvConnection().CSVFileWriter = csvFileWriter;
                this.csvFileWriter = csvFileWriter;
                // The header row holds the destination names (ColumnName), while InsertRecord
                // reads the source by OriginalColumnName.
                if (csvConnectionStringBuilder.HasHeaders)
                {
                    // Header i and value i in InsertRecord both come from metadata row i, so the
                    // header names and the values line up.
                    string[] headers = new string[metaData.Count];
                    for (int i = 0; i < metaData.Count; i++)
                    {
                        headers[i] = metaData[i].ColumnName;
                    }
                    csvFileWriter.WriteRow(headers);
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        public override bool DeleteTable(DbTransaction dbTransaction, string name, string schema = null)
        {
            return base.DeleteTable(dbTransaction, name, schema);
        }

        /// <summary>
        /// Each value is taken by its column's original name; DBNull becomes an empty field, so null
        /// and empty string look the same in the file.
        /// </summary>
        public override void InsertRecord(DbDataReader reader, MetaData metaData)
        {
            string[] values = new string[metaData.Count];
            for (int j = 0; j < metaData.Count; j++)
            {
                object val = reader[metaData[j].OriginalColumnName];
                if (val != DBNull.Value)
                {
                    values[j] = (val.ToString());
                }
                else
                {
                    values[j] = (string.Empty);
                }
            }
            csvFileWriter.WriteRow(values);
        }

        /// <summary>
        /// Rows go through the file writer rather than a DbCommand, so no command is returned.
        /// </summary>
        public override DbCommand PrepareInsert(MetaData metaData, DbTransaction dbTransaction, string name, string schema = null)
        {
            return null;
        }
    }
}
