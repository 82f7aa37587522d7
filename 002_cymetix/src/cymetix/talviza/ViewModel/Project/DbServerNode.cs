/*
 * Keeps the connection settings of a database server data source (server, database, authentication
 * kind, user name, password) and shows or hides the matching parts of the UI. Each setter returns
 * early on an unchanged value. Otherwise it stores the value, raises change notification and calls
 * CalculateVisibilities, so the visible sections follow from the current settings in one place.
 * Changing the server or the database also drops ImportColumns and ImportedTable, and a new
 * database starts RefreshTableObjects. Derived classes fill the server and database lists and
 * implement RefreshDatabases, which runs through RefreshDatabasesCommand.
 */
using cymetix.talviza.Helpers;
using cymetix.talviza.ServiceClient;
using IO.Swagger.Model;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using Telerik.Windows.Controls;

namespace cymetix.talviza.ViewModel.Project
{
    public abstract class DbServerNode : DatasourceNode
    {
        private ObservableCollection<String> availableServers = new ObservableCollection<string>();
        private string serverName;

        public enum AuthenticationKind
        {
            Windows,
            Server
        }

        private ObservableCollection<string> databaseList = new ObservableCollection<string>();
        string databaseName = "";
        string userName = "";
        string password = "";
        /// <summary>
        /// Starts as Windows, the enum's zero value, so a fresh node needs no user name before the
        /// database list can appear.
        /// </summary>
        AuthenticationKind authentication;
        /// <summary>
        /// All three start Hidden and stay so until CalculateVisibilities runs with a non-empty
        /// server name.
        /// </summary>
        Visibility authenticationVisibility = Visibility.Hidden, userVisibility = Visibility.Hidden, databasesVisibility = Visibility.Hidden;
        private DelegateCommand refreshDatabasesCommand;

        public DbServerNode(DataDirection direction)
            : base(direction)
        {
            // The can-execute check always returns true, so the command is enabled whatever the
            // settings are.
            RefreshDatabasesCommand = new DelegateCommand(RefreshDatabases, CanRefreshDatabases);
        }

        public virtual ObservableCollection<String> AvailableServers
        {
            get
            {
                return availableServers;
            }
        }

        public virtual ObservableCollection<string> DatabaseList
        {
            get
            {
                return databaseList;
            }
        }

        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                // The comparison is ordinal, so a change only in letter case still counts as new
                // and resets the import state.
                if (string.Equals(serverName, value, StringComparison.Ordinal)) return;
                
                // The searching placeholder shown while servers are looked up is never kept as a
                // name. It is stored as empty, which hides the dependent sections, and the import
                // columns are left as they are.
                if (value != "Please wait, searching for servers...")
                {
                    serverName = value;
                    OnPropertyChanged("ServerName");

                    // A different server makes the columns and table read earlier meaningless, so
                    // both are dropped.
                    ImportColumns.Clear();
                    ImportedTable = null;
                }
                else
                {
                    serverName = "";
                    OnPropertyChanged("ServerName");
                }
                CalculateVisibilities();
            }
        }


        public abstract DataObjectInfoContainer DataObjectInfoContainer { get; }

        public string DatabaseName
        {
            get
            {
                return databaseName;
            }
            set
            {
                if (string.Equals(databaseName, value, StringComparison.Ordinal)) return;

                databaseName = value;

                OnPropertyChanged("DatabaseName");
                ImportColumns.Clear();
                ImportedTable = null;

                
                // Visibilities are recomputed before RefreshTableObjects starts, so
                // DataObjectsVisibility already reflects the new database name.
                CalculateVisibilities();
                RefreshTableObjects();
            }
        }
        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                if (string.Equals(userName, value, StringComparison.Ordinal)) return;
                
                userName = value;
                OnPropertyChanged("UserName");
                CalculateVisibilities();
            }
        }
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
               
                if (string.Equals(password, value, StringComparison.Ordinal)) return;
        
                password = value;
                OnPropertyChanged("Password");
                CalculateVisibilities();
            }
        }
        public AuthenticationKind Authentication
        {
            get
            {
                return authentication;
            }
            set
            {
               
                if (authentication == value) return;
                authentication = value;

                OnPropertyChanged("Authentication");
                UserVisibility = AuthenticationVisibility == Visibility.Visible && Authentication == AuthenticationKind.Server ? Visibility.Visible : Visibility.Hidden;

                CalculateVisibilities();
            }
        }
        public Visibility AuthenticationVisibility
        {
            get
            {
                return authenticationVisibility;
            }
            set
            {
              
                if (authenticationVisibility == value) return;
               
                authenticationVisibility = value;
                OnPropertyChanged("AuthenticationVisibility");
            }
        }
        public Visibility UserVisibility
        {
            get
            {
                return userVisibility;
            }
            set
            {
                
                if (userVisibility == value) return;
                userVisibility = value;
                OnPropertyChanged("UserVisibility");
            }
        }
        public Visibility DatabasesVisibility
        {
            get
            {
                return databasesVisibility;
            }
            set
            {
              
                if (databasesVisibility == value) return;
                databasesVisibility = value;
                OnPropertyChanged("DatabasesVisibility");
            }
        }

        /// <summary>
        /// Derives each section's visibility from the settings in a fixed order, and each step
        /// reads visibilities set by the steps before it. Example: server "db1", Server
        /// authentication and an empty user name give AuthenticationVisibility and UserVisibility
        /// Visible and DatabasesVisibility Hidden. That makes DataObjectsVisibility Hidden, which
        /// in turn hides Cancel and collapses Progress.
        /// </summary>
        public virtual void CalculateVisibilities()
        {

            // Without a server, nothing past the server selection is shown, including the cancel
            // and progress controls.
            if (string.IsNullOrEmpty(ServerName))
            {
                AuthenticationVisibility = Visibility.Hidden;
                UserVisibility = Visibility.Hidden;
                DatabasesVisibility = Visibility.Hidden;
                CancelVisibility = Visibility.Hidden;
                ProgressVisibility = Visibility.Collapsed;
            }
            else
            {
                AuthenticationVisibility = Visibility.Visible;

                // Server authentication needs a user name before the database list appears, while
                // Windows authentication shows it at once.
                if (Authentication == AuthenticationKind.Server)
                {
                    UserVisibility = Visibility.Visible;
                    if (!string.IsNullOrEmpty(UserName))
                    {
                        DatabasesVisibility = Visibility.Visible;
                    }
                    else DatabasesVisibility = Visibility.Hidden;
                }
                else
                {
                    UserVisibility = Visibility.Hidden;
                    DatabasesVisibility = Visibility.Visible;
                }

                UserVisibility = Authentication == AuthenticationKind.Server ? Visibility.Visible : Visibility.Hidden;


            }

            if (DatabasesVisibility == Visibility.Visible)
            {
                DataObjectsVisibility = string.IsNullOrEmpty(databaseName) ? Visibility.Hidden : Visibility.Visible;
            }
            else DataObjectsVisibility = Visibility.Hidden;

            // For export, the target table name is asked for once a database is chosen, and the
            // data object list is hidden whatever the steps above decided.
            if (Direction == DataDirection.Export)
            {
                ExportTableNameVisibility = string.IsNullOrEmpty(databaseName) ? Visibility.Hidden : Visibility.Visible;
                DataObjectsVisibility = Visibility.Hidden;
            }
            else
            {
                // For import, the button depends only on AreFieldsDetermined.
                ImportExportButtonVisibility = AreFieldsDetermined ? Visibility.Visible : Visibility.Hidden;
                ExportTableNameVisibility = Visibility.Hidden;
            }

            if (DataObjectsVisibility == Visibility.Hidden)
            {
                CancelVisibility = Visibility.Hidden;
                ProgressVisibility = Visibility.Collapsed;
            }



            // The row holding the import cancel and progress controls sizes to its content while
            // the button is hidden and takes a zero-weighted star share otherwise.
            if (ImportExportButtonVisibility == Visibility.Hidden)
            {
                ImportCancelProgressControlHeight = new GridLength(1, GridUnitType.Auto);
            }
            else
            {
                ImportCancelProgressControlHeight = new GridLength(0, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Unlike CalculateVisibilities, which needs only a user name, this also requires a
        /// password for Server authentication. Windows authentication needs just a server name.
        /// Example: server "db1", Server authentication, user "u1" and an empty password give
        /// Hidden.
        /// </summary>
        protected Visibility getRefreshDatabasesVisibility()
        {
            Visibility result = Visibility.Hidden;

            if (!string.IsNullOrEmpty(ServerName))
            {
                if (Authentication == AuthenticationKind.Server &&
                    !string.IsNullOrEmpty(UserName) &&
                    !string.IsNullOrEmpty(Password))
                {
                    result = Visibility.Visible;
                }
                else if (Authentication == AuthenticationKind.Windows)
                {
                    result = Visibility.Visible;
                }
            }
            return result;
        }

        /// <summary>
        /// Implemented per server kind and invoked through RefreshDatabasesCommand with the command
        /// parameter.
        /// </summary>
        public abstract void RefreshDatabases(object parameter);

        public DelegateCommand RefreshDatabasesCommand
        {
            get
            {
                return refreshDatabasesCommand;
            }
            set
            {
                if (object.Equals(refreshDatabasesCommand, value)) return;
                refreshDatabasesCommand = value;
                OnPropertyChanged("RefreshDatabasesCommand");
            }
        }

        private bool CanRefreshDatabases(object parameter)
        {
            return true;
        }
    }


}
