/*
 * Holds one match node's results for the results view. Five kinds of result (exact groups, groups,
 * pairs, compact pairs and final) are each fetched from the service a range of records at a time
 * through a VirtualData source and shown in a Telerik grid. The view assigns the grid properties.
 * InitResults then asks the service which results exist, loads each kind's column attributes,
 * creates its data source and binds it into its grid. ClearResults drops the sources and empties
 * the grids, and RebindResults refreshes them. The selected tab picks the export button label, and
 * the export command builds a data-source node of the chosen type and opens it in a modal dialog
 * whose pricing comes from the groups row count.
 */
using cymetix.talviza.Helpers;
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ServiceClient.GridHelpers;
using cymetix.talviza.View;
using cymetix.talviza.ViewModel.Licencing;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using cymetix.talviza.Localization;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class MatchedData : ProjectDataset
    {
        /// <summary>
        /// Kind strings sent to the matching service; each one selects which result set is
        /// described or paged.
        /// </summary>
        public const string RESULT_KIND_EXACT = "exact";
        public const string RESULT_KIND_GROUPS = "groups";
        public const string RESULT_KIND_PAIRS = "pairs";
        public const string RESULT_KIND_PAIRS_COMPACT = "pairs_compact";
        public const string RESULT_KIND_FINAL = "final";

        public const string FINAL_RESULTS_KIND_ALL = "all";
        public const string FINAL_RESULTS_KIND_UNIQUE = "unique";
        public const string FINAL_RESULTS_KIND_UNIQUE_AND_GOLDEN = "unique_and_golden";

        /// <summary>
        /// Shared licensing instance; InitResults sets its ViewingResults flag once the results
        /// have loaded without error.
        /// </summary>
        LicensingViewModel licensingViewModel = LicensingViewModel.GetInstance();

        public string SpentTimeViewingResultsText
        {
            get => "brba";
        }

        public LicensingViewModel LicensingViewModel
        {
            get => licensingViewModel;
        }

        /// <summary>
        /// Follows the node name, and the MatchNode setter raises Header so that a bound header
        /// updates when the node is assigned.
        /// </summary>
        public override string Header
        {
            get => MatchNode.Name;
        }

        /// <summary>
        /// Created once in the constructor. Its can-execute check returns true, so the command is
        /// always enabled.
        /// </summary>
        private DelegateCommand exportCommand;
        public DelegateCommand ExportCommand
        {
            get
            {
                return exportCommand;
            }
            set
            {
                if (exportCommand == value)
                    return;
                exportCommand = value;
                RaisePropertyChanged("ExportCommand");
            }
        }

        /// <summary>
        /// Holds the node made by the last export; an export parameter that matches no case leaves
        /// it as it was.
        /// </summary>
        private DatasourceNode exportDataSource;
        public DatasourceNode ExportDataSource
        {
            get
            {
                return exportDataSource;
            }
            set
            {
                if (exportDataSource == value)
                    return;
                exportDataSource = value;
                RaisePropertyChanged("ExportDataSource");
            }
        }

        private MatchNode matchNode;
        public MatchNode MatchNode
        {
            get
            {
                return matchNode;
            }
            private set
            {
                if (matchNode == value)
                    return;
                matchNode = value;
                RaisePropertyChanged("Header");
                RaisePropertyChanged("MatchNode");
            }
        }

        /// <summary>
        /// Paged sources, one per result kind. InitResults and InitFinalResults create them, and
        /// ClearResults sets them back to null. Each setter raises a change only when the reference
        /// differs.
        /// </summary>
        private VirtualData groups;
        public VirtualData Groups
        {
            get
            {
                return groups;
            }
            set
            {
                if (groups == value)
                    return;
                groups = value;
                RaisePropertyChanged("Groups");
            }
        }

        private VirtualData pairs;
        public VirtualData Pairs
        {
            get
            {
                return pairs;
            }
            set
            {
                if (pairs == value)
                    return;
                pairs = value;
                RaisePropertyChanged("Pairs");
            }
        }

        private VirtualData pairsCompact;
        public VirtualData PairsCompact
        {
            get
            {
                return pairsCompact;
            }
            set
            {
                if (pairsCompact == value)
                    return;
                pairsCompact = value;
                RaisePropertyChanged("PairsCompact");
            }
        }

        private VirtualData exactGroups;
        public VirtualData ExactGroups
        {
            get
            {
                return exactGroups;
            }
            set
            {
                if (exactGroups == value)
                    return;
                exactGroups = value;
                RaisePropertyChanged("ExactGroups");
            }
        }

        private VirtualData finalResults;
        public VirtualData FinalResults
        {
            get
            {
                return finalResults;
            }
            set
            {
                if (finalResults == value)
                    return;
                finalResults = value;
                RaisePropertyChanged("FinalResults");
            }
        }

        /// <summary>
        /// Grid controls are assigned from outside. InitResults, RebindResults and ClearResults act
        /// on whichever grid is held at the time, so a grid set after InitResults is not bound to
        /// its source by this class until the next init.
        /// </summary>
        private RadGridView pairsRadGridView;
        public RadGridView PairsRadGridView
        {
            get
            {
                return pairsRadGridView;
            }
            set
            {
                if (pairsRadGridView == value)
                    return;
                pairsRadGridView = value;
                RaisePropertyChanged("PairsRadGridView");
            }
        }

        /// <summary>
        /// Column attributes for the pairs result, loaded from the service in InitResults; the
        /// private setter means only this class replaces them.
        /// </summary>
        private List<MatchingResultColumn> pairsMatchingResultColumnList;
        public List<MatchingResultColumn> PairsMatchingResultColumnList
        {
            get
            {
                return pairsMatchingResultColumnList;
            }
            private set
            {
                if (PairsMatchingResultColumnList == value)
                    return;
                pairsMatchingResultColumnList = value;
                RaisePropertyChanged("PairsMatchingResultColumnList");
            }
        }

        private RadGridView pairsCompactRadGridView;
        public RadGridView PairsCompactRadGridView
        {
            get
            {
                return pairsCompactRadGridView;
            }
            set
            {
                if (pairsCompactRadGridView == value)
                    return;
                pairsCompactRadGridView = value;
                RaisePropertyChanged("PairsCompactRadGridView");
            }
        }

        private List<MatchingResultColumn> pairsCompactMatchingResultColumnList;
        public List<MatchingResultColumn> PairsCompactMatchingResultColumnList
        {
            get
            {
                return pairsCompactMatchingResultColumnList;
            }
            private set
            {
                if (PairsCompactMatchingResultColumnList == value)
                    return;
                pairsCompactMatchingResultColumnList = value;
                RaisePropertyChanged("PairsCompactMatchingResultColumnList");
            }
        }

        private RadGridView exactGroupsRadGridView;
        public RadGridView ExactGroupsRadGridView
        {
            get
            {
                return exactGroupsRadGridView;
            }
            set
            {
                if (exactGroupsRadGridView == value)
                    return;
                exactGroupsRadGridView = value;
                RaisePropertyChanged("ExactGroupsRadGridView");
            }
        }

        private List<MatchingResultColumn> exactGroupsMatchingResultColumnList;
        public List<MatchingResultColumn> ExactGroupsMatchingResultColumnList
        {
            get
            {
                return exactGroupsMatchingResultColumnList;
            }
            private set
            {
                if (ExactGroupsMatchingResultColumnList == value)
                    return;
                exactGroupsMatchingResultColumnList = value;
                RaisePropertyChanged("ExactGroupsMatchingResultColumnList");
            }
        }

        private RadGridView groupsRadGridView;
        public RadGridView GroupsRadGridView
        {
            get
            {
                return groupsRadGridView;
            }
            set
            {
                if (groupsRadGridView == value)
                    return;
                groupsRadGridView = value;
                RaisePropertyChanged("GroupsRadGridView");
            }
        }

        private List<MatchingResultColumn> groupsMatchingResultColumnList;
        public List<MatchingResultColumn> GroupsMatchingResultColumnList
        {
            get
            {
                return groupsMatchingResultColumnList;
            }
            private set
            {
                if (GroupsMatchingResultColumnList == value)
                    return;
                groupsMatchingResultColumnList = value;
                RaisePropertyChanged("GroupsMatchingResultColumnList");
            }
        }

        private RadGridView finalResultsRadGridView;
        public RadGridView FinalResultsRadGridView
        {
            get
            {
                return finalResultsRadGridView;
            }
            set
            {
                if (finalResultsRadGridView == value)
                    return;
                finalResultsRadGridView = value;
                RaisePropertyChanged("FinalResultsRadGridView");
            }
        }

        private List<MatchingResultColumn> finalResultsColumnList;
        public List<MatchingResultColumn> FinalResultsColumnList
        {
            get
            {
                return finalResultsColumnList;
            }
            private set
            {
                if (FinalResultsColumnList == value)
                    return;
                finalResultsColumnList = value;
                RaisePropertyChanged("FinalResultsColumnList");
            }
        }

        private int selectedExportTypeIndex;
        public int SelectedExportTypeIndex
        {
            get
            {
                return selectedExportTypeIndex;
            }
            set
            {
                if (selectedExportTypeIndex == value)
                    return;
                selectedExportTypeIndex = value;
                RaisePropertyChanged("SelectedExportTypeIndex");
            }
        }

        private int selectedTabIndex;
        public int SelectedTabIndex
        {
            get
            {
                return selectedTabIndex;
            }
            set
            {
                if (selectedTabIndex == value)
                    return;
                selectedTabIndex = value;
                RaisePropertyChanged("SelectedTabIndex");
                // Maps tab positions 0 to 4 to the export button label, and any other index keeps
                // the previous label. Example: switching to tab 2 sets Export Pairs.
                switch (selectedTabIndex)
                {
                    case 0:
                        ExportButtonText = "Export Results";
                        break;
                    case 1:
                        ExportButtonText = "Export Exact Matches";
                        break;
                    case 2:
                        ExportButtonText = "Export Pairs";
                        break;
                    case 3:
                        ExportButtonText = "Export Compact Pairs";
                        break;
                    case 4:
                        ExportButtonText = "Export Final Results";
                        break;
                }
            }
        }

        /// <summary>
        /// Starts with the tab 0 label, which matches the default tab index of 0.
        /// </summary>
        private string exportButtonText = "Export Results";
        public string ExportButtonText
        {
            get
            {
                return exportButtonText;
            }
            set
            {
                // The comparison is ordinal, so a change in letter case counts as a new value.
                if (string.Equals(exportButtonText, value, StringComparison.Ordinal)) return;
                exportButtonText = value;
                RaisePropertyChanged("ExportButtonText");
            }
        }


        public MatchedData(MatchNode matchNode) : base(matchNode)
        {
            // The private setter stores the node and raises both Header and MatchNode changes.
            this.MatchNode = matchNode;
            ExportCommand = new DelegateCommand(export, canExport);
        }

        private void export(object parameter)
        {
            // The command parameter names the target type. A null parameter throws here, and a
            // string that matches no case creates no new node, so a node from an earlier export is
            // used again.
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
            // Null only while no export has yet matched a known type.
            if (ExportDataSource != null)
            {
                // Links the node back to the project owner and to these results, and names it
                // after the match node.
                ExportDataSource.Owner = MatchNode.Owner;
                ExportDataSource.MatchedData = this;
                ExportDataSource.Name = MatchNode.Name;
                RadWindow radWindow = new RadWindow();
                radWindow.Header = Translations.Export;
                radWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                radWindow.DataContext = ExportDataSource;
                // The GUI owner must be a ContentControl, or this cast throws.
                radWindow.Owner = (System.Windows.Controls.ContentControl)MatchNode.Owner.GuiOwner;

                // Pricing is based on the groups row count, so Groups must have been loaded by
                // InitResults before exporting, or this line throws.
                PlainSaasJobInfo plainSaasJobInfo = new PlainSaasJobInfo("dummy job name", 0, Groups.RowCount, 0);
                SaasPricing saasPricing = new SaasPricing(MatchNode.ProjectName, plainSaasJobInfo);

                radWindow.Content = new ExportControl(MatchNode.ProjectName, plainSaasJobInfo, saasPricing);
                // The same pricing object goes to both the dialog content and the export node.
                ExportDataSource.SaasPricing = saasPricing;

                // Modal: the call returns only after the dialog closes.
                radWindow.ShowDialog();
            }
        }

        private bool canExport(object parameter)
        {
            return true;
        }

        public void RebindResults()
        {
            // Refreshes all five grids from their current sources without fetching the column
            // attributes again.
            GridHelpers.RebindGrid(PairsRadGridView);
            GridHelpers.RebindGrid(PairsCompactRadGridView);
            GridHelpers.RebindGrid(ExactGroupsRadGridView);
            GridHelpers.RebindGrid(GroupsRadGridView);
            GridHelpers.RebindGrid(FinalResultsRadGridView);
        }

        public void ClearResults()
        {
            // The sources are dropped before the grids are cleared. The column attribute lists and
            // the node's Locked flag are left as they are.
            Pairs = null;
            PairsCompact = null;
            ExactGroups = null;
            Groups = null;
            FinalResults = null;
            GridHelpers.ClearGrid(PairsRadGridView);
            GridHelpers.ClearGrid(PairsCompactRadGridView);
            GridHelpers.ClearGrid(ExactGroupsRadGridView);
            GridHelpers.ClearGrid(GroupsRadGridView);
            GridHelpers.ClearGrid(FinalResultsRadGridView);
        }

        public void InitResults()
        {
            try
            {
                // Default covers exact groups, groups, pairs and compact pairs, while Final is
                // checked separately, so either set can load without the other.
                MatchResultsExistence matchResultsExistence = ServiceDispatcher.DefaultApi.MatchingMatchResultsExistGet(MatchNode.ProjectName, MatchNode.Name);
                // A null flag throws on this cast and is logged by the catch below, like any
                // service failure.
                if ((bool)matchResultsExistence.Default) // Exact, groups, pairs
                {
                    // The node is locked whenever default results exist; nothing in this class
                    // unlocks it.
                    MatchNode.Locked = true;
                    // Column attributes for each kind are fetched before its data source and grid
                    // are set up.
                    ExactGroupsMatchingResultColumnList = ServiceDispatcher.DefaultApi.MatchingMatchResultsColumnsAttributesGet(MatchNode.ProjectName, MatchNode.Name, RESULT_KIND_EXACT);
                    GroupsMatchingResultColumnList = ServiceDispatcher.DefaultApi.MatchingMatchResultsColumnsAttributesGet(MatchNode.ProjectName, MatchNode.Name, RESULT_KIND_GROUPS);
                    PairsMatchingResultColumnList = ServiceDispatcher.DefaultApi.MatchingMatchResultsColumnsAttributesGet(MatchNode.ProjectName, MatchNode.Name, RESULT_KIND_PAIRS);
                    PairsCompactMatchingResultColumnList = ServiceDispatcher.DefaultApi.MatchingMatchResultsColumnsAttributesGet(MatchNode.ProjectName, MatchNode.Name, RESULT_KIND_PAIRS_COMPACT);
                    // Each source pulls its records through one of the range methods below, and
                    // each of those methods fixes the result kind.
                    Pairs = new VirtualData(getPairsRecordsRange, 128);
                    PairsCompact = new VirtualData(getPairsCompactRecordsRange, 128);
                    ExactGroups = new VirtualData(getExactGroupsRecordsRange, 128);
                    Groups = new VirtualData(getGroupsRecordsRange, 128);
                    GridHelpers.InitGrid(PairsRadGridView, Pairs);
                    GridHelpers.InitGrid(PairsCompactRadGridView, PairsCompact);
                    GridHelpers.InitGrid(ExactGroupsRadGridView, ExactGroups);
                    GridHelpers.InitGrid(GroupsRadGridView, Groups);
                }
                if ((bool)matchResultsExistence.Final)
                {
                    InitFinalResults();
                }
                // Reached only if every call above succeeded; an exception skips this line and is
                // only logged.
                LicensingViewModel.ViewingResults = true;
            }
            catch (Exception e)
            {
                ErrorsLog.AddError(MatchNode.ProjectName, e);
            }
        }

        /// <summary>
        /// Public so that final results can be loaded on their own. Unlike InitResults it has no
        /// try/catch, so a service error reaches the caller when it is called directly.
        /// </summary>
        public void InitFinalResults()
        {
            FinalResultsColumnList = ServiceDispatcher.DefaultApi.MatchingMatchResultsColumnsAttributesGet(MatchNode.ProjectName, MatchNode.Name, RESULT_KIND_FINAL);
            FinalResults = new VirtualData(getFinalRecordsRange, 128);
            GridHelpers.InitGrid(FinalResultsRadGridView, FinalResults);
        }

        /// <summary>
        /// The range getters have the fetch signature that VirtualData receives; each one only
        /// fixes the kind string.
        /// </summary>
        RecordsRange getPairsRecordsRange(int fromRecord, int count, out int totalCount)
        {
            return getResultsRecordsRange(fromRecord, count, out totalCount, RESULT_KIND_PAIRS);
        }

        RecordsRange getPairsCompactRecordsRange(int fromRecord, int count, out int totalCount)
        {
            return getResultsRecordsRange(fromRecord, count, out totalCount, RESULT_KIND_PAIRS_COMPACT);
        }

        RecordsRange getExactGroupsRecordsRange(int fromRecord, int count, out int totalCount)
        {
            return getResultsRecordsRange(fromRecord, count, out totalCount, RESULT_KIND_EXACT);
        }

        RecordsRange getGroupsRecordsRange(int fromRecord, int count, out int totalCount)
        {
            return getResultsRecordsRange(fromRecord, count, out totalCount, RESULT_KIND_GROUPS);
        }
        RecordsRange getFinalRecordsRange(int fromRecord, int count, out int totalCount)
        {
            return getResultsRecordsRange(fromRecord, count, out totalCount, RESULT_KIND_FINAL);
        }

        /// <summary>
        /// Fetches one range of records of the given kind and reports the total count that the
        /// paged source uses.
        /// </summary>
        RecordsRange getResultsRecordsRange(int fromRecord, int count, out int totalCount, string kind)
        {
            try
            {
                // Without a project name, no request is made: the total is 0 and the range is
                // built with null fields.
                if (!string.IsNullOrEmpty(MatchNode.ProjectName))
                {
                    RecordsRange recordsRange = ServiceDispatcher.DefaultApi.MatchingMatchResultsGet(MatchNode.ProjectName, MatchNode.Name, kind, fromRecord, count);
                    // A missing TotalRecordCount becomes 0 through GetValueOrDefault; for example,
                    // a response with TotalRecordCount null reports totalCount 0.
                    totalCount = recordsRange.TotalRecordCount.GetValueOrDefault();
                    return recordsRange;
                }
                totalCount = 0;
                return new RecordsRange(null, null, null);
            }
            catch (Exception e)
            {
                // The failure is logged and turned into an empty range with a total of zero, so
                // the exception does not reach the paged source and the grid shows no rows.
                ErrorsLog.AddError(MatchNode.ProjectName, e);
                totalCount = 0;
                return new RecordsRange(new List<string>(), 0, new List<Item>());
            }
        }
    }
}
