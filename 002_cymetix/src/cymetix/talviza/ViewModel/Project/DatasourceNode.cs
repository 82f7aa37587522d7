/*
 * Moves table data between an external database and the project, in the one direction fixed when
 * the node is built. For an import node, choosing a table object starts a remote job that lists
 * its fields. OnJsonReceived turns that list into ImportColumns, and every change to ImportColumns
 * rebuilds OutputColumns. The import command then starts a copy job into the project's SQLite
 * file; OnJobFinished answers its completion by exposing the copied rows as a paged VirtualData
 * read through getRecordsRange. For an export node, the command sends either another node's data
 * or matched data to the table named by ExportTableName. ImportAvailable, ExportAvailable and
 * AreFieldsDetermined are the shared flags that gate the single import/export command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using System.Windows.Media;
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ServiceClient.GridHelpers;
using cymetix.talviza.ViewModel.Project.Matching;
using IO.Swagger.Client;
using IO.Swagger.Model;
using Newtonsoft.Json;
using Color = IO.Swagger.Model.Color;

namespace cymetix.talviza.ViewModel.Project
{
    using cymetix.talviza.Localization;
    using cymetix.talviza.ViewModel.Licencing;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
    /// <summary>
    /// Subclasses supply the identifier quotes, connection string, database kind, settings loading
    /// and table listing; this class runs the field discovery, copy, export, paging and saving
    /// around them.
    /// </summary>
    public abstract class DatasourceNode : ProgressNode, cymetix.talviza.ViewModel.Project.Matching.IInputData
    {
        #region Enums and constants
        /// <summary>
        /// Set once by the constructor; it decides whether the shared command runs Import or
        /// Export, and whether ImportAvailable or ExportAvailable gates it.
        /// </summary>
        public enum DataDirection
        {
            Import,
            Export
        }
        /// <summary>
        /// When OnCustomExport holds one of these, a node-data export calls it with the project
        /// name, the source node id and the prepared parameters, and does not call the service
        /// itself.
        /// </summary>
        public delegate void CustomExportDelegate(string projectId, string nodeId, IO.Swagger.Model.ExportDataParam exportDataProperties);
        #endregion

        #region Private fields
        DatasourceNode.DataDirection dataDirection;
        /// <summary>
        /// Backing field of AreFieldsDetermined; writing the field directly skips the
        /// notifications, the availability change and the command refresh that the property setter
        /// performs.
        /// </summary>
        internal bool areFieldsDetermined;
        /// <summary>
        /// When true, OnJsonReceived calls Import as soon as the field list has arrived, so field
        /// discovery and copy run back to back.
        /// </summary>
        internal bool toImportAfterDeterminingFields;
        string profilerNodeName;
        string exportTableName = "";
        string tableObjectName;
        /// <summary>
        /// Starts as the import label; the constructor replaces it with the export label for export
        /// nodes.
        /// </summary>
        string operationName = Translations.Import;
        string importTableName;
        VirtualData importedTable;
        IO.Swagger.Model.Colors colors;
        System.Collections.ObjectModel.ObservableCollection<MatchColumnLinkModel> matchColumnLinks = new System.Collections.ObjectModel.ObservableCollection<MatchColumnLinkModel>();
        private ObservableCollection<ImportedColumnsPostSelector> outputColumns = new ObservableCollection<ImportedColumnsPostSelector>();
        private System.Windows.Visibility exportTableNameVisibility = Visibility.Hidden;
        private System.Windows.Visibility importExportButtonVisibility = Visibility.Hidden;
        private System.Windows.Visibility importedTableVisibility = Visibility.Hidden;
        private System.Windows.Visibility dataObjectsVisibility = Visibility.Hidden;
        private System.Windows.Visibility importColumnsVisibility = Visibility.Hidden;
        private string projectImportedTableIdentificator = "";
        bool importAvailable;
        bool exportAvailable;
        MatchedData matchedData;
        NodeViewModelBase exportDataNode;
        DelegateCommand importExportCommand;
        /// <summary>
        /// Together with lastUsedConnectionString, records the table and connection of the last
        /// field request; RefreshInputColumns asks again only when either of them differs from the
        /// current value.
        /// </summary>
        string lastUsedTableObjectName = "";
        private string lastUsedConnectionString;
        DelegateCommand determineFieldsCommand;
        CustomExportDelegate onCustomExport;
        #endregion

        #region Protected Abstract Members
        /// <summary>
        /// Identifier quote strings of the source database; buildSelectCmd wraps every column name
        /// and the table name in them.
        /// </summary>
        protected abstract string leftQuote { get; }
        protected abstract string rightQuote { get; }
        public abstract string ConnString { get; set; }
        protected abstract IO.Swagger.Model.DbKind DbKind { get; }
        /// <summary>
        /// Restores the subclass-specific part of saved settings; CommonLoad handles the shared
        /// part.
        /// </summary>
        public abstract void SpecificLoad(IO.Swagger.Model.DatasourceSettings datasourceSettings);
        public abstract void RefreshTableObjects();
        #endregion

        #region Public members
        /// <summary>
        /// Table or view names the user can pick from; picking one sets TableObjectName.
        /// </summary>
        public virtual ObservableCollection<string> TableObjects { get; } = new ObservableCollection<string>();
        /// <summary>
        /// Column choices the user edits (import flag and rename); each change to the list or to an
        /// item regenerates OutputColumns.
        /// </summary>
        public virtual ObservableCollection<ImportColumnsSelector> ImportColumns { get; } = new ObservableCollection<ImportColumnsSelector>();
        /// <summary>
        /// Both commands are created before any setter that calls
        /// ImportExportCommand.InvalidateCanExecute can run, and the CollectionChanged handler is
        /// attached so OutputColumns follows ImportColumns from the start.
        /// </summary>
        public DatasourceNode(DataDirection direction)
        {
            // Assigned first because the DataObjectsVisibility getter and the ExportTableName and
            // AreFieldsDetermined setters read Direction.
            Direction = direction;
            DetermineFieldsCommand = new DelegateCommand(DetermineFields, CanDetermineFields);
            ImportColumns.CollectionChanged += ImportColumns_CollectionChanged;
            ImportExportCommand = new DelegateCommand(exportImport, CanImport);
            if(direction == DataDirection.Export)
            {
                DataObjectsVisibility = Visibility.Hidden;
                OperationName = Translations.Export;

            }
            else
            {
                // Import nodes keep the progress and cancel area collapsed until a job starts, and
                // show the column and table panels right away.
                this.ImportCancelProgressControlVisibility = Visibility.Collapsed;
                this.ProgressVisibility = Visibility.Collapsed;
                this.ImportColumnsVisibility = Visibility.Visible;
                this.DataObjectsVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The setter also notifies DataObjectsVisibility because that getter returns Hidden for
        /// every export node whatever its stored value.
        /// </summary>
        public DataDirection Direction { get => dataDirection;
            set
            {
                if (dataDirection == value) return;
                dataDirection = value;
                OnPropertyChanged(nameof(DataObjectsVisibility));
                OnPropertyChanged(nameof(Direction));
            }
        }


        /// <summary>
        /// An empty name collapses the progress row to zero star height, and a non-empty name gives
        /// it automatic height. For export nodes the same test drives the button and availability:
        /// for example, "" hides the button and sets ExportAvailable false, while "T1" shows it and
        /// sets ExportAvailable true.
        /// </summary>
        public string ExportTableName {
                                            get => exportTableName;
                                            set
                                            {
                                                if (string.Equals(exportTableName, value, StringComparison.Ordinal)) return;
                                                exportTableName = value;
                                                OnPropertyChanged($"ExportTableName");
            
                                                if (string.IsNullOrEmpty(exportTableName))
                                                    ImportCancelProgressControlHeight = new System.Windows.GridLength(0, System.Windows.GridUnitType.Star);
                                                else
                                                    ImportCancelProgressControlHeight = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto);

                                                if (Direction == DataDirection.Export)
                                                {
                                                    var visibility = string.IsNullOrEmpty(value) ? Visibility.Hidden : Visibility.Visible;
                                                    ImportCancelProgressControlVisibility = visibility;
                                                    ImportExportButtonVisibility = visibility;
                                                    ExportAvailable = !string.IsNullOrEmpty(value);
                                                    ImportExportCommand.InvalidateCanExecute(); // if direction datasource is refeshed
                                                }
                                            }
                                             }
        public string OperationName {
                                        get => operationName;
                                        set
                                        {
                                            if (string.Equals(operationName, value, StringComparison.Ordinal)) return;
                                            operationName = value;
                                            OnPropertyChanged($"OperationName");
                                        }
                                   }

        /// <summary>
        /// The private setter compares against the current collection and notifies only when a
        /// different collection is assigned.
        /// </summary>
        public ObservableCollection<MatchColumnLinkModel> MatchColumnLinks {get => matchColumnLinks;
                                                                            private set
                                                                            {
                                                                                if (object.Equals(MatchColumnLinks, value)) return;
                                                                                matchColumnLinks = value;
                                                                                OnPropertyChanged(nameof(MatchColumnLinks));
                                                                            }
        }

        /// <summary>
        /// IsMetaDataReady simply returns this value, so both names are notified. For import nodes
        /// the flag also acts as the gate: true shows the button and allows import, false (as
        /// Import sets at its start) hides the button and blocks the command.
        /// </summary>
        internal bool AreFieldsDetermined { get => areFieldsDetermined;
            set
            {
                if (areFieldsDetermined == value) return;
                areFieldsDetermined = value;
                OnPropertyChanged(nameof(IsMetaDataReady));
                OnPropertyChanged(nameof(AreFieldsDetermined));
                
                if (Direction == DataDirection.Import)
                {
                    ImportAvailable = value;
                      ImportExportButtonVisibility = value ? Visibility.Visible : Visibility.Hidden;
                }
                ImportExportCommand.InvalidateCanExecute(); // if direction datasource is refeshed
            }
        }
        public string ProfilerNodeName
        {
            get => profilerNodeName;
            set
            {
                if (string.Equals(profilerNodeName, value, StringComparison.Ordinal)) return;
                profilerNodeName = value;
                OnPropertyChanged("ProfilerNodeName");
            }
        }

        bool dummyTrue = true;

        public bool DummyTrue
        {
            get => dummyTrue;
            set
            {
                if (dummyTrue == value) return;
                dummyTrue = value;
                OnPropertyChanged("DummyTrue");
            }
        }

        public string ProjectImportedTableIdentificator
        {
            get => projectImportedTableIdentificator;
            set
            {
                if (string.Equals(projectImportedTableIdentificator, value, StringComparison.Ordinal)) return;
                projectImportedTableIdentificator = value;
                OnPropertyChanged("ProjectImportedTableIdentificator");
            }
        }

        /// <summary>
        /// Changing the table drops any imported table, so IsDataReady turns false for the new one.
        /// Column panel visibility follows whether the name is empty, ImportAvailable is set true
        /// and ExportAvailable follows the name. Owner must already be set, because its State is
        /// read here.
        /// </summary>
        public virtual string TableObjectName { 
            set { 
                if (string.Equals(tableObjectName, value, StringComparison.Ordinal)) 
                    return;
                tableObjectName = value;
                OnPropertyChanged("TableObjectName");
                this.ImportedTable = null;
                ImportColumnsVisibility = string.IsNullOrEmpty(tableObjectName) ? Visibility.Hidden : Visibility.Visible;
                // Set true unconditionally; RefreshInputColumns, called just below, sets it false
                // again while a field request is pending.
                ImportAvailable = true;
                ExportAvailable = !string.IsNullOrEmpty(value);
                ImportExportCommand.InvalidateCanExecute(); // if direction datasource is refeshed

                // Excel nodes skip this automatic refresh when the table changes, and so does a
                // project being loaded.
                if (Owner.State != ProjectViewModel.StatesKind.Loading)
                    if((this as ExcelNode) == null)
                        RefreshInputColumns();
            }
            get => tableObjectName; }

        /// <summary>
        /// Name of the destination table inside the project; the copy job writes to it,
        /// getRecordsRange pages from it and SaveSettings stores it.
        /// </summary>
        public string ImportTableName {
            get => importTableName;
            internal set
            {
                if (string.Equals(importTableName, value, StringComparison.Ordinal)) return;
                importTableName = value;
                OnPropertyChanged("ImportTableName");
            }
        }
        /// <summary>
        /// Output column list for downstream use; generateColumns keeps it in step with the checked
        /// ImportColumns.
        /// </summary>
        public virtual ObservableCollection<ImportedColumnsPostSelector> OutputColumns
        {
            get => outputColumns;
        }
        public Visibility ExportTableNameVisibility
        {
            get => exportTableNameVisibility;
            set
            {
                if (exportTableNameVisibility == value) return;
                exportTableNameVisibility = value;
                OnPropertyChanged("ExportTableNameVisibility");
            }
        }
        public Visibility ImportExportButtonVisibility
        {
            get => importExportButtonVisibility;
            set
            {
                if (importExportButtonVisibility == value) return;
                importExportButtonVisibility = value;
                OnPropertyChanged("ImportExportButtonVisibility");
            }
        }
        /// <summary>
        /// Export nodes always report Hidden; the stored value is returned only while Direction is
        /// Import.
        /// </summary>
        public Visibility DataObjectsVisibility
        {
            get
            {
                if(Direction == DataDirection.Export)
                    return Visibility.Hidden;
                return dataObjectsVisibility;
            }
            set
            {
                if (dataObjectsVisibility == value) return;
                dataObjectsVisibility = value;
                OnPropertyChanged("DataObjectsVisibility");
            }
        }
        public virtual Visibility ImportColumnsVisibility
        {
            get => importColumnsVisibility;
            set
            {
                if (importColumnsVisibility == value) return;
                importColumnsVisibility = value;
                OnPropertyChanged("ImportColumnsVisibility");
            }
        }
        /// <summary>
        /// IsDataReady is derived from the row count of this table, so it is notified together with
        /// ImportedTable.
        /// </summary>
        public VirtualData ImportedTable { 
            get => importedTable; 
            set 
            {
                if (object.Equals(importedTable, value)) return;
                importedTable = value;
                OnPropertyChanged(nameof(IsDataReady));
                OnPropertyChanged(nameof(ImportedTable));
            }
        }
        public Visibility ImportedTableVisibility
        {
            get => importedTableVisibility;
            set
            {
                if (importedTableVisibility == value) return;
                importedTableVisibility = value;
                OnPropertyChanged("ImportedTableVisibility");
            }
        }

        public IO.Swagger.Model.Colors Colors { 
            get => colors; 
            set 
            {
                if (object.Equals(colors, value)) return;
                colors = value;
                OnPropertyChanged(nameof(BackgroundBrush));
                OnPropertyChanged(nameof(ForegroundBrush));
                OnPropertyChanged(nameof(Colors));
            }
        }

        /// <summary>
        /// With no Colors set the base brush is used; otherwise a new solid brush is built from the
        /// background red, green and blue on every read, so a new Colors value shows once the
        /// notifications fire.
        /// </summary>
        public override Brush BackgroundBrush
        {
            get
            {
                if (Colors == null)
                    return base.BackgroundBrush;

                var c = Colors.Background;
                return new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)c.R, (byte)c.G, (byte)c.B));
            }
        }

        /// <summary>
        /// Same rule as BackgroundBrush, taken from the foreground colour.
        /// </summary>
        public override Brush ForegroundBrush
        {
            get
            {
                if (Colors == null)
                    return base.ForegroundBrush;

                var c = Colors.Foreground;
                return new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)c.R, (byte)c.G, (byte)c.B));
            }
        }

        public bool IsMetaDataReady
        {
            get
            {
                return AreFieldsDetermined;
            }
        }

        /// <summary>
        /// A null table makes the lifted comparison false, and so does a table with zero rows; only
        /// a table with at least one row counts as ready.
        /// </summary>
        public bool IsDataReady {               
            get {
                {
                    return ImportedTable?.RowCount > 0;
                }
            }
        }

        /// <summary>
        /// Read by CanImport for import nodes; every change refreshes the command so the button
        /// state follows at once.
        /// </summary>
        public bool ImportAvailable{ get => importAvailable;
                                    set
                                    {
                                        if (importAvailable == value) return;
                                        importAvailable = value;
                                        OnPropertyChanged("ImportAvailable");
                                        ImportExportCommand.InvalidateCanExecute(); // if direction datasource is refeshed
                                    }}
        /// <summary>
        /// Read by CanImport for export nodes; startExportDataPost clears it, while OnJobFinished
        /// and Cancel set it again.
        /// </summary>
        public bool ExportAvailable { get => exportAvailable;
                                    set
                                    {
                                        if (exportAvailable == value) return;
                                        exportAvailable = value;
                                        OnPropertyChanged("ExportAvailable");
                                        ImportExportCommand.InvalidateCanExecute(); // if direction datasource is refeshed
                                    }

                                    }
        public MatchedData MatchedData { get => matchedData;
                                    set
                                {
                                    if (object.Equals(matchedData, value)) return;
                                    matchedData = value;
                                    OnPropertyChanged("MatchedData");
                                }}

        public NodeViewModelBase ExportDataNode {           get => exportDataNode;
                                                set
                                                {
                                                    if (object.Equals(exportDataNode, value)) return;
                                                    exportDataNode = value;
                                                    OnPropertyChanged("ExportDataNode");
                                                }
                                                }

        /// <summary>
        /// After the base cancel, the button is shown again and the flag of the node's own
        /// direction is re-enabled; both commands are then refreshed so the UI re-evaluates them.
        /// </summary>
        public override void Cancel(object parameter)
        {
            base.Cancel(parameter);
            ImportExportButtonVisibility = Visibility.Visible;
            if (Direction == DataDirection.Import)
                ImportAvailable = true;
            else
                ExportAvailable = true;
            this.ImportExportCommand.InvalidateCanExecute();
            this.CancelCommand.InvalidateCanExecute();
        }
        #endregion



        #region Private Methods
        protected override void OnPropertyChanged(String propertyName)
        {
            base.OnPropertyChanged(propertyName);
        }


        /// <summary>
        /// Only the copy job is handled here. On import it exposes the copied rows and re-enables
        /// the command. On export it reports the one-time licensing operation as finished and
        /// refreshes the balance before re-enabling export. If that licensing call throws
        /// ApiException, the error is logged and the steps after it are skipped, so ExportAvailable
        /// stays false and the cancel control stays visible.
        /// </summary>
        public override void OnJobFinished(IO.Swagger.Model.JobStatus jobStatus)
        {
            if (jobStatus.Name == JobCopyTableName)
            {
                if (Direction == DataDirection.Import)
                {
                    HandleImportedTable();
                    ImportAvailable = true;
                    ImportExportCommand.InvalidateCanExecute();

                }
                else
                {
                    try
                    {
                        ServiceDispatcher.DefaultApi.LicensingFinishOneTimeOperationPost();
                        var lv = LicensingViewModel.GetInstance();
                        lv.BalanceChanged = true;
                        lv.Refresh();
                        ExportAvailable = true;
                        CancelVisibility = Visibility.Hidden;
                        ImportExportCommand.InvalidateCanExecute();

                    }
                    catch (IO.Swagger.Client.ApiException e)
                    {
                        ErrorsLog.AddSwaggerError(Owner.ProjectName, e);
                    }
                }
            }
            // Runs after every finished job, including ones with other names; SaveSettings itself
            // returns early for export nodes and during loading.
            SaveSettings();
        }

        /// <summary>
        /// Builds a new paged table whose pages are fetched by getRecordsRange, tells OnDataChanged
        /// listeners about the table and its name, shows the table and hides cancel. Setting
        /// AreFieldsDetermined true re-enables the import button that Import had hidden.
        /// </summary>
        protected void HandleImportedTable()
        {
            ImportedTable = new VirtualData(getRecordsRange, 128);
            RaisePropertyChanged("ImportedTable");
            if (OnDataChanged != null)
                OnDataChanged(ImportedTable, ImportTableName);
            ImportedTableVisibility = Visibility.Visible;
            CancelVisibility = Visibility.Hidden;
            AreFieldsDetermined = true;
        }

        /// <summary>
        /// Restores the settings shared by all source kinds: shows the panels, restores the
        /// destination table name and the saved column choices, and rebuilds the paged table when
        /// the saved flag says data was imported.
        /// </summary>
        protected void CommonLoad(DatasourceSettings datasourceSettings)
        {
            DataObjectsVisibility = Visibility.Visible;
            ImportColumnsVisibility = Visibility.Visible;
            ImportedTableVisibility = Visibility.Visible;

            // Must come before HandleImportedTable, because paging reads ImportTableName.
            ImportTableName = datasourceSettings.DestTableName;
            ConvertImportColumnsFromApi(datasourceSettings.ImportColumnsSelectorList);
            // Saved columns count as determined fields, so a source never imported is ready for
            // its links and its import button.
            if (ImportColumns.Count > 0)
                AreFieldsDetermined = true;
            if (datasourceSettings.IsDataImported.Value)
            {
                HandleImportedTable();
            }
        }

        /// <summary>
        /// Page loader for the VirtualData. It first asks the service whether the table's data is
        /// suppressed; a non-empty answer names the data set to read instead of the table itself.
        /// The total count falls back to 0 when the service leaves it empty. Any exception is
        /// logged and an empty range with a count of 0 is returned, so the grid shows no rows
        /// instead of failing.
        /// </summary>
        private RecordsRange getRecordsRange(int fromRecord, int count, out int totalCount)
        {
            try
            {
                // Double quotes are stripped from the reply: a reply of "\"abc\"" becomes abc and
                // the suppressed data is read, while "\"\"" becomes empty and the plain table is
                // read.
                var s= ServiceDispatcher.DefaultApi.ProfilerIsDataSuppressedGet(ProjectName, ImportTableName).Replace("\"","");
                RecordsRange range = null;
                if (!string.IsNullOrEmpty(s))
                {
                    range = ServiceDispatcher.DefaultApi.ProfilerSuppressedDataGet(ProjectName, s, fromRecord, count);
                }
                else
                {
                    range = ServiceDispatcher.DefaultApi.DataGet(ProjectName, ImportTableName, fromRecord, count);
                }

                totalCount = range.TotalRecordCount.GetValueOrDefault();
                return range;
            }
            catch (Exception e)
            {
                ErrorsLog.AddError(ProjectName, e);
                totalCount = 0;
                return new RecordsRange(new List<string>(), 0, new List<Item>());
            }
        }
        /// <summary>
        /// Only the field-determination job is handled. Each returned field name becomes a column
        /// that is checked for import and renamed to itself. Every Add fires CollectionChanged, so
        /// OutputColumns is regenerated once per field. RefreshInputColumns cleared the list before
        /// the request, so the new fields do not pile onto old ones.
        /// </summary>
        public override void OnJsonReceived(IO.Swagger.Model.JobStatus jobStatus)
        {
            if (jobStatus.Name == JobDetermineFieldsName)
            {
                var fields = JsonConvert.DeserializeObject<GetFieldsResult>(jobStatus.ResultJson);

                foreach (var item in fields)
                {
                    var f = new ImportColumnsSelector() { Name = item, Import = true, Rename = item };
                    this.ImportColumns.Add(f);
                }
                AreFieldsDetermined = true;
                ImportAvailable = true;

                    if (toImportAfterDeterminingFields)
                {
                    Import();
                }

            }
        }

        /// <summary>
        /// The command is disabled first so it cannot run twice. AreFieldsDetermined false hides
        /// the button, the old table is dropped, and the copy job is started before cancelling is
        /// enabled. If the request fails, startCopyDataPost records LastError and these flags stay
        /// as set here.
        /// </summary>
        public void Import()
        {
            ImportAvailable = false;
            ImportExportCommand.InvalidateCanExecute();
            AreFieldsDetermined = false;
            ActiveJobsCount++;
            ImportedTable = null;
            CancelVisibility = Visibility.Visible;
            startCopyDataPost();
            canCancel = true;
            this.CancelCommand.InvalidateCanExecute();
        }
        /// <summary>
        /// The ApiException caught here comes from the node-data export path; the matched-data path
        /// catches its own errors inside startExportDataPost.
        /// </summary>
        public void Export()
        {
            try
            {
                Owner.MiscNodes.Add(this);
                ActiveJobsCount++;
                CancelVisibility = Visibility.Visible;
                startExportDataPost();
                canCancel = true;
                this.CancelCommand.InvalidateCanExecute();
            }
            catch (IO.Swagger.Client.ApiException e)
            {
                ErrorsLog.AddSwaggerError(Owner.ProjectName, e);
            }
        }




        /// <summary>
        /// Builds the source query from the checked columns. For example, with quotes [ and ],
        /// columns a and b and table T, the result is "select   [a],\n  [b]\nfrom \n[T]\n". A table
        /// name that already starts or ends with a quote is not quoted again on that side. A null
        /// TableObjectName leaves just "select ".
        /// </summary>
        private string buildSelectCmd()
        {
            List<IO.Swagger.Model.FieldCopyInfo> cols = getSelectedColumns();
            var srcCols = new StringBuilder("select "); ;

            if (TableObjectName != null)
            {
                for (int i = 0; i < cols.Count; i++)
                {
                    srcCols.Append("  ");
                    srcCols.Append(leftQuote);
                    srcCols.Append(cols[i].Name);
                    srcCols.Append(rightQuote);

                    if (i < cols.Count - 1)
                    {
                        srcCols.AppendLine(",");
                    }
                    else
                    {
                        srcCols.AppendLine("");
                    }
                }
                srcCols.AppendLine("from ");
                if (!TableObjectName.StartsWith(leftQuote))
                {
                    srcCols.Append(leftQuote);
                }
                srcCols.Append(TableObjectName);
                if (!TableObjectName.EndsWith(rightQuote))
                {
                    srcCols.AppendLine(rightQuote);
                }
            }
            return srcCols.ToString();
        }

        /// <summary>
        /// Keeps only columns whose Import flag is set, in ImportColumns order, pairing each
        /// original name with its rename.
        /// </summary>
        protected List<FieldCopyInfo> getSelectedColumns()
        {
            var cols = new List<FieldCopyInfo>();
            foreach (var item in ImportColumns)
            {
                if (item.Import)
                {
                    cols.Add(new FieldCopyInfo(item.OriginalName, item.Rename));
                }
            }

            return cols;
        }
        /// <summary>
        /// The source side is the subclass's DbKind, ConnString and the built select. The
        /// destination is ImportTableName in the project's SQLite file at Owner.FilePath. The job
        /// is named JobCopyTableName so OnJobFinished can recognise its completion. LastError is
        /// cleared before the call and holds the message on ApiException.
        /// </summary>
        private void startCopyDataPost()
        {
            List<IO.Swagger.Model.FieldCopyInfo> cols = getSelectedColumns();
            var selectCmd = buildSelectCmd();

            IO.Swagger.Model.CopyDataParam copyDataProperties = new CopyDataParam(ProjectName, JobCopyTableName
                , this.DbKind, this.ConnString, selectCmd
                , destTableName: this.ImportTableName
                , destDbKind: IO.Swagger.Model.DbKind.Sqlite
                , destConnString: $"Data Source={Owner.FilePath};password=PROJECT_DB_PASSWORD_PLACEHOLDER"
                , destSelectCmd: null
                , destOverwriteTable: null
                , fieldsToCopy: cols);

            try
            {
                this.LastError = "";
                ServiceDispatcher.DefaultApi.DataStartCopyDataPost(ProjectName, copyDataProperties);
            }
            catch (IO.Swagger.Client.ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
                this.LastError = e.Message;
            }
        }

        /// <summary>
        /// ExportAvailable is cleared at once so the command cannot run again; OnJobFinished,
        /// Cancel or the payment check set it back. ExportDataNode takes priority over MatchedData,
        /// and with neither set no request is sent.
        /// </summary>
        private void startExportDataPost()
        {
            ExportAvailable = false;
            List<IO.Swagger.Model.FieldCopyInfo> cols = null;
            var selectCmd = buildSelectCmd();

            if (ExportDataNode != null)
            {
                string nodeId = "";
                IO.Swagger.Model.ExportDataParam exportDataProperties = new IO.Swagger.Model.ExportDataParam(JobCopyTableName
                    , this.DbKind, this.ConnString, null, this.ExportTableName, null, cols);

                // The node id is the Name of a transformation item, profiler node or datasource
                // node; for any other node type it stays "".
                if (ExportDataNode is Transformations.TransformationContainerItem)
                    nodeId = (ExportDataNode as Transformations.TransformationContainerItem).Name;

                if (ExportDataNode is Profiler.ProfilerNode)
                    nodeId = (ExportDataNode as Profiler.ProfilerNode).Name;
                else if (ExportDataNode is DatasourceNode)
                    nodeId = (ExportDataNode as DatasourceNode).Name;

                if (OnCustomExport != null)
                    OnCustomExport(Owner.ProjectName, nodeId, exportDataProperties);
                else
                    ServiceDispatcher.DefaultApi.DataStartExportingNodeDataPost(Owner.ProjectName, nodeId, exportDataProperties);
            }
            else if (MatchedData != null)
            {
                // The enum value is the selected tab index plus one; for example, tab 0 maps to
                // enum value 1.
                var kind = (IO.Swagger.Model.ExportMatchedDataParam.KindEnum)(MatchedData.SelectedTabIndex + 1);
                IO.Swagger.Model.ExportMatchedDataParam exportMatchedDataProperties = new IO.Swagger.Model.ExportMatchedDataParam(ProjectName, Name, kind, JobCopyTableName
                    , this.DbKind, this.ConnString, null, this.ExportTableName, null, cols);
                try
                {
                    this.LastError = "";
                    // When there is an amount to pay that the user has not agreed to, a warning is
                    // shown, export is re-enabled and no request is sent.
                    if(SaasPricing.AmountToPay > 0 && !SaasPricing.AgreeToPay)
                    {
                        Telerik.Windows.Controls.RadWindow.Alert(new Telerik.Windows.Controls.DialogParameters() { Header = Localization.Translations.Warning, Content = Localization.Translations.YouDidntAgree + "!", Owner = this.Owner.GuiOwner });
                        this.ExportAvailable = true;
                        return;
                    }
                    ServiceDispatcher.DefaultApi.DataStartExportingMatchedDataPost(exportMatchedDataProperties);
                }
                catch (IO.Swagger.Client.ApiException e)
                {
                    // Besides the log and LastError, the service message is shown in the pricing
                    // panel when one exists.
                    ErrorsLog.AddSwaggerError(ProjectName, e);
                    if (SaasPricing != null) {
                        SaasPricing.ErrorMessage = e.Message;
                        SaasPricing.ErrorVisibility = Visibility.Visible;
                    }
                    this.LastError = e.Message;
                }
            }
        }

        /// <summary>
        /// Execute gate of ImportExportCommand for both directions: import nodes use
        /// ImportAvailable and export nodes use ExportAvailable.
        /// </summary>
        public bool CanImport(object parameter)
        {
            if (Direction == DataDirection.Import)
                return ImportAvailable;
            else
                return ExportAvailable;
        }

        /// <summary>
        /// Unlike getSelectedColumns, this includes unchecked columns, so saved settings keep the
        /// full list and every choice.
        /// </summary>
        private List<IO.Swagger.Model.ImportColumn> convertImportColumnsForApi()
        {
            var res = new List<IO.Swagger.Model.ImportColumn>();

            foreach (var item in ImportColumns)
            {
                var f = new IO.Swagger.Model.ImportColumn(item.Name, item.Import, item.Rename);
                res.Add(f);
            }

            return res;
        }

        /// <summary>
        /// Clears first, so a null list leaves no columns. Each Add wires the item's
        /// PropertyChanged handler and regenerates OutputColumns.
        /// </summary>
        protected void ConvertImportColumnsFromApi(List<IO.Swagger.Model.ImportColumn> importColumnsFromApi)
        {
            ImportColumns.Clear();

            if(importColumnsFromApi != null)
            foreach (var item in importColumnsFromApi)
            {
                var f = new ImportColumnsSelector() { Name = item.Name, Import = item.Import.Value, Rename = item.Rename };
                ImportColumns.Add(f);
            }
        }

        /// <summary>
        /// Export nodes and hidden column panels do nothing. Otherwise a new field request goes out
        /// only when the table or connection differs from the last request. The columns are then
        /// cleared and import is blocked until OnJsonReceived delivers the fields.
        /// </summary>
        public virtual void RefreshInputColumns()
        {
            if (Direction == DataDirection.Export)
                return;

                try {
                if (ImportColumnsVisibility == Visibility.Visible)
                {
                    if (LastUsedTableObjectName != TableObjectName || LastUsedConnectionString != ConnString)
                    {
                        ImportAvailable = false;
                        ImportExportCommand.InvalidateCanExecute();
                        ImportColumns.Clear();
                        LastUsedTableObjectName = TableObjectName;
                        LastUsedConnectionString = ConnString;
                        LastError = "";
                        // A project being loaded sends no request, but the last used values are still
                        // recorded. The same source will therefore not be asked for again later.
                        if (Owner.State != ProjectViewModel.StatesKind.Loading)
                        {
                            ActiveJobsCount++;
                            GetFieldsParam getFieldsProps = new GetFieldsParam(JobDetermineFieldsName, DbKind, ConnString, "*");
                            ServiceDispatcher.DefaultApi.DataStartDetermineFieldsPost(ProjectName, getFieldsProps);
                        }
                        ImportExportCommand.InvalidateCanExecute();
                    }
                }
            }
            catch (ApiException e) {
                ErrorsLog.AddSwaggerError(ProjectName, e);
            }
        }


        /// <summary>
        /// Candidates are the checked columns, with ColumnName holding the source name, Name
        /// holding the rename and Selected false; ImportedColumnsPostSelectorNode.SyncColumns
        /// merges them into OutputColumns.
        /// </summary>
        private void generateColumns()
        {
            var availableOutputColumns = new List<ImportedColumnsPostSelector>();

            foreach (var item in ImportColumns)
            {
                if (item.Import)
                    availableOutputColumns.Add(new ImportedColumnsPostSelector() { ColumnName = item.Name, Name = item.Rename, Selected = false });
            }
            ImportedColumnsPostSelectorNode.SyncColumns(availableOutputColumns, OutputColumns);
        }

        /// <summary>
        /// Settings are stored only for import nodes, and not while the project loads. The stored
        /// flag records whether any rows were imported.
        /// </summary>
        public override void SaveSettings()
        {
            if (Owner.State == ProjectViewModel.StatesKind.Loading)
                return;
            if (Direction == DataDirection.Export)
                return;


            // The saved query and column list come from the current selection, so they match what
            // a new import would copy.
            var selectCmd = buildSelectCmd();

            var importColumnsForApi = convertImportColumnsForApi();

            // Null table names are stored as empty strings, and the imported flag is true only
            // when the current table has at least one row.
            var datasourceSettings = new IO.Swagger.Model.DatasourceSettings((int?)Position.X, (int?)Position.Y, Name, DbKind, ConnString, selectCmd, 
                ImportTableName == null ? "" : ImportTableName, TableObjectName == null ? "": TableObjectName
                , importColumnsForApi
               , ImportedTable?.RowCount > 0);

            try
            {
                ServiceDispatcher.DefaultApi.DatasourceCreatePost(ProjectName, datasourceSettings);
            }
            catch (IO.Swagger.Client.ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
            }
        }

        /// <summary>
        /// Rebuilding the paged table makes every page go through getRecordsRange again, which
        /// checks the suppression state anew.
        /// </summary>
        public void OnSuppress()
        {
            HandleImportedTable();
        }

        /// <summary>
        /// Only Add events wire item handlers; every action, including Clear and Remove,
        /// regenerates OutputColumns.
        /// </summary>
        private void ImportColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == (System.Collections.Specialized.NotifyCollectionChangedAction.Add))
            {
                foreach (var item in e.NewItems)
                {
                    (item as ImportColumnsSelector).PropertyChanged += ImportColumnsItem_PropertyChanged;
                }
            }
            generateColumns();
        }
        /// <summary>
        /// A change to any item property, such as its import flag or rename, rebuilds the output
        /// columns.
        /// </summary>
        private void ImportColumnsItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            generateColumns();
        }
        #endregion

        #region Public properties


        public DelegateCommand ImportExportCommand { get => importExportCommand;
                                                   set
                                                {
                                                    if (object.Equals(importExportCommand, value)) return;
                                                    importExportCommand = value;
                                                    OnPropertyChanged("ImportExportCommand");
                                                }
        }
        protected string LastUsedTableObjectName {
                                                    get => lastUsedTableObjectName;
                                                    set
                                                    {
                                                        if (string.Equals(lastUsedTableObjectName, value, StringComparison.Ordinal)) return;
                                                        lastUsedTableObjectName = value;
                                                        OnPropertyChanged("LastUsedTableObjectName");
                                                    }
        }
        protected string LastUsedConnectionString { get => lastUsedConnectionString;
                                                    set
                                                    {
                                                        if (string.Equals(lastUsedConnectionString, value, StringComparison.Ordinal)) return;
                                                        lastUsedConnectionString = value;
                                                        OnPropertyChanged("LastUsedConnectionString");
                                                    }
        }
        #endregion
        /// <summary>
        /// Execute action of ImportExportCommand; Direction chooses between Import and Export.
        /// </summary>
        protected void exportImport(object parameter)
        {
            if (Direction == DataDirection.Import)
                Import();
            else
                Export();
        }

        public DelegateCommand DetermineFieldsCommand {
                                                        get => determineFieldsCommand;
                                                        set
                                                        {
                                                            if (object.Equals(determineFieldsCommand, value)) return;
                                                            determineFieldsCommand = value;
                                                            OnPropertyChanged("DetermineFieldsCommand");
                                                        }
        }

        public CustomExportDelegate OnCustomExport {
                                                    get => onCustomExport;
                                                    set
                                                    {
                                                        if (object.Equals(onCustomExport, value)) return;
                                                        onCustomExport = value;
                                                        OnPropertyChanged("OnCustomExport");
                                                    }
        }

        /// <summary>
        /// Runs the same request logic as a table change, so an unchanged table and connection send
        /// no new request.
        /// </summary>
        private void DetermineFields(object parameter)
        {
            RefreshInputColumns();
        }

        /// <summary>
        /// The command is always enabled; RefreshInputColumns itself decides whether a request is
        /// sent.
        /// </summary>
        private bool CanDetermineFields(object parameter)
        {
            
                return true;
        }
    }
}
