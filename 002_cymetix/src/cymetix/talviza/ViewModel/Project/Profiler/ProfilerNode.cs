/*
 * A diagram node that profiles an imported table through the service and shows the totals the
 * service returns. When a data source reports its imported table, DatasourceItem_PropertyChanged
 * sets TableName and the selectable columns; that change enables the run command and saves the
 * node settings. RunProfiler starts the job with the selected column settings and puts the project
 * in transaction. UpdateStatus relays job progress, and OnJobFinished re-enables running and hands
 * a VirtualData to OnDataChanged, which the constructor wires to ProfilerData. Load restores the
 * same settings that SaveSettings posts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using cymetix.talviza.Helpers;
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ServiceClient.GridHelpers;
using Telerik.Windows.Controls;
using IO.Swagger.Model;
using System.Windows.Threading;

namespace cymetix.talviza.ViewModel.Project.Profiler
{
    public class ProfilerNode : ProgressNode
    {
        /// <summary>
        /// Holds the selectable columns; both SaveSettings and RunProfiler send its selected column
        /// settings.
        /// </summary>
        public ImportedColumnsPostSelectorNode ProfilerSelectorNode { get; } = new ImportedColumnsPostSelectorNode();
        private RadGridView customRegexView;
        private CustomProfilerRegexes customProfilerRegexes = new CustomProfilerRegexes();
        private string tableName = "";
        private string jobProfileTableName;
        private string jobSuppressTableName;
        private string suppressionProgress;
        private ProfilerData profilerData;
        private Visibility importExportButtonVisibility = Visibility.Hidden;
        /// <summary>
        /// Totals columns whose name starts with this prefix (trailing space included, e.g.
        /// "suppress city") have their cells rewritten as bool values by
        /// convertSuppressionColumnsToBool.
        /// </summary>
        public const string SUPPRESS_COL_MARK = "suppress ";
        private StatusUpdatedDelegate onStatusUpdated;


        public ProfilerNode()
        {
            Height = 40;

            // CanRunProfiler reads canRunProfiler, which starts false. The run command stays
            // disabled until InvalidateCanRun(true) is called, for example after a TableName
            // change.
            RunProfilerCommand = new DelegateCommand(RunProfiler, CanRunProfiler);
            NewCustomregexCommand = new DelegateCommand(NewCustomRegex, CanNewCustomRegex);
            SaveCustomRegexesCommand = new DelegateCommand(SaveCustomRegexes, CanSaveCustomRegexes);

            initImage(Helpers.SvgImageKind.Profiler);
                        
            // Job names are built from UniqueIdentifier. An identifier 7 gives profile_7 and
            // suppress_7, and UpdateStatus recognises the suppression job by comparing the status
            // name with the second one.
            JobProfileTableName = "profile_" + UniqueIdentifier;
            JobSuppressTableName = "suppress_" + UniqueIdentifier;

            // ProfilerData must be assigned first, because the delegate on the next line binds to
            // this instance's OnDataChanged handler.
            ProfilerData = new ProfilerData(this);
            OnDataChanged = new ProjectDataset.DataChangedDelegate(ProfilerData.OnDataChanged);

        }

        /// <summary>
        /// The grid that edits the custom regexes; SaveCustomRegexes reads it before saving.
        /// </summary>
        public RadGridView CustomRegexView
        {
            get { return customRegexView; }
            set
            {
                if (Equals(customRegexView, value))
                    return;

                customRegexView = value;
                OnPropertyChanged("CustomRegexView");
            }
        }
        public CustomProfilerRegexes CustomProfilerRegexes
        {
            get { return customProfilerRegexes; }
            set
            {
                if (Equals(customProfilerRegexes, value))
                    return;

                customProfilerRegexes = value;
                OnPropertyChanged("CustomProfilerRegexes");
            }
        }

        public string JobProfileTableName
        {
            get { return jobProfileTableName; }
            private set
            {
                if (string.Equals(jobProfileTableName, value, StringComparison.Ordinal))
                    return;

                jobProfileTableName = value;
                OnPropertyChanged("JobProfileTableName");
            }
        }

        public string JobSuppressTableName
        {
            get { return jobSuppressTableName; }
            private set
            {
                if (string.Equals(jobSuppressTableName, value, StringComparison.Ordinal))
                    return;

                jobSuppressTableName = value;
                OnPropertyChanged("JobSuppressTableName");
            }
        }

        public string SuppressionProgress
        {
            get { return suppressionProgress; }
            set
            {
                if (string.Equals(suppressionProgress, value, StringComparison.Ordinal))
                    return;
                suppressionProgress = value;
                OnPropertyChanged("SuppressionProgress");
            }
        }
        public ProfilerData ProfilerData
        {
            get { return profilerData; }
            private set
            {
                if (Equals(profilerData, value))
                    return;

                profilerData = value;
                OnPropertyChanged("ProfilerData");
            }
        }

        public string TableName
        {
            get { return tableName; }
            // A real change raises TableName, which re-enables running through the
            // OnPropertyChanged override, and then posts the settings. Assigning the same string
            // does neither.
            set
            {
                if (string.Equals(tableName, value, StringComparison.Ordinal))
                    return;

                tableName = value;
                OnPropertyChanged("TableName");
                SaveSettings();
            }
        }

        public Visibility ImportExportButtonVisibility
        {
            get { return importExportButtonVisibility; }
            set
            {
                if (importExportButtonVisibility == value)
                    return;

                importExportButtonVisibility = value;
                OnPropertyChanged("ImportExportButtonVisibility");
            }
        }

        /// <summary>
        /// Running is re-enabled before the results are loaded.
        /// </summary>
        public override void OnJobFinished(JobStatus jobStatus)
        {
            InvalidateCanRun(true);
            handleData();
        }

        private void handleData()
        {
            // Rows are pulled on demand through getRecordsRange.
            VirtualData virtualData = new VirtualData(getRecordsRange, 128);
            CancelVisibility = Visibility.Hidden;
            // With no subscriber, no result is shown and the settings are not saved again.
            if (OnDataChanged != null)
            {
                // The result is titled with the table name plus " profile", e.g. "orders profile".
                OnDataChanged(virtualData, TableName + " profile");
                SaveSettings();
            }
        }


        public override void SaveSettings()
        {
            // Load assigns TableName and may call handleData, and both reach this method. While
            // the project is loading, nothing is posted.
            if (Owner.State == ProjectViewModel.StatesKind.Loading)
                return;

            if (string.IsNullOrEmpty(TableName))
                return;

            try
            {
                // Stored as Finished; on Load a true value makes the node call handleData again to
                // show its totals.
                bool finished = ProfilerData.VirtualData != null;
                ProfilerColumnSettingsList columnsSettings = ProfilerSelectorNode.GetSelectedColumnsSettings();
                ProfilerNodeSettings profilerNodeSettings = new ProfilerNodeSettings(
                    (decimal)Position.X
                    , (decimal)Position.Y
                    , TableName
                    , Name
                    , finished
                    , columnsSettings);

                ServiceDispatcher.DefaultApi.ProfilerSavePost(ProjectName, profilerNodeSettings);
            }
            catch (IO.Swagger.Client.ApiException ex)
            {
                ErrorsLog.AddSwaggerError(ProjectName, ex);
            }
        }

        public void RemoveData()
        {
            // The table name, columns and shown data are cleared locally before the service is
            // asked to drop the node's data.
            TableName = null;
            ProfilerSelectorNode.Columns?.Clear();
            ProfilerData.VirtualData = null;

            try
            {
                ServiceDispatcher.DefaultApi.ProjectsRemoveInconsistentDataPost(Owner.ProjectName, Name);
            }
            catch (IO.Swagger.Client.ApiException ex)
            {
                ErrorsLog.AddSwaggerError(ProjectName, ex);
            }
            SaveSettings();
        }

        public void Load(ProfilerNodeSettings profilerNodeSettings)
        {
            Name = profilerNodeSettings.NodeId;
            TableName = profilerNodeSettings.TableName;
            Position = new Point((double)profilerNodeSettings.X, (double)profilerNodeSettings.Y);

            // Finished.Value throws InvalidOperationException when the stored settings lack the
            // flag.
            if (profilerNodeSettings.Finished.Value)
            {
                handleData();
            }

            // Column settings are handed to the selector after the table and data are restored.
            ProfilerSelectorNode.LoadedProfilerColumnSettings = profilerNodeSettings.ColumnsSettings;
        }

        /// <summary>
        /// Cells are stored row by row. With 3 columns, row 2, column 1 sits at index 2*3+1 = 7. A
        /// value of "1" becomes a "true" bool item and anything else becomes "false". A null
        /// TotalRecordCount makes the row test false, so nothing is converted. The method expects
        /// CellsInRange to hold TotalRecordCount times ColumnNames.Count cells.
        /// </summary>
        private void convertSuppressionColumnsToBool(RecordsRange profilerTotals)
        {
            for (int row = 0; row < profilerTotals.TotalRecordCount; row++)
            {
                for (int col = 0; col < profilerTotals.ColumnNames.Count; col++)
                {
                    if (profilerTotals.ColumnNames[col].StartsWith(SUPPRESS_COL_MARK))
                    {
                        int index = row * profilerTotals.ColumnNames.Count + col;
                        Item item = profilerTotals.CellsInRange[index];
                        bool suppressed = false;
                        if (item.Value == "1")
                            suppressed = true;

                        Item suppressedItem = new Item(suppressed.ToString().ToLowerInvariant(), "bool");
                        profilerTotals.CellsInRange[index] = suppressedItem;
                    }
                }
            }
        }

        private RecordsRange getRecordsRange(int fromRecord, int count, out int totalCount)
        {
            try
            {
                // The whole totals table is requested on every call; fromRecord and count are not
                // passed to the service.
                RecordsRange respRange = ServiceDispatcher.DefaultApi.ProfilerTotalGet(ProjectName, Name);

                convertSuppressionColumnsToBool(respRange);

                // A null record count from the service is reported as 0.
                totalCount = respRange.TotalRecordCount.GetValueOrDefault();

                return respRange;
            }
            catch (Exception ex)
            {
                ErrorsLog.AddError(ProjectName, ex);
                totalCount = 0;
                return new RecordsRange(new List<string>(), 0, new List<Item>());
            }
        }

        public override void UpdateStatus(JobStatus jobStatus)
        {
            // The base update runs first because the progress text below reads JobStatusWrapper.
            base.UpdateStatus(jobStatus);
            if (OnStatusUpdated != null)
            {
                OnStatusUpdated(jobStatus);
            }

            if (jobStatus.Name == JobSuppressTableName)
            {
                // The progress text is the elapsed time, phase, progress value and unit, joined by
                // single spaces.
                SuppressionProgress = JobStatusWrapper.Elapsed + " " + JobStatusWrapper.Phase + " " + JobStatusWrapper.ProgressValue + " " + JobStatusWrapper.Unit;
                if (jobStatus.Phase == "finished" && ProfilerData.OnSuppressed != null)
                {
                    ProfilerData.OnSuppressed();
                }
            }

            // Any job of this node that reaches "finished" returns the project to Normal, ending
            // the InTransaction state set by RunProfiler.
            if (jobStatus.Phase == "finished")
            {
                Owner.State = ProjectViewModel.StatesKind.Normal;
            }
        }

        bool canRunProfiler = false;

        /// <summary>
        /// The flag is stored before the command re-queries CanRunProfiler, so the button reflects
        /// the new value.
        /// </summary>
        public void InvalidateCanRun(bool canRun)
        {
            canRunProfiler = canRun;
            RunProfilerCommand.InvalidateCanExecute();
        }

        public StatusUpdatedDelegate OnStatusUpdated
        {
            get { return onStatusUpdated; }
            set
            {
                if (Equals(onStatusUpdated, value))
                    return;

                onStatusUpdated = value;
                OnPropertyChanged("OnStatusUpdated");
            }
        }

        public delegate void StatusUpdatedDelegate(JobStatus jobStatus);

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            // Every TableName change, whatever its source, re-enables the run command.
            if (propertyName == "TableName")
            {
                InvalidateCanRun(true);
            }
        }

        public void DatasourceItem_PropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the ImportedTable change from a DatasourceNode is handled. It copies the
            // imported table name, replaces the columns with the source's output columns and
            // selects all of them.
            if ((e.PropertyName == "ImportedTable") && (sender is DatasourceNode))
            {
                DatasourceNode dn = sender as DatasourceNode;
                TableName = dn.ImportTableName;
                ProfilerSelectorNode.Columns = dn.OutputColumns;
                ProfilerSelectorNode.SelectAll(true);
            }
        }

        #region Commands

        public DelegateCommand RunProfilerCommand { get; set; }
        public DelegateCommand NewCustomregexCommand { get; set; }
        public DelegateCommand SaveCustomRegexesCommand { get; set; }

        private void RunProfiler(object parameter)
        {

            // Disabling first blocks a second start while this one is pending. OnJobFinished or
            // the failure branches below enable it again.
            InvalidateCanRun(false);

            ProgressVisibility = Visibility.Visible;
            ImportCancelProgressControlVisibility = Visibility.Visible;

            CancelVisibility = Visibility.Visible;

            ProfilerColumnSettingsList columnSettings = ProfilerSelectorNode.GetSelectedColumnsSettings();            
            // The active job count is increased before the call and decreased again if the start
            // fails.
            ActiveJobsCount++;

            try
            {
                // The state is set before the request; both catch branches restore Normal and undo
                // the count, run command and progress set above, so a failed start does not leave
                // the project locked or the node shown as running.
                Owner.State = ProjectViewModel.StatesKind.InTransaction;
                // The job is named JobProfileTableName, which differs from the suppression job
                // name that UpdateStatus watches for.
                ServiceDispatcher.DefaultApi.ProfilerStartPost(ProjectName, Name, JobProfileTableName, columnSettings);                
            }
            catch (IO.Swagger.Client.ApiException ex)
            {
                Owner.State = ProjectViewModel.StatesKind.Normal;
                ActiveJobsCount--;
                InvalidateCanRun(true);
                ProgressVisibility = Visibility.Collapsed;
                ImportCancelProgressControlVisibility = Visibility.Hidden;
                CancelVisibility = Visibility.Hidden;
                ErrorsLog.AddSwaggerError(ProjectName, ex);
            }
            catch (Exception ex)
            {
                Owner.State = ProjectViewModel.StatesKind.Normal;
                ActiveJobsCount--;
                InvalidateCanRun(true);
                ProgressVisibility = Visibility.Collapsed;
                ImportCancelProgressControlVisibility = Visibility.Hidden;
                CancelVisibility = Visibility.Hidden;
                ErrorsLog.AddError(ProjectName, ex);
            }
        }

        private bool CanRunProfiler(object parameter)
        {
            return canRunProfiler;
        }

        private void NewCustomRegex(object parameter)
        {
            // Adds a blank pair that the user then fills in through the custom regex grid.
            CustomProfilerRegexes.CustomRegexes.Add(new CustomRegexSettings("", ""));
        }

        private bool CanNewCustomRegex(object parameter)
        {
            return true;
        }

        private void SaveCustomRegexes(object parameter)
        {
            // The grid's lost-focus handler is called directly, with no event args, before the
            // collection is saved.
            GridHelpers.RadGridView_LostFocus(CustomRegexView, null);            
            CustomProfilerRegexes.Save();
        }

        private bool CanSaveCustomRegexes(object parameter)
        {
            return true;
        }
        #endregion

    }
}
