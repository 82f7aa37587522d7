/*
 * Maps a database kind to its ADO.NET provider factory and to the command executer that writes to
 * that kind of target. GetCmdExecuter first asks GetInstance for the factory, then passes it, with
 * the kind the metadata came from, to the executer's constructor. Dbf, and any kind without a
 * case, throws an Exception that names the kind.
 */
using cymetix.Data.Csv;
using cymetix.Data.Excel;
using IO.Swagger.Model;
using Npgsql;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Data.Sqlite;

namespace cymetix.Data
{
    class DbProviderHelper
    {
        /// <summary>
        /// Each supported case returns the provider's static Instance, so repeated calls give the
        /// same factory object.
        /// </summary>
        static public DbProviderFactory GetInstance(DbKind dbKind)
        {
            DbProviderFactory result = null;
            switch (dbKind)
            {
                case DbKind.Mssql:
                    result = SqlClientFactory.Instance;
                    break;
                case DbKind.Postgresql:
                    result = NpgsqlFactory.Instance;
                    break;
                case DbKind.Sqlite:
                    result = SqliteFactory.Instance;
                    break;
                case DbKind.Oracle:
                    result = OracleClientFactory.Instance;
                    break;
                case DbKind.Excel:
                    result = ExcelFactory.Instance;
                    break;
                case DbKind.Csv:
                    result = CsvFactory.Instance;
                    break;
                case DbKind.Dbf:
                default:
                    break;
            }
            // Dbf falls through to default and leaves result null, so it ends here with, for
            // example, "Dbf not yet supported".
            if (result == null)
            {
                throw new Exception(dbKind.ToString() + " not yet supported");
            }
            return result;
        }

        /// <summary>
        /// dbKind chooses the target executer; metaDataOrigin is passed on unchanged to the
        /// executer's base constructor.
        /// </summary>
        static public ICmdExecuter GetCmdExecuter(DbKind dbKind, DbKind metaDataOrigin)
        {
            ICmdExecuter result = null;
            // This is called before the switch, so an unsupported kind already throws here with
            // GetInstance's message.
            DbProviderFactory dbProviderFactory = GetInstance(dbKind);
            switch (dbKind)
            {
                case DbKind.Mssql:
                    result = new MsSqlCmdExecuter(dbProviderFactory, metaDataOrigin);
                    break;

                case DbKind.Postgresql:
                    result = new PostgreSqlCmdExecuter(dbProviderFactory, metaDataOrigin);
                    break;

                case DbKind.Sqlite:
                    result = new SqliteCmdExecuter(dbProviderFactory, metaDataOrigin);
                    break;

                case DbKind.Oracle:
                    result = new OracleCmdExecuter(dbProviderFactory, metaDataOrigin);
                    break;

                case DbKind.Excel:
                    result = new ExcelCmdExecuter(dbProviderFactory, metaDataOrigin);
                    break;

                case DbKind.Csv:
                    result = new CsvCmdExecuter(dbProviderFactory, metaDataOrigin);
                    break;

                case DbKind.Dbf:
                default:
                    break;
            }
            if (result == null)
            {
                throw new Exception("static public ICmdExecuter GetCmdExecuter: " + dbKind.ToString() + " not supported yet!");
            }
            return result;
        }
    }
}
