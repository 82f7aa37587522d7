using System.Data.Common;
using cymetix.Data.Common;

namespace cymetix.Data.Excel
{
    /// <summary>
    /// ADO.NET provider factory for Excel workbooks.
    /// </summary>
    public class ExcelFactory : DbProviderFactory
    {
        public static readonly ExcelFactory Instance = new ExcelFactory();

        public override DbConnection CreateConnection()
        {
            return new ExcelConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new FileCommand();
        }
    }

    /// <summary>
    /// Connection to one sheet of a workbook.
    /// </summary>
    public class ExcelConnection : FileConnection
    {
        public override string DataSource => new ExcelConnectionStringBuilder(ConnectionString).FileName;

        public override FileDataReader CreateReader()
        {
            return new ExcelDataReader(ConnectionString);
        }
    }
}
