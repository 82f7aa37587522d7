/*
 * Models a PostgreSQL data source: it builds an Npgsql connection string from host, port,
 * database, authentication and SSL properties, and reads a saved string back into them. Each
 * refresh opens its own connection from the freshly built ConnString. RefreshDatabases lists
 * non-template databases. RefreshTableObjects fills DataObjectInfoContainer from
 * information_schema.tables, leaving out the system schemas. RefreshInputColumns loads the chosen
 * table's columns as import selectors. Errors are logged under the project name, copied to
 * LastError, and the list being filled is cleared.
 */
using cymetix.talviza.Helpers;
using IO.Swagger.Model;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace cymetix.talviza.ViewModel.Project
{
    public class PostgreSqlNode : DbServerNode
    {
        #region Ctor and initialisation

        /// <summary>
        /// Sets server authentication and localhost as defaults. Port 5432 and SSL off come from
        /// the field initializers.
        /// </summary>
        public PostgreSqlNode(DataDirection direction) : base(direction)
        {
            initImage(SvgImageKind.PostgreSqlDataset);
            Height = 44;
            Authentication = AuthenticationKind.Server;
            ServerName = "localhost";
        }

        /// <summary>
        /// Receives double quotes and a dot, the quoting and separator PostgreSQL uses for names of
        /// the form schema.table.
        /// </summary>
        public override DataObjectInfoContainer DataObjectInfoContainer { get; } = new DataObjectInfoContainer("\"", "\"", ".");

        #endregion

        #region Properties

        protected override string leftQuote { get { return "\""; } }
        protected override string rightQuote { get { return "\""; } }

        /// <summary>
        /// Rebuilt on every read; set, it is parsed back into the server, port, database, login and
        /// SSL settings.
        /// </summary>
        public override string ConnString
        {
            // Null server or database names are left out rather than written as empty values,
            // while the port is always written.
            get
            {
                var npgsqlConnectionStringBuilder = new NpgsqlConnectionStringBuilder();
                if (ServerName != null)
                {
                    npgsqlConnectionStringBuilder.Host = ServerName;
                }
                npgsqlConnectionStringBuilder.Port = Port;
                if (DatabaseName != null)
                {
                    npgsqlConnectionStringBuilder.Database = DatabaseName;
                }
                // With Windows authentication, integrated security replaces user name and
                // password, and neither is written into the string.
                if (Authentication == AuthenticationKind.Windows)
                {
                    npgsqlConnectionStringBuilder.IntegratedSecurity = true;
                }
                else
                {
                    npgsqlConnectionStringBuilder.PersistSecurityInfo = true;
                    npgsqlConnectionStringBuilder.Username = UserName;
                    npgsqlConnectionStringBuilder.Password = Password;
                }
                // Only two modes are ever produced, Require or Disable, so a loaded Prefer or
                // Verify mode is not written back as such.
                if (Ssl)
                {
                    npgsqlConnectionStringBuilder.SslMode = SslMode.Require;
                }
                else
                {
                    npgsqlConnectionStringBuilder.SslMode = SslMode.Disable;
                }
                return npgsqlConnectionStringBuilder.ToString();
            }
            set
            {
                // A malformed string makes the builder constructor throw before any property
                // changes.
                var npgsqlConnectionStringBuilder = new NpgsqlConnectionStringBuilder(value);
                if (!string.IsNullOrEmpty(npgsqlConnectionStringBuilder.Host))
                {
                    AvailableServers.Clear();
                    AvailableServers.Add(npgsqlConnectionStringBuilder.Host);
                }
                ServerName = npgsqlConnectionStringBuilder.Host;
                // A string without a port gives the builder's default of 5432, so Port is always
                // overwritten on load.
                Port = npgsqlConnectionStringBuilder.Port;
                DatabaseName = npgsqlConnectionStringBuilder.Database;

                // Only the integrated-security case touches Authentication; otherwise just the
                // login values are copied.
                if (npgsqlConnectionStringBuilder.IntegratedSecurity)
                {
                    Authentication = AuthenticationKind.Windows;
                }
                else
                {
                    UserName = npgsqlConnectionStringBuilder.Username;
                    Password = npgsqlConnectionStringBuilder.Password;
                }
                // Any SSL mode other than Require, such as Prefer, loads as Ssl false.
                Ssl = npgsqlConnectionStringBuilder.SslMode == SslMode.Require;
            }
        }

        protected override DbKind DbKind { get { return DbKind.Postgresql; } }

        public override ObservableCollection<ImportColumnsSelector> ImportColumns { get { return base.ImportColumns; } }

        public override ObservableCollection<string> TableObjects
        {
            get
            {
                // Loads the list lazily on first read. An empty result, whether from a hidden
                // node, no server or a failure, makes every later read query again.
                if (DataObjectInfoContainer.FullNamesList.Count == 0)
                    RefreshTableObjects();
                return DataObjectInfoContainer.FullNamesList;
            }
        }

        public override string TableObjectName
        {
            get
            {
                return base.TableObjectName;
            }
            set
            {
                // The name part of the chosen table is the name the import is stored under.
                ImportTableName = value == null ? null : DataObjectInfoContainer.GetDataObjectInfo(value).Name;
                base.TableObjectName = value;
            }
        }

        private List<string> authenticationList = Enum.GetNames(typeof(AuthenticationKind)).ToList();

        public List<string> AuthenticationList
        {
            get { return authenticationList; }
            set
            {
                // Equals on lists is a reference comparison, so a new list with the same items
                // still replaces the old one and notifies.
                if (Equals(AuthenticationList, value))
                    return;

                authenticationList = value;
                OnPropertyChanged(nameof(AuthenticationList));
            }
        }

        /// <summary>
        /// 5432 is PostgreSQL's default port, and the setter below keeps the loaded value in sync
        /// with it.
        /// </summary>
        private int port = 5432;

        public int Port
        {
            get { return port; }
            set
            {
                if (port == value)
                    return;

                port = value;
                // Only Port is notified here. ConnString still reflects the new port on its next
                // read, because its getter rebuilds the string every time.
                OnPropertyChanged(nameof(Port));
            }
        }

        private bool ssl;

        public bool Ssl
        {
            get { return ssl; }
            set
            {
                if (ssl == value)
                    return;

                ssl = value;
                // ConnString is notified because its getter turns this flag into the SslMode it
                // writes.
                OnPropertyChanged(nameof(ConnString));
                OnPropertyChanged(nameof(Ssl));
            }
        }

        #endregion

        #region Handlers
        public override void RefreshDatabases(object parameter = null)
        {
            try
            {
                // Cleared first, so a hidden node or a failed query leaves the list empty.
                DatabaseList.Clear();
                if (getRefreshDatabasesVisibility() == System.Windows.Visibility.Visible)
                {
                    LastError = "";
                    using (var connection = new NpgsqlConnection(ConnString))
                    {
                        connection.Open();
                        // Template databases are filtered out, and the rest come back sorted by
                        // name.
                        using (var command = new NpgsqlCommand("SELECT datname FROM pg_database where datistemplate = false order by datname", connection))
                        {
                            var reader = command.ExecuteReader();
                            while (reader.Read())
                            {
                                if (reader.FieldCount <= 0)
                                    continue;
                                var obj = reader[0];
                                if (obj != null)
                                {
                                    DatabaseList.Add(obj.ToString());                                
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DatabaseList.Clear();
                ErrorsLog.AddError(ProjectName, ex);
                LastError = ex.Message;
            }
        }

        public override void RefreshInputColumns()
        {
            try
            {
                if (ImportColumnsVisibility == Visibility.Visible)
                {
                    // Re-queries only when the table or connection string changed. The LastUsed
                    // values are stored before connecting, so a failed attempt for the same pair
                    // is not repeated until one of them changes.
                    if (LastUsedTableObjectName != TableObjectName || LastUsedConnectionString != ConnString)
                    {
                        ImportColumns.Clear();
                        LastUsedTableObjectName = TableObjectName;
                        LastUsedConnectionString = ConnString;
                        var connectionString = ConnString;

                        LastError = "";
                        using (var connection = new NpgsqlConnection(connectionString))
                        {
                            var dataObjectInfo = DataObjectInfoContainer.GetDataObjectInfo(TableObjectName);
                            connection.Open();
                            // The database name is quoted with any embedded double quote doubled,
                            // e.g. my"db becomes "my""db".INFORMATION_SCHEMA.COLUMNS; schema and
                            // table go in as parameters.
                            var commandString = "SELECT COLUMN_NAME from \"" + (DatabaseName ?? string.Empty).Replace("\"", "\"\"") + "\".INFORMATION_SCHEMA.COLUMNS where TABLE_SCHEMA = @schema and TABLE_NAME = @tableName order by TABLE_NAME";                            
                            var command = new NpgsqlCommand(commandString, connection);
                            // Null schema or name parts are sent as empty strings, which match no
                            // row.
                            command.Parameters.AddWithValue("schema", (object)dataObjectInfo.Schema ?? string.Empty);
                            command.Parameters.AddWithValue("tableName", (object)dataObjectInfo.Name ?? string.Empty);
                            var reader = command.ExecuteReader();
                            while (reader.Read())
                            {
                                var importColumn = new ImportColumnsSelector
                                {
                                    Name = reader["COLUMN_NAME"].ToString(),
                                    Import = true,
                                    Rename = reader["COLUMN_NAME"].ToString()
                                };
                                ImportColumns.Add(importColumn);
                            }
                            // Set only after every column row was read without an exception.
                            AreFieldsDetermined = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ImportColumns.Clear();
                ErrorsLog.AddError(ProjectName, ex);
                LastError = ex.Message;
            }
        }

        public override void RefreshTableObjects()
        {
            try
            {
                if (DataObjectsVisibility == Visibility.Visible)
                {
                    LastError = "";
                    // Only a server name is required here; a missing database or login is left to
                    // fail on Open and is reported by the handler below.
                    if (!string.IsNullOrEmpty(ServerName))
                    {
                        using (var connection = new NpgsqlConnection(ConnString))
                        {
                            connection.Open();
                            // Lists tables and views from every schema except pg_catalog and
                            // information_schema, ordered by name and then type.
                            using (var command = new NpgsqlCommand("select TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE from information_schema.tables where table_schema not in ('pg_catalog', 'information_schema') order by TABLE_NAME, TABLE_TYPE", connection))
                            {
                                var reader = command.ExecuteReader();
                                // Cleared only after the query succeeds; a failure clears them
                                // in the handler below.
                                DataObjectInfoContainer.Clear();
                                while (reader.Read())
                                    DataObjectInfoContainer.Add(reader["TABLE_SCHEMA"].ToString(), reader["TABLE_NAME"].ToString(), reader["TABLE_TYPE"].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DataObjectInfoContainer.Clear();
                ErrorsLog.AddError(ProjectName, ex);
                LastError = ex.Message;
            }
        }

        public override void SpecificLoad(DatasourceSettings datasourceSettings)
        {
            // Parsing the connection string first sets host, port, database, login and SSL before
            // CommonLoad applies the shared settings.
            ConnString = datasourceSettings.ConnectionString;
            CommonLoad(datasourceSettings);
        }


        #endregion
    }
}
