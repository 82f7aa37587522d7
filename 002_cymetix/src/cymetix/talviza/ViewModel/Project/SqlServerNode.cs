namespace cymetix.talviza.ViewModel.Project
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Data.Common;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Windows;
	using System.Windows.Threading;
	using cymetix.talviza.Helpers;
	using IO.Swagger.Model;
	using Telerik.Windows.Controls;

	/// <summary>
	/// The node used to read data from SQL Server type databases (supports MSSQL only).
	/// </summary>
	public class SqlServerNode : DbServerNode
	{
		/// <summary>
		/// Gets the path in the tables and schemas.
		/// </summary>
		public override DataObjectInfoContainer DataObjectInfoContainer { get; } = new DataObjectInfoContainer("[", "]", ".");

		/// <summary>
		/// The logic timer used to poll for SQL Servers if the search has been started from GUI.
		/// </summary>
		private DispatcherTimer sqlInstancesTimer;

		/// <summary>
		/// Backing field for the authentication list.
		/// </summary>
		private List<string> authenticationList = Enum.GetNames(typeof(AuthenticationKind)).ToList();

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlServerNode"/> class.
		/// </summary>
		/// <param name="direction">
		/// In if readub data, Export if writing data.
		/// </param>
		public SqlServerNode(DataDirection direction)
			: base(direction)
		{
			// The command is created before SetServerInstances runs, because the timer tick calls
			// InvalidateCanExecute on it.
			this.SetServerInstancesCommand = new DelegateCommand(this.SetServerInstances, this.CanSetServerInstances);

			this.Height = 44;

			this.sqlInstancesTimer = new DispatcherTimer();
			// Polls every 100 ms until the helper reports it is initialized.
			this.sqlInstancesTimer.Interval = TimeSpan.FromMilliseconds(100);
			this.sqlInstancesTimer.Tick += this.sqlInstancesTimer_Tick;

			// Starts a non-refreshing search at construction, which also starts the polling timer.
			this.SetServerInstances(false);
			this.initImage(SvgImageKind.SqlServerDataset);
		}

		/// <summary>
		/// Gets the begin delimiter of a table object.
		/// </summary>
		protected override string leftQuote
		{
			get
			{
				return "[";
			}
		}

		/// <summary>
		/// Gets the end delimiter of a table object.
		/// </summary>
		protected override string rightQuote
		{
			get
			{
				return "]";
			}
		}

		/// <summary>
		/// Gets the enum element of the DbKind for IO library which this node represents.
		/// </summary>
		protected override DbKind DbKind
		{
			get
			{
				return DbKind.Mssql;
			}
		}

		/// <summary>
		/// Gets the list of available database instances of current project.
		/// </summary>
		public override ObservableCollection<string> AvailableServers
		{
			get
			{
				return base.AvailableServers;
			}
		}

		/// <summary>
		/// Gets the connection string that would be used if either import or export is done; set, it
		/// is parsed back into the server, database and login settings.
		/// </summary>
		public override string ConnString
		{
			get
			{
				SqlConnectionStringBuilder newValue = new SqlConnectionStringBuilder();

				// Unset server or database names are left out of the string rather than written as
				// empty values.
				if (this.ServerName != null)
				{
					newValue.DataSource = this.ServerName;
				}

				if (this.DatabaseName != null)
				{
					newValue.InitialCatalog = this.DatabaseName;
				}

				if (this.Authentication == AuthenticationKind.Windows)
				{
					newValue.IntegratedSecurity = true;
				}
				else
				{
					// Credentials are kept in the built string so that it can be saved and later
					// parsed back by SpecificLoad.
					newValue.PersistSecurityInfo = true;
					newValue.UserID = this.UserName;
					newValue.Password = this.Password;
				}

				// The connection gives up after 15 seconds, so an unreachable server does not
				// hang the caller.
				newValue.ConnectTimeout = 15;

				return newValue.ToString();
			}

			set
			{
				// The saved settings are restored by parsing the connection string instead of reading
				// separate fields.
				SqlConnectionStringBuilder newValues = new SqlConnectionStringBuilder(value);

				// The saved server is kept as the only entry, so the selection stays valid before any
				// network search runs.
				if (!string.IsNullOrEmpty(newValues.DataSource))
				{
					this.AvailableServers.Clear();
					this.AvailableServers.Add(newValues.DataSource);
				}

				this.ServerName = newValues.DataSource;
				this.DatabaseName = newValues.InitialCatalog;
				if (!string.IsNullOrEmpty(this.DatabaseName))
				{
					this.DatabaseList.Clear();
					this.DatabaseList.Add(this.DatabaseName);
				}

				// Integrated security means a Windows login; otherwise a SQL login with its user name
				// and password.
				if (newValues.IntegratedSecurity)
				{
					this.Authentication = AuthenticationKind.Windows;
				}
				else
				{
					this.Authentication = AuthenticationKind.Server;
					this.UserName = newValues.UserID;
					this.Password = newValues.Password;
				}
			}
		}

		/// <summary>
		/// Gets the list of available tables of the specified database.
		/// </summary>
		public override ObservableCollection<string> DatabaseList
		{
			get
			{
				return base.DatabaseList;
			}
		}

		/// <summary>
		/// Gets the full list of available authentications
		/// </summary>
		public List<string> AuthenticationList
		{
			get
			{
				return this.authenticationList;
			}

			set
			{
				if (Equals(this.AuthenticationList, value))
				{
					return;
				}

				this.authenticationList = value;
				this.OnPropertyChanged("AuthenticationList");
			}
		}

		/// <summary>
		/// Gets the available columns for the specified table
		/// </summary>
		public override ObservableCollection<ImportColumnsSelector> ImportColumns
		{
			get
			{
				return base.ImportColumns;
			}
		}

		/// <summary>
		/// Gets the available tables and views for the specified database
		/// </summary>
		public override ObservableCollection<string> TableObjects
		{
			get
			{
				// An empty list triggers a database query the first time the property is read, so
				// a getter call can open a connection.
				if ((this.DataObjectInfoContainer.FullNamesList.Count == 0))
				{
					this.RefreshTableObjects();
				}

				return this.DataObjectInfoContainer.FullNamesList;
			}
		}

		/// <summary>
		/// Gets or sets the selected table for import; set, the name part of it becomes the import
		/// table name.
		/// </summary>
		public override string TableObjectName
		{
			get
			{
				return base.TableObjectName;
			}

			set
			{
				this.ImportTableName = value == null ? null : this.DataObjectInfoContainer.GetDataObjectInfo(value).Name;
				base.TableObjectName = value;
			}
		}

		private void setInitialVisibilitiesPlusErrorMessage()
		{
			this.CalculateVisibilities();
		}

		/// <summary>
		/// Overrides base common load by reading also datasource specific settings. Called by InputNode or OuptputNode.
		/// </summary>
		/// <param name="datasourceSettings">Structure holding all datasource settings.</param>
		public override void SpecificLoad(DatasourceSettings datasourceSettings)
		{
			this.ConnString = datasourceSettings.ConnectionString;
			// Common settings load last, after the server and database values they may rely on are
			// in place.
			this.CommonLoad(datasourceSettings);
		}

		/// <summary>
		/// Overrides base refresh databases method by running a specific query.
		/// </summary>
		/// <param name="parameter">
		/// Null - not used.
		/// </param>
		public override void RefreshDatabases(object parameter = null)
		{
			try
			{
				// The list is emptied even when querying is not visible, so a stale list never
				// survives a refresh.
				this.DatabaseList.Clear();
				if (this.getRefreshDatabasesVisibility() == Visibility.Visible)
				{
					this.LastError = string.Empty;

					using (SqlConnection connection = new SqlConnection(this.ConnString))
					{
						connection.Open();
						using (SqlCommand command = new SqlCommand("select name from sys.databases order by name", connection))
						using (DbDataReader reader = command.ExecuteReader())
						{
							while (reader.Read())
							{
								if (reader.FieldCount > 0)
								{
									object value = reader[0];

									if (value != null)
									{
										this.DatabaseList.Add(value.ToString());
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.DatabaseList.Clear();
				ErrorsLog.AddError(this.ProjectName, ex);
				this.LastError = ex.Message;
				this.setInitialVisibilitiesPlusErrorMessage();
			}
		}

		/// <summary>
		/// Overrides base method by refreshing also data objects (views and tables) schema list.
		/// </summary>
		public override void RefreshTableObjects()
		{
			try
			{
				// While the project loads, no query is made; the container holds only the selected
				// name, with an empty schema.
				if ((this.Owner.State == ProjectViewModel.StatesKind.Loading) && !string.IsNullOrEmpty(this.TableObjectName))
				{
					this.DataObjectInfoContainer.Clear();
					this.DataObjectInfoContainer.Add(string.Empty, this.TableObjectName, "table");
				}
				else
				{
					if (this.DataObjectsVisibility == Visibility.Visible)
					{
						this.LastError = string.Empty;

						if (!string.IsNullOrEmpty(this.ServerName))
						{
							using (SqlConnection connection = new SqlConnection(this.ConnString))
							{
								connection.Open();
								// The database name is built into the text with any closing
								// bracket doubled, because an object name cannot be passed as a
								// parameter.
								using (SqlCommand command = new SqlCommand("select TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE from [" + this.DatabaseName?.Replace("]", "]]") + "].INFORMATION_SCHEMA.TABLES order by TABLE_NAME, TABLE_TYPE", connection))
								using (DbDataReader reader = command.ExecuteReader())
								{
									// The old entries are cleared only after the query succeeded;
									// a failure clears them in the handler below.
									this.DataObjectInfoContainer.Clear();

									while (reader.Read())
									{
										this.DataObjectInfoContainer.Add(reader["TABLE_SCHEMA"].ToString(), reader["TABLE_NAME"].ToString(), reader["TABLE_TYPE"].ToString());
									}
								}
							}
						}
					}
				}


			}
			catch (Exception ex)
			{
				// A failure here clears the table list, not the database list.
				this.DataObjectInfoContainer.Clear();
				ErrorsLog.AddError(this.ProjectName, ex);
				this.LastError = ex.Message;
				this.setInitialVisibilitiesPlusErrorMessage();
			}
		}

		/// <summary>
		/// Overrides base method by refreshing also columns of an object (view or table).
		/// </summary>
		public override void RefreshInputColumns()
		{
			try
			{
				if (this.ImportColumnsVisibility == Visibility.Visible)
				{
					// Columns are reloaded only when the table or connection string changed since
					// the last load, which avoids repeated queries.
					if ((this.LastUsedTableObjectName != this.TableObjectName) || (this.LastUsedConnectionString != this.ConnString))
					{
						this.ImportColumns.Clear();
						this.LastUsedTableObjectName = this.TableObjectName;
						this.LastUsedConnectionString = this.ConnString;
						string connString = this.ConnString;

						this.LastError = string.Empty;
						using (SqlConnection connection = new SqlConnection(connString))
						{
							// Schema and name are split by the container so that they can be
							// passed as query parameters.
							DataObjectInfo dataObjectInfo = this.DataObjectInfoContainer.GetDataObjectInfo(this.TableObjectName);
							connection.Open();
							SqlCommand command = new SqlCommand("SELECT COLUMN_NAME from [" + this.DatabaseName?.Replace("]", "]]") + "].INFORMATION_SCHEMA.COLUMNS where TABLE_SCHEMA = @schema and TABLE_NAME = @name order by TABLE_NAME", connection);
							command.Parameters.AddWithValue("@schema", dataObjectInfo.Schema ?? string.Empty);
							command.Parameters.AddWithValue("@name", dataObjectInfo.Name ?? string.Empty);

							using (DbDataReader reader = command.ExecuteReader())
							{
								while (reader.Read())
								{
									// New columns default to imported and keep their own name as
									// the rename value.
									ImportColumnsSelector c = new ImportColumnsSelector { Name = reader["COLUMN_NAME"].ToString(), Import = true, Rename = reader["COLUMN_NAME"].ToString() };
									this.ImportColumns.Add(c);
								}

								// This flag is set only after every row has been read without
								// error.
								this.AreFieldsDetermined = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.ImportColumns.Clear();
				ErrorsLog.AddError(this.ProjectName, ex);
				this.LastError = ex.Message;
				this.setInitialVisibilitiesPlusErrorMessage();
			}
		}

		/// <summary>
		/// Logic timer event handler. Polls for servers if search was started.
		/// </summary>
		/// <param name="sender">
		/// Unused.
		/// </param>
		/// <param name="e">
		/// Unused.
		/// </param>
		private void sqlInstancesTimer_Tick(object sender, EventArgs e)
		{
			// The timer stops once the helper is initialized, but this tick still runs one final
			// pass below.
			if (SqlServerHelper.Initialized)
			{
				this.sqlInstancesTimer.Stop();
			}

			bool searchForServers = true;
			// When the list holds one real server name, for example one restored by SpecificLoad,
			// the search results are not pulled into it.
			if ((this.AvailableServers.Count == 1) && (this.AvailableServers[0] != @"Please wait, searching for servers..."))
			{
				searchForServers = false;
			}

			if (searchForServers)
			{
				SqlServerHelper.FindInstances(this.AvailableServers, false);
			}

			this.SetServerInstancesCommand.InvalidateCanExecute();
		}

		/// <summary>
		/// Backing field for SetServerInstancesCommand property.
		/// </summary>
		private DelegateCommand setServerInstancesCommand;

		/// <summary>
		/// Gets the function to be executed when user wishes to search SQL Server instances on the network from GUI.
		/// </summary>
		public DelegateCommand SetServerInstancesCommand
		{
			get
			{
				return this.setServerInstancesCommand;
			}

			set
			{
				if (Equals(this.setServerInstancesCommand, value))
				{
					return;
				}

				this.setServerInstancesCommand = value;
				this.OnPropertyChanged("SetServerInstancesCommand");
			}
		}

		/// <summary>
		/// Manages the search for SQL Server instances. Executed when GUI refresh button is clicked for ComboBox.
		/// </summary>
		/// <param name="parameter">
		/// True if the search should be refreshed.
		/// </param>
		private void SetServerInstances(object parameter)
		{
			// The parameter must be a bool; any other value, including null, throws on this cast.
			bool refresh = (bool)parameter;

			SqlServerHelper.FindInstances(this.AvailableServers, refresh);
			this.sqlInstancesTimer.Start();
		}

		/// <summary>
		/// Checks if SQL Server instances search is initialized and ready for manual search to be started, from GUI.
		/// </summary>
		/// <param name="parameter">
		/// Unused.
		/// </param>
		/// <returns>
		/// True if the search can be initialized, false if not.
		/// </returns>
		private bool CanSetServerInstances(object parameter)
		{
			return SqlServerHelper.Initialized;
		}
	}
}
