/*
 * Backs a profiler result view. It pages detail records from the service for one chosen statistic
 * and field, applies or clears suppressions ticked in the statistics rows, and opens export
 * dialogs for the profiler output. InitStatsDetails stores the statistic and field and creates a
 * VirtualData that calls getRecordsRange for each block of records. The same two values go out
 * again when details are exported. Suppression reads boolean columns named "suppress <statistic>"
 * from the VirtualData rows and posts them to the service. While that runs, State is Suppression,
 * and canSuppress allows the command only in Idle.
 */
using cymetix.talviza.Helpers;
using cymetix.talviza.Localization;
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ServiceClient.GridHelpers;
using cymetix.talviza.View;
using cymetix.talviza.ViewModel.Project.Profiler;
using IO.Swagger.Model;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace cymetix.talviza.ViewModel.Project
{
    public class ProfilerData : ProjectDataset
    {
        #region Data

        public enum States
        {
            Suppression,
            Idle
        }

        /// <summary>
        /// Idle is the starting state, so suppression is allowed as soon as the object exists.
        /// </summary>
        private States state = States.Idle;
        private ProfilerNode owner;
        private RadGridView radGridView;
        private VirtualData statsDetails;
        /// <summary>
        /// fieldName and statName hold the last choice passed to InitStatsDetails. Both
        /// getRecordsRange and startExportingProfilingData read them, so they must be set before
        /// either runs.
        /// </summary>
        private string fieldName;
        private string statName;
        private OnSuppressedDelegate onSuppressed;
        private DelegateCommand suppressCommand;
        private DelegateCommand clearSuppressionsCommand;
        private DelegateCommand exportCommand;
        private DelegateCommand exportProfilerDetailsCommand;

        #endregion Data

        #region Ctor
        public ProfilerData(ProfilerNode owner)
            : base(owner)
        {
            Owner = owner;
            // All four commands are built once here and bound to the private handlers below.
            SuppressCommand = new DelegateCommand(suppress, canSuppress);
            ClearSuppressionsCommand = new DelegateCommand(clearSuppressions, canClearSuppressions);
            ExportCommand = new DelegateCommand(export, canExport);
            ExportProfilerDetailsCommand = new DelegateCommand(exportProfilerDetails, canExportProfilerDetails);
        }
        #endregion Ctor

        #region Props
        public ProfilerNode Owner
        {
            get { return owner; }
            private set
            {
                if (object.Equals(owner, value)) return;
                owner = value;
                RaisePropertyChanged(nameof(Owner));
            }
        }

        public RadGridView RadGridView
        {
            get { return radGridView; }
            set
            {
                if (object.Equals(radGridView, value)) return;
                radGridView = value;
                RaisePropertyChanged(nameof(RadGridView));
            }
        }

        public VirtualData StatsDetails
        {
            get { return statsDetails; }
            set
            {
                if (object.Equals(statsDetails, value)) return;
                statsDetails = value;
                RaisePropertyChanged(nameof(StatsDetails));
            }
        }

        public OnSuppressedDelegate OnSuppressed
        {
            get { return onSuppressed; }
            set
            {
                if (object.Equals(onSuppressed, value)) return;
                onSuppressed = value;
                RaisePropertyChanged(nameof(OnSuppressed));
            }
        }

        public States State
        {
            get
            {
                return state;
            }
            set
            {
                if (state == value)
                    return;

                state = value;
                RaisePropertyChanged(nameof(State));
            }
        }

        #endregion Props

        #region Methods

        public void InitStatsDetails(string statName, string fieldName)
        {
            this.statName = statName;
            this.fieldName = fieldName;
            // A new VirtualData is created for every selection, so the grid reads from a source
            // tied to the new statistic and field instead of cached rows.
            StatsDetails = new VirtualData(getRecordsRange, 64);
            if (RadGridView != null)
            {
                // Scrolling to the first row and rebinding makes an attached grid fetch again from
                // record 0 for the new selection.
                RadGridView.ScrollIndexIntoView(0);
                RadGridView.Rebind();
            }
        }

        private RecordsRange getRecordsRange(int fromRecord, int count, out int totalCount)
        {
            try
            {
                // Without a project name no request is made, and an empty range with a total of 0
                // is returned.
                if (!string.IsNullOrEmpty(Owner.ProjectName))
                {
                    // Requests count records starting at fromRecord for the stored field and
                    // statistic of this node, e.g. fromRecord 64 and count 64 return the second
                    // block of 64.
                    var records = ServiceDispatcher.DefaultApi.ProfilerDetailGet(Owner.ProjectName, Owner.Name, fieldName, statName, fromRecord, count);
                    // A missing total from the service is treated as 0 records.
                    totalCount = records.TotalRecordCount ?? 0;
                    return records;
                }
                else
                {
                    totalCount = 0;
                    return new RecordsRange();
                }
            }
            catch (Exception ex)
            {
                ErrorsLog.AddError(Owner.ProjectName, ex);
                totalCount = 0;
                // After a failure, an empty range with no columns and a zero total lets the grid
                // show nothing instead of throwing.
                return new RecordsRange(new System.Collections.Generic.List<string>(), 0, new System.Collections.Generic.List<IO.Swagger.Model.Item>());
            }
        }

        #endregion Methods

        #region Commands
        private void export(object parameter)
        {
            // The parameter text picks the kind of export target. Any other text leaves
            // ExportDataSource as it was, so the dialog opens only if one was set earlier.
            switch (parameter.ToString())
            {
                case "ms_sql":
                    ExportDataSource = new SqlServerNode(DatasourceNode.DataDirection.Export);
                    break;
                case "postgresql":
                    ExportDataSource = new PostgreSqlNode(DatasourceNode.DataDirection.Export);
                    break;
                case "oracle":
                    ExportDataSource = new OracleNode(DatasourceNode.DataDirection.Export);
                    break;
                case "csv":
                    ExportDataSource = new TextNode(DatasourceNode.DataDirection.Export);
                    break;
                case "excel":
                    ExportDataSource = new ExcelNode(DatasourceNode.DataDirection.Export);
                    break;
            }
            if (ExportDataSource != null)
            {
                // The export target takes the profiler node's owner, uses the profiler node as the
                // data to export, and takes its name.
                ExportDataSource.Owner = Owner.Owner;
                ExportDataSource.ExportDataNode = Owner;
                ExportDataSource.Name = Owner.Name;
                var window = new RadWindow { Header = Translations.Export, WindowStartupLocation = WindowStartupLocation.CenterOwner, DataContext = ExportDataSource, Owner = Owner.Owner.GuiOwner };
                window.Content = new ExportControl(Owner.ProjectName, null, null);
                // ShowDialog blocks until the modal export window is closed.
                window.ShowDialog();
            }
        }
        private bool canExport(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Builds the target the same way as export. OnCustomExport then routes the export to the
        /// profiler-details request instead.
        /// </summary>
        private void exportProfilerDetails(object parameter)
        {
            switch (parameter.ToString())
            {
                case "ms_sql":
                    ExportDataSource = new SqlServerNode(DatasourceNode.DataDirection.Export);
                    break;
                case "postgresql":
                    ExportDataSource = new PostgreSqlNode(DatasourceNode.DataDirection.Export);
                    break;
                case "oracle":
                    ExportDataSource = new OracleNode(DatasourceNode.DataDirection.Export);
                    break;
                case "csv":
                    ExportDataSource = new TextNode(DatasourceNode.DataDirection.Export);
                    break;
                case "excel":
                    ExportDataSource = new ExcelNode(DatasourceNode.DataDirection.Export);
                    break;
            }
            if (ExportDataSource != null)
            {
                ExportDataSource.Owner = Owner.Owner;
                ExportDataSource.ExportDataNode = Owner;
                ExportDataSource.Name = Owner.Name;
                ExportDataSource.OnCustomExport = startExportingProfilingData;
                var window = new RadWindow { Header = Translations.Export, WindowStartupLocation = WindowStartupLocation.CenterOwner, DataContext = ExportDataSource, Owner = Owner.Owner.GuiOwner };
                window.Content = new ExportControl(Owner.ProjectName, null, null);
                window.ShowDialog();
            }
        }
        private bool canExportProfilerDetails(object parameter)
        {
            return true;
        }

        private void startExportingProfilingData(string projectId, string nodeId, ExportDataParam exportDataProperties)
        {
            // The details shown are those of the statistic and field InitStatsDetails chose.
            ServiceDispatcher.DefaultApi.DataStartExportingProfilerDetailsPost(projectId, nodeId, fieldName, statName, exportDataProperties);
        }

        #endregion Commands

        #region Suppress

        /// <summary>
        /// Command that applies suppressions specified by RadGridView (SuppressSettingsList see later).
        /// </summary>
        public DelegateCommand SuppressCommand
        {
            get { return suppressCommand; }
            set
            {
                if (object.Equals(suppressCommand, value))
                    return;

                suppressCommand = value;
                RaisePropertyChanged(nameof(SuppressCommand));
            }
        }

        /// <summary>
        /// Command that clears all suppressions and applies the result.
        /// </summary>
        public DelegateCommand ClearSuppressionsCommand
        {
            get { return clearSuppressionsCommand; }
            set
            {
                if (object.Equals(clearSuppressionsCommand, value))
                    return;

                clearSuppressionsCommand = value;
                RaisePropertyChanged(nameof(ClearSuppressionsCommand));
            }
        }

        /// <summary>
        /// Determines whether suppressions can be applied.
        /// </summary>
        protected bool canSuppress(object parameter)
        {
            // Allows suppression only while no other suppression is running.
            return this.State == States.Idle;
        }

        /// <summary>
        /// Clears all suppressions and applies the result.
        /// </summary>
        protected void clearSuppressions(object parameter)
        {
            // With clearAll every suppress cell is set to false in the rows themselves; suppress
            // then rebuilds the list from those rows and posts it empty.
            getSuppressSettingsList(clearAll: true);
            this.suppress(null);
        }

        /// <summary>
        /// Determines whether suppressions can be cleared.
        /// </summary>
        protected bool canClearSuppressions(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Applies suppressions specified by RadGridView.
        /// Suppressed fields are determined by ColumnName which looks like "suppress <statistics name>"
        /// </summary>
        /// <param name="parameter">not used</param>
        protected void suppress(object parameter)
        {
            try
            {
                // State switches to Suppression before the request, so canSuppress refuses a
                // second run until the finally block resets it.
                this.State = States.Suppression;
                // ActiveJobsCount is raised here and lowered again only if the request fails.
                Owner.ActiveJobsCount++;
                var suppressSettings = getSuppressSettingsList();
                // Sends the suppression list for this node to the service, together with the
                // owner's suppress job table name.
                ServiceDispatcher.DefaultApi.ProfilerGenerateSuppressionPost(Owner.JobSuppressTableName, Owner.ProjectName, Owner.Name, suppressSettings);
            }
            catch (Exception ex)
            {
                Owner.ActiveJobsCount--;
                ErrorsLog.AddError(Owner.ProjectName, ex);
            }
            finally
            {
                // Runs on success and on failure, so State never stays at Suppression.
                State = States.Idle;
            }
        }

        private SuppressSettingsList getSuppressSettingsList(bool clearAll = false)
        {
            var suppressSettingsList = new SuppressSettingsList();

            // Walks every row and every column, collecting each ticked "suppress" cell as a field
            // and statistic pair.
            for (int ri = 0; ri < VirtualData.RowCount; ri++)
            {
                DynamicDataRow dataRow = VirtualData.GetRowAt(ri);

                for (int ci = 0; ci < VirtualData.ColCount; ci++)
                {
                    string colName = VirtualData.GetColName(ci);
                    if (colName.StartsWith("suppress "))
                    {
                        if (clearAll)
                            dataRow[colName] = false;
                        // The cell value is cast to bool, so each "suppress" column has to hold
                        // booleans.
                        if ((bool)dataRow[colName])
                        {
                            string fieldName = dataRow["field name"].ToString();
                            // Strips the 9-character "suppress " prefix. Example: column "suppress
                            // min" ticked in a row whose "field name" is "age" gives
                            // SuppressSettings("age", "min").
                            string statName = colName.Substring(("suppress ").Length);

                            var suppress = new SuppressSettings(fieldName, statName);
                            suppressSettingsList.Add(suppress);
                        }
                    }
                }
            }
            return suppressSettingsList;
        }

        public DelegateCommand ExportCommand
        {
            get { return exportCommand; }
            set
            {
                if (object.Equals(exportCommand, value))
                    return;

                exportCommand = value;
                RaisePropertyChanged(nameof(ExportCommand));
            }
        }

        public DelegateCommand ExportProfilerDetailsCommand
        {
            get { return exportProfilerDetailsCommand; }
            set
            {
                if (object.Equals(exportProfilerDetailsCommand, value))
                    return;

                exportProfilerDetailsCommand = value;
                RaisePropertyChanged(nameof(ExportProfilerDetailsCommand));
            }
        }

        #endregion Suppress

        #region Delegates
        /// <summary>
        /// Delegate that is called once suppressions have been completed.
        /// </summary>
        public delegate void OnSuppressedDelegate();
        #endregion Delegates        
    }
}
