/*
 * Adds a TableExists check to DbConnection: for a data file it asks whether the file exists, and
 * for a database it runs a count query written for the connection's provider and reports whether
 * the count is above zero.
 */
using System;
using System.Data.Common;
using System.IO;
using cymetix.Data.Common;
using Microsoft.Data.Sqlite;
using Npgsql;
using Oracle.ManagedDataAccess.Client;

namespace cymetix.Data
{
    static class DbConnectionExtensions
    {
        /// <summary>
        /// Whether the table exists: for a data file, whether the file exists; for a database, in
        /// the given schema, or else in the connection's own schema.
        /// </summary>
        public static bool TableExists(this DbConnection conn, string name, string schema = null)
        {
            if (conn is FileConnection)
            {
                return File.Exists(conn.DataSource);
            }
            string sql;
            string marker = "@";
            if (conn is SqliteConnection)
            {
                sql = "select count(*) from sqlite_master where type = 'table' and name = @name";
            }
            else if (conn is OracleConnection)
            {
                // Oracle marks parameters with ':', the others with '@'; the parameter names below
                // take the same marker.
                marker = ":";
                sql = "select count(*) from all_tables where table_name = :name and owner = coalesce(:schema, user)";
            }
            else
            {
                // Outside SQLite and Oracle, the default schema comes from current_schema() for
                // PostgreSQL and schema_name() otherwise.
                string ownSchema = conn is NpgsqlConnection ? "current_schema()" : "schema_name()";
                sql = "select count(*) from information_schema.tables where table_name = @name and table_schema = coalesce(@schema, " + ownSchema + ")";
            }
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                var nameParameter = cmd.CreateParameter();
                nameParameter.ParameterName = marker + "name";
                nameParameter.Value = name;
                cmd.Parameters.Add(nameParameter);
                // Only the SQLite query has no schema parameter, so the schema argument is ignored
                // there.
                if (sql.Contains(marker + "schema"))
                {
                    var schemaParameter = cmd.CreateParameter();
                    schemaParameter.ParameterName = marker + "schema";
                    // A null schema goes as DBNull, so coalesce falls back to the connection's own
                    // schema.
                    schemaParameter.Value = (object)schema ?? DBNull.Value;
                    cmd.Parameters.Add(schemaParameter);
                }
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
        }
    }
}
