/*
 * Hands out ADO.NET objects for delimited files through one shared Instance: connections are
 * CsvConnection, commands the shared FileCommand.
 */
using System.Data.Common;
using cymetix.Data.Common;

namespace cymetix.Data.Csv
{
    /// <summary>
    /// ADO.NET provider factory for delimited text files.
    /// </summary>
    public class CsvFactory : DbProviderFactory
    {
        public static readonly CsvFactory Instance = new CsvFactory();

        public override DbConnection CreateConnection()
        {
            return new CsvConnection();
        }

        public override DbCommand CreateCommand()
        {
            // The command needs a connection set before ExecuteReader.
            return new FileCommand();
        }
    }
}
