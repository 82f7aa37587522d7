using System;
using System.Data;
using System.Data.Common;

namespace cymetix.Data.Common
{
    /// <summary>
    /// Connection to a data file (CSV, Excel): opening only marks it open, and its commands read the
    /// whole file named by the connection string, whatever their text.
    /// </summary>
    public abstract class FileConnection : DbConnection
    {
        private ConnectionState state = ConnectionState.Closed;

        public override string ConnectionString { get; set; }
        public override string Database => string.Empty;
        public override string ServerVersion => string.Empty;
        public override ConnectionState State => state;

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            state = ConnectionState.Open;
        }

        public override void Close()
        {
            state = ConnectionState.Closed;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new FileCommand { Connection = this };
        }

        /// <summary>
        /// Opens a reader over the file named by the connection string.
        /// </summary>
        public abstract FileDataReader CreateReader();
    }

    /// <summary>
    /// Command of a FileConnection; ExecuteReader gives the connection's reader.
    /// </summary>
    public class FileCommand : DbCommand
    {
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => throw new NotSupportedException();
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override int ExecuteNonQuery()
        {
            throw new NotSupportedException();
        }

        public override object ExecuteScalar()
        {
            throw new NotSupportedException();
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            throw new NotSupportedException();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ((FileConnection)DbConnection).CreateReader();
        }
    }
}
