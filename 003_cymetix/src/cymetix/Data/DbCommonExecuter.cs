using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using Oracle.ManagedDataAccess.Client;

namespace cymetix.Data
{
    /// <summary>
    /// Builds and runs the SQL of a target from its identifier quotes and its type mapping: drop,
    /// create, and one prepared insert whose parameters follow the metadata's order.
    /// </summary>
    abstract class DbCommonExecuter : ICmdExecuter
    {
        /// <summary>
        /// DbKind by its name, for origins stored as text.
        /// </summary>
        protected static readonly Dictionary<string, global::IO.Swagger.Model.DbKind> kindMap =
            Enum.GetValues<global::IO.Swagger.Model.DbKind>().ToDictionary(kind => kind.ToString());

        protected DbCommand insertCmd;

        public DbCommonExecuter(DbProviderFactory dbProviderFactory, global::IO.Swagger.Model.DbKind metaDataOrigin)
        {
            DbProviderFactory = dbProviderFactory;
            MetaDataOrigin = metaDataOrigin;
        }

        public DbConnection Conn { get; set; }
        public DbProviderFactory DbProviderFactory { get; }
        /// <summary>
        /// The kind of database the column descriptions come from.
        /// </summary>
        public global::IO.Swagger.Model.DbKind MetaDataOrigin { get; }

        public abstract string LeftQuote { get; }
        public abstract string RightQuote { get; }

        /// <summary>
        /// The column type, with " not null" where nulls are not allowed, for CREATE TABLE.
        /// </summary>
        public abstract string convertMetaData2DbType(MetaRow metaRow);

        string quote(string name)
        {
            return LeftQuote + name + RightQuote;
        }

        string qualifiedName(string name, string schema)
        {
            return string.IsNullOrEmpty(schema) ? quote(name) : quote(schema) + "." + quote(name);
        }

        DbCommand createCommand(DbTransaction dbTransaction, string cmdText)
        {
            var cmd = DbProviderFactory.CreateCommand();
            cmd.Connection = Conn;
            cmd.Transaction = dbTransaction;
            cmd.CommandText = cmdText;
            return cmd;
        }

        protected void executeCmd(DbTransaction dbTransaction, string cmdText)
        {
            createCommand(dbTransaction, cmdText).ExecuteNonQuery();
        }

        public DbDataReader GetReader(DbTransaction dbTransaction, string cmdText)
        {
            return createCommand(dbTransaction, cmdText).ExecuteReader();
        }

        public virtual bool DeleteTable(DbTransaction dbTransaction, string name, string schema = null)
        {
            executeCmd(dbTransaction, "DROP TABLE " + qualifiedName(name, schema));
            return true;
        }

        /// <summary>
        /// An existing table is dropped first, so the new one has exactly the metadata's columns.
        /// </summary>
        public virtual bool CreateTable(DbTransaction dbTransaction, MetaData metaData, bool tableExists, string name, string schema = null)
        {
            if (tableExists)
            {
                DeleteTable(dbTransaction, name, schema);
            }
            var sb = new StringBuilder("CREATE TABLE ");
            sb.Append(qualifiedName(name, schema));
            sb.Append(" (");
            for (int i = 0; i < metaData.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(quote(metaData[i].ColumnName));
                sb.Append(' ');
                sb.Append(convertMetaData2DbType(metaData[i]));
            }
            sb.Append(")");
            executeCmd(dbTransaction, sb.ToString());
            return true;
        }

        public virtual DbCommand PrepareInsert(MetaData metaData, DbTransaction dbTransaction, string name, string schema = null)
        {
            // Oracle marks parameters with ':', the other targets with '@'.
            string marker = Conn is OracleConnection ? ":" : "@";
            var columns = new StringBuilder();
            var values = new StringBuilder();
            insertCmd = createCommand(dbTransaction, null);
            for (int i = 0; i < metaData.Count; i++)
            {
                if (i > 0)
                {
                    columns.Append(", ");
                    values.Append(", ");
                }
                columns.Append(quote(metaData[i].ColumnName));
                values.Append(marker + "p" + i);
                var parameter = insertCmd.CreateParameter();
                parameter.ParameterName = "p" + i;
                insertCmd.Parameters.Add(parameter);
            }
            insertCmd.CommandText = "INSERT INTO " + qualifiedName(name, schema) + " (" + columns + ") VALUES (" + values + ")";
            return insertCmd;
        }

        /// <summary>
        /// A date and time as ISO 8601 text with milliseconds, which SQL Server reads into any of
        /// its date types.
        /// </summary>
        protected string DateTimeToString(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each column takes the reader's field of its original name, so columns left out or
        /// renamed by the copy still get their own values.
        /// </summary>
        public virtual void InsertRecord(DbDataReader reader, MetaData metaData)
        {
            for (int i = 0; i < metaData.Count; i++)
            {
                insertCmd.Parameters[i].Value = reader[metaData[i].OriginalColumnName];
            }
            insertCmd.ExecuteNonQuery();
        }
    }
}
