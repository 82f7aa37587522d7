/*
 * Models an Oracle data source: it turns server, port, database identification, user and password
 * into an Oracle connection string, and parses a saved string back into those properties.
 * ConnString is rebuilt on each read, so every refresh method opens its connection with the
 * current property values. RefreshDatabases lists pluggable databases from v$pdbs.
 * RefreshTableObjects fills DataObjectInfoContainer with the current schema's tables.
 * RefreshInputColumns reads the chosen table's columns from all_tab_columns. Failures are logged
 * under the project name and shown through LastError. A value converter maps identification kind
 * names to and from the enum for bindings.
 */
using cymetix.talviza.Helpers;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;

namespace cymetix.talviza.ViewModel.Project
{
    public class OracleNode : DbServerNode
    {
        // https://docs.oracle.com/en/database/oracle/oracle-database/19/ntcli/TNS_TCP-connect-descriptor.html#GUID-B71A6E81-06F2-4EC8-8078-4E03D7292BC3
        public enum DbIdentificationKind { ServiceName, Sid }
        /// <summary>
        /// Holds the enum names in declaration order, ServiceName then Sid, so a list bound to it
        /// offers both kinds as strings; DbIdentificationKindConverter turns a chosen name back
        /// into the enum.
        /// </summary>
        public List<string> DbIdentificationList { get; } = Enum.GetNames(typeof(DbIdentificationKind)).ToList();

        /// <summary>
        /// Starts at ServiceName as the enum's first value, and the constructor sets ServiceName as
        /// well.
        /// </summary>
        private DbIdentificationKind dbIdentification;

        #region Ctor and initialisation

        /// <summary>
        /// Sets the defaults a new node shows: server authentication, identification by service
        /// name and localhost as server. The port default of 1521 comes from the field initializer.
        /// </summary>
        public OracleNode(DataDirection direction) : base(direction)
        {
            initImage(SvgImageKind.OracleSqlDataset);
            Height = 44;
            Authentication = AuthenticationKind.Server;
            DbIdentification = DbIdentificationKind.ServiceName;
            ServerName = "localhost";
        }

        /// <summary>
        /// Receives double quotes as both quote characters and a dot as separator, the same quotes
        /// that leftQuote and rightQuote return for schema-qualified Oracle names.
        /// </summary>
        public override DataObjectInfoContainer DataObjectInfoContainer { get; } = new DataObjectInfoContainer("\"", "\"", ".");

        #endregion

        #region Properties

        /// <summary>
        /// For Oracle used to identificate connection to datsource server
        /// </summary>
        public DbIdentificationKind DbIdentification
        {
            get { return dbIdentification; }
            set
            {
                // Returning early on an unchanged value keeps the two change notifications from
                // firing needlessly.
                if (dbIdentification == value)
                    return;

                dbIdentification = value;
                // ConnString is notified as well, because its getter writes SID or SERVICE_NAME
                // into the descriptor depending on this value.
                OnPropertyChanged(nameof(ConnString));
                OnPropertyChanged(nameof(DbIdentification));
            }
        }        

        protected override string leftQuote { get { return "\""; } }
        protected override string rightQuote { get { return "\""; } }

        /// <summary>
        /// Rebuilt on every read. When ServerName is null no DataSource is set, so the result
        /// carries only user and password. Set, the descriptor and login are parsed back into
        /// their properties.
        /// </summary>
        public override string ConnString
        {
            // Only ServerName decides whether a descriptor is written; port and database name are
            // inserted as they stand, even when null or empty.
            get
            {
                var oracleConnectionStringBuilder = new OracleConnectionStringBuilder();
                if (ServerName != null)
                {
                    // https://docs.microsoft.com/sv-se/sql/connect/ado-net/connection-string-syntax?view=sql-server-ver15
                    // https://stackoverflow.com/a/35482213
                    // https://docs.oracle.com/en/database/oracle/oracle-database/19/ntcli/TNS_TCP-connect-descriptor.html#GUID-B71A6E81-06F2-4EC8-8078-4E03D7292BC3
                    var port = Port.ToString();
                    var dbIdentificationString = "";
                    switch (DbIdentification)
                    {      
                        case DbIdentificationKind.ServiceName:
                            dbIdentificationString = "SERVICE_NAME";
                            break;
                        case DbIdentificationKind.Sid:
                            dbIdentificationString = "SID";
                            break;
                    }
                    // Example: ServerName "db1", Port 1521, ServiceName and DatabaseName
                    // "ORCLPDB1" give "(DESCRIPTION = (ADDRESS = (PROTOCOL = TCP)(HOST = db1)(PORT
                    // = 1521))(CONNECT_DATA = (SERVICE_NAME = ORCLPDB1)))".
                    var dataSource = $"(DESCRIPTION = (ADDRESS = (PROTOCOL = TCP)(HOST = {ServerName})(PORT = {port}))(CONNECT_DATA = ({dbIdentificationString} = {DatabaseName})))";
                    oracleConnectionStringBuilder.DataSource = dataSource;
                }
                // With PersistSecurityInfo set, the password stays in the string this getter
                // returns, so the setter can read it back when the settings are loaded.
                oracleConnectionStringBuilder.PersistSecurityInfo = true;
                oracleConnectionStringBuilder.UserID = UserName;
                oracleConnectionStringBuilder.Password = Password;
                return oracleConnectionStringBuilder.ToString();
            }
            set
            {
                // Parsing happens in the builder's constructor, so a malformed string throws here
                // before any property is changed.
                var oracleConnectionStringBuilder = new OracleConnectionStringBuilder(value);
                // Substituting "" for a missing DataSource keeps null out of Regex.Match; every
                // key then reads as absent.
                var dataSource = oracleConnectionStringBuilder.DataSource ?? "";
                var host = extractValue(dataSource, "HOST");
                // The saved server is kept as the only entry, so the selection stays valid before
                // any search runs.
                if (!string.IsNullOrEmpty(host))
                {
                    AvailableServers.Clear();
                    AvailableServers.Add(host);
                }
                // A string without HOST sets ServerName to null, and the getter then writes no
                // DataSource at all.
                ServerName = host;
                // A missing or non-numeric PORT makes TryParse fail, so Port keeps its current
                // value, which is 1521 on a new node.
                if (int.TryParse(extractValue(dataSource, "PORT"), out var savedPort))
                {
                    Port = savedPort;
                }
                // The descriptor names the database by SID or else by SERVICE_NAME.
                var sid = extractValue(dataSource, "SID");
                // Example: "(CONNECT_DATA = (SID = ORCL))" yields Sid and DatabaseName "ORCL". A
                // descriptor carrying only SERVICE_NAME yields ServiceName and the service name.
                // With neither key, DatabaseName becomes null.
                DbIdentification = sid != null ? DbIdentificationKind.Sid : DbIdentificationKind.ServiceName;
                DatabaseName = sid ?? extractValue(dataSource, "SERVICE_NAME");
                UserName = oracleConnectionStringBuilder.UserID;
                Password = oracleConnectionStringBuilder.Password;
            }
        }

        /// <summary>
        /// Tells the service which database kind these settings describe.
        /// </summary>
        protected override IO.Swagger.Model.DbKind DbKind { get { return IO.Swagger.Model.DbKind.Oracle; } }

        public override ObservableCollection<ImportColumnsSelector> ImportColumns { get { return base.ImportColumns; } }

        public override ObservableCollection<string> TableObjects
        {
            get
            {
                // Loads the list lazily on first read. If a refresh leaves it empty, because the
                // node is hidden, lacks credentials or failed, every later read tries again.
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
                // A null name clears ImportTableName as well, before the base property takes the
                // new value.
                base.TableObjectName = value;
            }
        }

        private List<string> authenticationList = Enum.GetNames(typeof(AuthenticationKind)).ToList();

        public List<string> AuthenticationList
        {
            get { return authenticationList; }
            set
            {
                // Equals on two lists compares references, so a new list with the same names still
                // replaces the old one and raises the notification.
                if (Equals(AuthenticationList, value))
                    return;

                authenticationList = value;
                OnPropertyChanged(nameof(AuthenticationList));
            }
        }

        /// <summary>
        /// 1521 is the default Oracle listener port. It is used until the user or a loaded
        /// connection string supplies another.
        /// </summary>
        private int port = 1521;

        public int Port
        {
            get { return port; }
            set
            {
                if (port == value)
                    return;

                port = value;
                // ConnString is notified because the port is part of the descriptor its getter
                // builds.
                OnPropertyChanged(nameof(ConnString));
                OnPropertyChanged(nameof(Port));
            }
        }
        #endregion
        #region Handlers

        /// <summary>
        /// Returns the value after "key =" up to the next space or closing parenthesis of the
        /// descriptor, or null when the key is absent.
        /// </summary>
        private static string extractValue(string input, string key)
        {
            // The key goes into the pattern unescaped, and callers pass only letters and
            // underscores. Only the first match is used, and case must match. Example: "(PORT =
            // 1521)" with key "PORT" captures "1521"; "(HOST = db1)" with key "HOST" captures
            // "db1".
            var pattern = key + @"\s*=\s*([^\s)]+)";
            var match = Regex.Match(input, pattern);
            if (match.Success)
            {
                return match.Groups[1].Value;
            }
            return null;
        }

        public override void RefreshDatabases(object parameter = null)
        {
            try
            {
                // The list is cleared first, so it is left empty when the node is hidden or the
                // query fails.
                DatabaseList.Clear();
                if (getRefreshDatabasesVisibility() == System.Windows.Visibility.Visible)
                {
                    LastError = "";
                    using (var connection = new OracleConnection(ConnString))
                    {
                        connection.Open();
                        // Each v$pdbs row holds one pluggable database name, and this name becomes
                        // a DatabaseList entry.
                        using (var command = new OracleCommand(@"SELECT name FROM v$pdbs", connection))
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
                // Clearing again drops any names added before the failure, so a partial list never
                // stays.
                DatabaseList.Clear();
                ErrorsLog.AddError(ProjectName, ex);
                LastError = ex.Message;
            }
        }

        public override void RefreshInputColumns()
        {
            try
            {
                SaveSettings();
                if (ImportColumnsVisibility == Visibility.Visible)
                {
                    // The query runs only when the table or connection string changed since the
                    // last attempt. The LastUsed values are stored before connecting, so a failed
                    // attempt is not repeated for the same pair until one of them changes.
                    if (LastUsedTableObjectName != TableObjectName || LastUsedConnectionString != ConnString)
                    {
                        ImportColumns.Clear();
                        LastUsedTableObjectName = TableObjectName;
                        LastUsedConnectionString = ConnString;
                        var connectionString = ConnString;

                        LastError = "";
                        using (var connection = new OracleConnection(connectionString))
                        {
                            // The schema and name of the chosen table feed the owner and table
                            // bind variables of the query below.
                            var dataObjectInfo = DataObjectInfoContainer.GetDataObjectInfo(TableObjectName);
                            connection.Open();
                            // Bind variables carry the schema and table, so names are never
                            // spliced into the SQL. A null part becomes an empty string, which
                            // Oracle treats as NULL, so it matches no rows.
                            var commandString = "SELECT COLUMN_NAME from all_tab_columns where OWNER = :owner and TABLE_NAME = :tableName order by TABLE_NAME";                            
                            var command = new OracleCommand(commandString, connection);
                            command.Parameters.Add(new OracleParameter("owner", (object)dataObjectInfo.Schema ?? string.Empty));
                            command.Parameters.Add(new OracleParameter("tableName", (object)dataObjectInfo.Name ?? string.Empty));
                            var reader = command.ExecuteReader();
                            while (reader.Read())
                            {
                                // Every column starts selected for import, and its rename defaults
                                // to its own name.
                                var importColumn = new ImportColumnsSelector
                                {
                                    Name = reader["COLUMN_NAME"].ToString(),
                                    Import = true,
                                    Rename = reader["COLUMN_NAME"].ToString()
                                };
                                ImportColumns.Add(importColumn);
                            }
                            // Set only after all rows were read without an exception.
                            AreFieldsDetermined = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed column load clears the columns, not the database list.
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
                    // Without a server name or a password no connection is tried, and the
                    // container keeps whatever it held.
                    if (!string.IsNullOrEmpty(ServerName) && !string.IsNullOrEmpty(Password))
                    {
                        using (var connection = new OracleConnection(ConnString))
                        {
                            connection.Open();
                            // Reads the current user's tables, with the schema taken from the
                            // session's current_schema and every row typed TABLE. Names containing
                            // "$" and the listed system-style prefixes and names are left out.
                            using (var command = new OracleCommand(@"SELECT sys_context( 'userenv', 'current_schema' ) AS TABLE_SCHEMA, table_name, 'TABLE' AS TABLE_TYPE FROM user_tables WHERE table_name NOT LIKE '%$%' AND table_name NOT LIKE 'LOGMNR%' AND table_name NOT LIKE 'REDO_%' AND table_name NOT LIKE 'SCHEDULER_%' AND table_name NOT LIKE 'REPL_%' AND table_name NOT IN ('SQLPLUS_PRODUCT_PROFILE', 'HELP') ORDER BY table_name", connection))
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
                // A failure leaves the container empty, so the next TableObjects read triggers
                // another refresh.
                DataObjectInfoContainer.Clear();
                ErrorsLog.AddError(ProjectName, ex);
                LastError = ex.Message;
            }
        }

        #endregion

        public override void SpecificLoad(IO.Swagger.Model.DatasourceSettings datasourceSettings)
        {
            // The connection string is parsed first, so server, port, database and login are set
            // before CommonLoad applies the shared settings.
            ConnString = datasourceSettings.ConnectionString;
            CommonLoad(datasourceSettings);
        }
    }

    public class DbIdentificationKindConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the enum's name, e.g. "Sid", the same text DbIdentificationList holds.
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Matches the incoming text against each enum value's name. Any text that matches no
            // name falls back to ServiceName.
            foreach (var e in Enum.GetValues(typeof(OracleNode.DbIdentificationKind)))
            {
                if (e.ToString() == value.ToString())
                    return e;
            }
            return OracleNode.DbIdentificationKind.ServiceName;
        }
    }
}
