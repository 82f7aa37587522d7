/*
 * Acts as the view model of one matching node in a project diagram. It holds the inputs that feed
 * the node, the column mappings between them, the matching rule sets, the golden-record and
 * replace rules and the final-results settings, and exposes commands the editor binds to. Most
 * edits pass through these sub-models and end in SaveSettings, which packs them into one
 * MatchingParameters object and posts it to the service, except while the project is loading.
 * Loading takes two steps: Load keeps the saved settings and copies the simple values, then
 * RestoreLoadedSettings pushes the settings into the sub-models against the inputs already in
 * InputDataList. Long operations run on the server as named jobs, and OnJobFinished turns editing
 * back on and reloads the results.
 */
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ServiceClient.GridHelpers;
using cymetix.talviza.ViewModel.Project.Transformations;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows;
using IO.Swagger.Client;
using IO.Swagger.Api;
using cymetix.talviza.Helpers;
using System.Threading;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    /// <summary>
    /// ActiveJobsCount, CancelVisibility, ProgressVisibility, ImportCancelProgressControlVisibility
    /// and Cancel are inherited members. Each field-backed property below raises PropertyChanged
    /// only when the new value differs from the stored one.
    /// </summary>
    public class MatchNode : ProgressNode
    {
        /// <summary>
        /// Sent as the multiple-records flag inside MatchingParameters and restored from
        /// MatchingParameters.Multiple in Load.
        /// </summary>
        private bool multipleOverwriteRecords;
        /// <summary>
        /// Starts Hidden; nothing in this class changes it except the property setter.
        /// </summary>
        private Visibility importExportButtonVisibility = Visibility.Hidden;
        /// <summary>
        /// The constructor assigns no command here, so it stays null until something sets
        /// BetweenCommand.
        /// </summary>
        private DelegateCommand betweenCommand;

        // Result data - value
        private List<IInputData> inputDataList = new List<IInputData>();
        /// <summary>
        /// Created in the constructor with a reference back to this node; it owns the mapped-column
        /// rows and the column link info.
        /// </summary>
        private DatasourceMatchLinksModel datasourceMatchLinksModel;
        private MatchingRuleSetListModel matchingRuleSetList;
        private MatchNodeSettings loadedMatchNodeSettings;
        private MatchedData matchedData;
        private MatchDetermineRecordRuleListModel matchDetermineRecordRuleListModel;
        /// <summary>
        /// Created inline, so it exists before any input is added; RestoreLoadedSettings fills it
        /// from the saved replace rules.
        /// </summary>
        private MatchReplaceRuleListModel matchReplaceRuleListModel = new MatchReplaceRuleListModel();
        /// <summary>
        /// Created inline with its default settings, then replaced in RestoreLoadedSettings by one
        /// built from the saved final-results settings.
        /// </summary>
        private FinalResultsModel finalResultsModel = new FinalResultsModel();

        // Result Data - GUI
        private RadGridView mappedColumnsGridView;
        private RadGridView matchingRulesGridView;

        /// <summary>
        /// Starts false, so the run command stays disabled until the first InvalidateCanRun(true).
        /// </summary>
        private bool canRunMatching;
        private bool editingEnabled = true;
        private DelegateCommand addSingleRuleCommand;
        private DelegateCommand removeSingleRuleCommand;
        private DelegateCommand runMatchingCommand;
        private DelegateCommand addRulesSetCommand;
        private DelegateCommand removeRulesSetCommand;
        private DelegateCommand runDeterminingGoldenRecordsCommand;
        private DelegateCommand buildFinalResultsCommand;
        private DelegateCommand mapCommand;

        /// <summary>
        /// Defaults to true; Load overrides it only when the saved parameters carry a value.
        /// </summary>
        private bool allRecordsInGroupMustBeSimilar = true;

        // job names settings
        public string JobMatchName
        {
            // Built from UniqueIdentifier; buildFinalResults also starts its job under this name,
            // so a match run and a final-results build share one job name.
            get
            {
                return "run_match_" + this.UniqueIdentifier;
            }
        }

        public string JobDetermineGoldenRecordsName
        {
            // Built from UniqueIdentifier; unlike the match job name, this one contains a space.
            get
            {
                return "determine golden records_" + this.UniqueIdentifier;
            }
        }

        /// <summary>
        /// Name of the job this node started last, the one the editor's Cancel stops.
        /// </summary>
        public string RunningJobName { get; private set; }

        /// <summary>
        /// Builds the sub-models before anything can use them. MatchingRuleSetList and
        /// RunMatchingCommand must both exist before InvalidateCanRun runs, because it reads both.
        /// The add and remove rule commands have no can-execute predicate, so they are always
        /// enabled and check their own preconditions when run.
        /// </summary>
        public MatchNode()
        {
            this.Height = 40;

            this.initImage(SvgImageKind.Match);
            this.MatchingRuleSetList = new MatchingRuleSetListModel(this);

            this.AddSingleRuleCommand = new DelegateCommand(this.AddSingleRule);
            this.RemoveSingleRuleCommand = new DelegateCommand(this.RemoveSingleRule);
            this.RunMatchingCommand = new DelegateCommand(this.RunMatching, this.CanRunMatching);
            this.AddRulesSetCommand = new DelegateCommand(this.AddRulesSet, this.CanAddRulesSet);
            this.RemoveRulesSetCommand = new DelegateCommand(this.RemoveRulesSet, this.CanRemoveRulesSet);
            this.MapCommand = new DelegateCommand(this.map, this.CanMap);
            this.RunDeterminingGoldenRecordsCommand = new DelegateCommand(this.RunDeterminingGoldenRecords, this.CanRunDeterminingGoldenRecords);
            this.BuildFinalResultsCommand = new DelegateCommand(this.buildFinalResults, this.CanBuildFinalResults);

            this.MatchedData = new MatchedData(this);
            this.DatasourceMatchLinksModel = new DatasourceMatchLinksModel(this);
            this.MatchDetermineRecordRuleListModel = new MatchDetermineRecordRuleListModel();
        }

        public bool MultipleOverwriteRecords
        {
            get
            {
                return this.multipleOverwriteRecords;
            }
            set
            {
                if (this.multipleOverwriteRecords == value)
                    return;

                this.multipleOverwriteRecords = value;
                this.RaisePropertyChanged("MultipleOverwriteRecords");
            }
        }

        public Visibility ImportExportButtonVisibility
        {
            get
            {
                return this.importExportButtonVisibility;
            }
            set
            {
                if (this.importExportButtonVisibility == value)
                    return;

                this.importExportButtonVisibility = value;
                this.RaisePropertyChanged("ImportExportButtonVisibility");
            }
        }

        public DelegateCommand BetweenCommand
        {
            get
            {
                return this.betweenCommand;
            }
            set
            {
                if (object.Equals(this.betweenCommand, value))
                    return;
                this.betweenCommand = value;
                this.RaisePropertyChanged("BetweenCommand");
            }
        }

        /// <summary>
        /// Finds the input that owns a link by reference equality, searching each input's
        /// MatchColumnLinks in list order. It returns the first owner found and breaks out of both
        /// loops at once. It returns null when no input owns the link.
        /// </summary>
        private IInputData findInputData(MatchColumnLinkModel matchColumnLinkModel)
        {
            IInputData resultInputData = null;
            foreach (IInputData inputData in this.InputDataList)
            {
                foreach (MatchColumnLinkModel columnLink in inputData.MatchColumnLinks)
                {
                    if (object.ReferenceEquals(matchColumnLinkModel, columnLink))
                    {
                        resultInputData = inputData;
                        break;
                    }
                }
                if (resultInputData != null)
                    break;
            }
            return resultInputData;
        }

        /// <summary>
        /// A link that no current input owns, for example one from an input already removed, is
        /// ignored.
        /// </summary>
        public void ColumnLinkUpdated(MatchColumnLinkModel matchColumnLinkModel)
        {
            IInputData foundInputData = this.findInputData(matchColumnLinkModel);
            if (foundInputData != null)
                this.DatasourceMatchLinksModel.UpdateMappedColumn(foundInputData, matchColumnLinkModel);
        }

        /// <summary>
        /// Despite the parameter name, this compares the argument with each input's
        /// ImportTableName, ignoring case, and returns that input's position. When nothing matches
        /// it returns 0, which looks the same as a match on the first input. For inputs Customers
        /// and Orders, "orders" gives 1 and "Items" gives 0.
        /// </summary>
        public int GetColumnIndex(string columnName)
        {
            int result = 0;
            for (int index = 0; index < this.InputDataList.Count; index++)
            {
                if (this.InputDataList[index].ImportTableName.ToLowerInvariant() == columnName.ToLowerInvariant())
                {
                    result = index;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads ColumnName straight from OutputColumns with no range check, so inputIndex must be
        /// a valid position in that collection.
        /// </summary>
        public static string GetInputColumnName(IInputData inputData, int inputIndex)
        {
            return inputData.OutputColumns[inputIndex].ColumnName;
        }

        /// <summary>
        /// Matches on each column's Name, ignoring case, and returns the position of the first
        /// match, or -1 when none matches. For columns Id, Email, "EMAIL" gives 1 and "Phone" gives
        /// -1.
        /// </summary>
        public static int GetInputColumnIndex(IInputData inputData, string columnName)
        {
            int result = -1;
            int index = 0;
            foreach (ImportedColumnsPostSelector column in inputData.OutputColumns)
            {
                if (column.Name.ToLowerInvariant() == columnName.ToLowerInvariant())
                {
                    result = index;
                    break;
                }
                index++;
            }
            return result;
        }

        /// <summary>
        /// Appends the input first, because initNode rebuilds the link matrix and GUI mapping from
        /// the whole InputDataList, including the new entry.
        /// </summary>
        public void AddInputData(IInputData inputData)
        {
            this.InputDataList.Add(inputData);
            this.initNode(inputData);
        }

        /// <summary>
        /// The input leaves the list and the link model before the server is told to drop its
        /// inconsistent data. If that call fails with an ApiException, the error is logged and the
        /// removal still goes on. The method then unlocks the node, clears the match results,
        /// refreshes the rule grids, drops the input from the record and replace rules, and saves.
        /// </summary>
        public void RemoveInputData(IInputData inputData)
        {
            this.InputDataList.Remove(inputData);
            this.DatasourceMatchLinksModel.RemoveDataSource(inputData);

            try
            {
                ServiceDispatcher.DefaultApi.ProjectsRemoveInconsistentDataPost(this.Owner.ProjectName, this.Name);
            } catch (ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
            }

            this.Locked = false;
            this.MatchedData.ClearResults();
            this.MatchingRuleSetList.RefreshForGui();

            // Taken after RemoveDataSource, so the link info no longer includes the removed input
            // when the rule models prune it.
            NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo = this.DatasourceMatchLinksModel.GetDataSourceMatchColumnsLinkInfo(this);
            this.MatchDetermineRecordRuleListModel.RemoveInputData(nodeMatchColumnsLinkInfo, inputData);
            this.MatchReplaceRuleListModel.RemoveInputData(nodeMatchColumnsLinkInfo, inputData);

            this.SaveSettings();
        }

        /// <summary>
        /// AddInputData and RemoveInputData change this list in place, which raises no
        /// PropertyChanged; only AddInputData notifies, through OnInputDataChanged in initNode.
        /// </summary>
        public List<IInputData> InputDataList
        {
            get
            {
                return this.inputDataList;
            }
            private set
            {
                if (object.Equals(this.InputDataList, value))
                    return;
                this.inputDataList = value;
                this.RaisePropertyChanged("InputDataList");
            }
        }

        public DatasourceMatchLinksModel DatasourceMatchLinksModel
        {
            get
            {
                return this.datasourceMatchLinksModel;
            }
            private set
            {
                if (object.Equals(this.datasourceMatchLinksModel, value))
                    return;
                this.datasourceMatchLinksModel = value;
                this.RaisePropertyChanged("DatasourceMatchLinksModel");
            }
        }

        public MatchingRuleSetListModel MatchingRuleSetList
        {
            get
            {
                return this.matchingRuleSetList;
            }
            set
            {
                if (object.Equals(this.matchingRuleSetList, value))
                    return;
                this.matchingRuleSetList = value;
                this.RaisePropertyChanged("MatchingRuleSetList");
            }
        }

        /// <summary>
        /// Null until Load runs, and RestoreLoadedSettings dereferences it, so Load must come
        /// first.
        /// </summary>
        public MatchNodeSettings LoadedMatchNodeSettings
        {
            get
            {
                return this.loadedMatchNodeSettings;
            }
            private set
            {
                if (object.Equals(this.loadedMatchNodeSettings, value))
                    return;
                this.loadedMatchNodeSettings = value;
                this.RaisePropertyChanged("LoadedMatchNodeSettings");
            }
        }

        public MatchedData MatchedData
        {
            get
            {
                return this.matchedData;
            }
            private set
            {
                if (object.Equals(this.matchedData, value))
                    return;
                this.matchedData = value;
                this.RaisePropertyChanged("MatchedData");
            }
        }


        public MatchDetermineRecordRuleListModel MatchDetermineRecordRuleListModel
        {
            get
            {
                return this.matchDetermineRecordRuleListModel;
            }
            private set
            {
                if (object.Equals(this.matchDetermineRecordRuleListModel, value))
                    return;
                this.matchDetermineRecordRuleListModel = value;
                this.RaisePropertyChanged("MatchDetermineRecordRuleListModel");
            }
        }

        public MatchReplaceRuleListModel MatchReplaceRuleListModel
        {
            get
            {
                return this.matchReplaceRuleListModel;
            }
            private set
            {
                if (object.Equals(this.matchReplaceRuleListModel, value))
                    return;
                this.matchReplaceRuleListModel = value;
                this.RaisePropertyChanged("MatchReplaceRuleListModel");
            }
        }

        public FinalResultsModel FinalResultsModel
        {
            get
            {
                return this.finalResultsModel;
            }
            private set
            {
                if (object.Equals(this.finalResultsModel, value))
                    return;
                this.finalResultsModel = value;
                this.RaisePropertyChanged("FinalResultsModel");
            }
        }

        public RadGridView MappedColumnsGridView
        {
            get
            {
                return this.mappedColumnsGridView;
            }
            set
            {
                if (object.Equals(this.mappedColumnsGridView, value))
                    return;
                this.mappedColumnsGridView = value;
                this.RaisePropertyChanged("MappedColumnsGridView");
            }
        }

        public RadGridView MatchingRulesGridView
        {
            get
            {
                return this.matchingRulesGridView;
            }
            set
            {
                if (object.Equals(this.matchingRulesGridView, value))
                    return;
                this.matchingRulesGridView = value;
                this.RaisePropertyChanged("MatchingRulesGridView");
            }
        }

        /// <summary>
        /// Turned off when a match run starts. It comes back on in handleData, on a failed start,
        /// or in Cancel when no active jobs remain.
        /// </summary>
        public bool EditingEnabled
        {
            get
            {
                return this.editingEnabled;
            }
            set
            {
                if (this.editingEnabled == value)
                    return;
                this.editingEnabled = value;
                this.RaisePropertyChanged("EditingEnabled");
            }
        }

        /// <summary>
        /// Passed to the service as the last MatchingParameters argument.
        /// </summary>
        public bool AllRecordsInGroupMustBeSimilar
        {
            get
            {
                return this.allRecordsInGroupMustBeSimilar;
            }
            set
            {
                if (this.allRecordsInGroupMustBeSimilar == value)
                    return;
                this.allRecordsInGroupMustBeSimilar = value;
                this.RaisePropertyChanged("AllRecordsInGroupMustBeSimilar");
            }
        }

        /// <summary>
        /// Only inputs whose table name equals colName exactly (case-sensitive) are handled. The
        /// output index is the row's own position in MappedColumns.
        /// </summary>
        public void ColumnOrdinalChanged(string colName, DynamicDataRow dynamicDataRow, int selectedIndex)
        {
            foreach (IInputData inputData in this.InputDataList)
            {
                if (inputData.ImportTableName == colName)
                {
                    bool remapNeeded;
                    // If the row is not in MappedColumns, IndexOf passes -1 through unchanged. The
                    // GUI mapping is rebuilt only when the link model reports through remapNeeded
                    // that the change requires it. Each input with a matching table name is
                    // handled in turn.
                    this.DatasourceMatchLinksModel.ColumnOrdinalChanged(inputData, this.DatasourceMatchLinksModel.MappedColumns.IndexOf(dynamicDataRow), selectedIndex, out remapNeeded);
                    if (remapNeeded)
                        this.DatasourceMatchLinksModel.RemapColumnsForGui(this.InputDataList, this.Node_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Notifies the OnInputDataChanged subscriber first. It then builds links for the new
        /// input, regenerates the matrix across all inputs, remaps the grid, refreshes the rules
        /// and saves. The matrix has to exist before RemapColumnsForGui lays it out.
        /// </summary>
        private void initNode(IInputData inputData)
        {
            if (this.OnInputDataChanged != null)
                this.OnInputDataChanged();

            // initing links for new datasource...
            this.DatasourceMatchLinksModel.InitColumnLinks(inputData, this);
            this.DatasourceMatchLinksModel.GenerateDataSourcesMatrix(this.InputDataList, this.Node_PropertyChanged);

            this.DatasourceMatchLinksModel.RemapColumnsForGui(this.InputDataList, this.Node_PropertyChanged);

            this.MatchingRuleSetList.RefreshForGui();
            this.SaveSettings();
        }

        public void DatasourceItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ImportedTable")
            {
            }
        }

        /// <summary>
        /// The job status is not inspected, so every finished job gets the same handling.
        /// </summary>
        public override void OnJobFinished(JobStatus jobStatus)
        {
            this.handleData();
        }

        /// <summary>
        /// Re-enables editing and makes this the selected node. It then reloads results and asks
        /// the service again whether match results exist (through InitOrRefreshGoldenRuleSettings).
        /// It hides Cancel and re-enables Run subject to the empty-rule-set check. Finally it
        /// returns the project to the Normal state.
        /// </summary>
        private void handleData()
        {
            this.EditingEnabled = true;
            this.Owner.SelectedNode = this;
            this.MatchedData.InitResults();
            this.InitOrRefreshGoldenRuleSettings();
            this.CancelVisibility = Visibility.Hidden;
            this.InvalidateCanRun(true);
            this.Owner.State = ProjectViewModel.StatesKind.Normal;
        }

        /// <summary>
        /// Gathers each sub-model's current state into one MatchingParameters object. SaveSettings
        /// posts this object and Load and RestoreLoadedSettings read its saved form back. Reading
        /// from the backing field multipleOverwriteRecords gives the same value as the property.
        /// </summary>
        public MatchingParameters GetMatchingParameters()
        {
            List<DatasourceMatchLink> matchingLinks = DatasourceMatchLinksModel.GetDatasourceMatchLinks(InputDataList);

            List<MatchingRules> matchingRules = MatchingRuleSetList.GetMatchingRulesList();

            NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo = this.DatasourceMatchLinksModel.GetDataSourceMatchColumnsLinkInfo(this);

            List<MatchingInputNode> inputNodes = getInputNodes();

            List<MatchDetermineRecordRule> determineRecordRules = MatchDetermineRecordRuleListModel.GetDetermineRecordRules();

            List<MatchReplaceRule> replaceRules = MatchReplaceRuleListModel.GetMatchReplaceRulesList();

            MatchFinalResultsSettings matchFinalResultsSettings = FinalResultsModel.GetSettings();

            return new MatchingParameters(this.Name, inputNodes, matchingLinks, nodeMatchColumnsLinkInfo, matchingRules, multipleOverwriteRecords, determineRecordRules, replaceRules, matchFinalResultsSettings, allRecordsInGroupMustBeSimilar);
        }

        /// <summary>
        /// Only DatasourceNode and TransformationContainerItem inputs are included, so the result
        /// can be shorter than InputDataList. DatasourceNode is tested first, so an input that is
        /// both counts as Data.
        /// </summary>
        private List<MatchingInputNode> getInputNodes()
        {
            List<MatchingInputNode> result = new List<MatchingInputNode>();
            
            foreach (IInputData inputData in this.InputDataList)
            {
                if (inputData is DatasourceNode)
                    result.Add(new MatchingInputNode(inputData.ImportTableName, MatchingInputNode.NodeTypeEnum.Data));
                else if (inputData is TransformationContainerItem)
                    result.Add(new MatchingInputNode(inputData.ImportTableName, MatchingInputNode.NodeTypeEnum.Transformation));
            }

            return result;
        }

        /// <summary>
        /// Nothing is posted while the project is loading. This keeps nodes
        /// that are loaded but not yet restored from writing back partial settings. Only
        /// ApiException is caught; any other exception reaches the caller.
        /// </summary>
        public override void SaveSettings()
        {
            if (Owner.State == ProjectViewModel.StatesKind.Loading)
            {
                return;
            }

            try { 
                MatchingParameters matchingParameters = this.GetMatchingParameters();

                // Sends the node position, converted from double to decimal, together with the
                // full parameter set on every save.
                ServiceDispatcher.DefaultApi.MatchingSaveMatchingNodePost((decimal)this.Position.X, (decimal)this.Position.Y, this.ProjectName, this.Name, matchingParameters);
            } catch (ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
            }
        }

        /// <summary>
        /// Copies only scalar values now; the nullable flags keep their current values when the
        /// saved ones have none. The node's Name becomes the saved MatchNodeId and the results
        /// header follows it. Position is rebuilt from the decimal coordinates.
        /// </summary>
        public void Load(MatchNodeSettings matchNodeSettings)
        {
            if (matchNodeSettings.MatchingParameters.AllRecordsInGroupMustBeSimilar.HasValue)
                this.AllRecordsInGroupMustBeSimilar = matchNodeSettings.MatchingParameters.AllRecordsInGroupMustBeSimilar.Value;

            if (matchNodeSettings.MatchingParameters.Multiple.HasValue)
                this.MultipleOverwriteRecords = matchNodeSettings.MatchingParameters.Multiple.Value;

            // preserve settings for later use. later, during actual restore, (we don't have enough data that has to be initialized first. not yet)
            this.LoadedMatchNodeSettings = matchNodeSettings;
            this.Name = matchNodeSettings.MatchNodeId;
            this.MatchedData.Header = this.Name;

            this.Position = new Point((double)matchNodeSettings.Posx, (double)matchNodeSettings.Posy);
        }

        /// <summary>
        /// Reads the inputs already in InputDataList and the settings kept by Load. Transformation
        /// outputs are regenerated before any links or column link info are restored against them.
        /// Rule sets, final results, record rules and replace rules follow in that order. The final
        /// InvalidateCanRun(true) enables Run only if every rule set has at least one rule.
        /// </summary>
        public void RestoreLoadedSettings()
        {
            foreach (IInputData inputData in this.InputDataList)
            {
                if (inputData is TransformationContainerItem)
                {
                    (inputData as TransformationContainerItem).GenerateOutputs();
                }
            }
            this.DatasourceMatchLinksModel.SetDatasourceMatchLinks(this.LoadedMatchNodeSettings.MatchingParameters, this.InputDataList);

            this.DatasourceMatchLinksModel.SetDataSourceMatchColumnsLinkInfo(this.LoadedMatchNodeSettings.MatchingParameters.ColumnsLinks, this);

            this.MatchingRuleSetList.SetMatchingRulesList(this.LoadedMatchNodeSettings.MatchingParameters.Rules);

            // Restored before the refreshes below, which add the node's other sources to it.
            this.FinalResultsModel = new FinalResultsModel(this.LoadedMatchNodeSettings.MatchingParameters.FinalResultsSettings);

            this.InitOrRefreshGoldenRuleSettings(); // needed for initing matchDetermineRecordRuleListModel
            this.MatchDetermineRecordRuleListModel.SetDetermineRecordRuleList(this.LoadedMatchNodeSettings.MatchingParameters.DetermineRecordRules);

            this.MatchReplaceRuleListModel.SetReplaceRuleList(this.LoadedMatchNodeSettings.MatchingParameters.ReplaceRules);

            this.MatchedData.InitResults();
            this.InitOrRefreshGoldenRuleSettings(); // needed for determining results + other

            this.InvalidateCanRun(true);
        }

        // Related to final results page
        private void InitOrRefreshGoldenRuleSettings()
        {
            NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo = this.DatasourceMatchLinksModel.GetDataSourceMatchColumnsLinkInfo(this);
            MatchResultsExistence matchResultsExist = ServiceDispatcher.DefaultApi.MatchingMatchResultsExistGet(this.ProjectName, this.Name);
            this.MatchDetermineRecordRuleListModel.InitOrRefresh(nodeMatchColumnsLinkInfo, matchResultsExist, this.InputDataList, this.Node_PropertyChanged);

            this.MatchReplaceRuleListModel.InitOrRefresh(nodeMatchColumnsLinkInfo, this.InputDataList, this.Node_PropertyChanged);

            if (matchResultsExist.Default.Value)
            {
                this.FinalResultsModel.InitOrRefresh(InputDataList, this.Node_PropertyChanged);
            }
        }

        /// <summary>
        /// Does nothing for fewer than two rows, equal indices, or either index outside the
        /// collection. Because IndexOf returns -1 for a missing row, moving a missing row, moving
        /// the first row up or moving the last row down are all no-ops. With rows A, B, C, swapping
        /// 2 and 1 gives A, C, B.
        /// </summary>
        private void swapDynamicDataRows(ObservableCollection<DynamicDataRow> dynamicDataRows, int indexA, int indexB)
        {
            if (dynamicDataRows.Count < 2 || indexA == indexB || indexA < 0 || indexB < 0 || indexA >= dynamicDataRows.Count || indexB >= dynamicDataRows.Count)
                return;
            DynamicDataRow tmpDynamicDataRow = dynamicDataRows[indexA];
            dynamicDataRows[indexA] = dynamicDataRows[indexB];
            dynamicDataRows[indexB] = tmpDynamicDataRow;
        }
        public void MoveDetermineRecordRuleUp(DynamicDataRow dynamicDataRow)
        {
            int indexA = this.MatchDetermineRecordRuleListModel.RecordRules.IndexOf(dynamicDataRow);
            // Swaps with the row above it; for the first row indexA - 1 is -1, so nothing moves.
            swapDynamicDataRows(this.MatchDetermineRecordRuleListModel.RecordRules, indexA, indexA - 1);
        }

        public void MoveDetermineRecordRuleDown(DynamicDataRow dynamicDataRow)
        {
            int indexA = this.MatchDetermineRecordRuleListModel.RecordRules.IndexOf(dynamicDataRow);
            // Swaps with the row below it; for the last row indexA + 1 equals Count, so nothing
            // moves.
            swapDynamicDataRows(this.MatchDetermineRecordRuleListModel.RecordRules, indexA, indexA + 1);
        }

        /// <summary>
        /// Returns true for an empty input list and stops at the first input that is not ready.
        /// </summary>
        public bool IsDataReady()
        {
            bool result = true;

            foreach (IInputData inputData in this.InputDataList)
            {
                if (!inputData.IsDataReady)
                {
                    result = false;
                    break;
                }
            }
            
            return result;
        }

        #region Commands handlers
        public delegate void OnInputDataChangedDelegate();
        /// <summary>
        /// A single delegate property rather than an event, so assigning it replaces any earlier
        /// handler. It is invoked only from initNode, before the links for a new input are built.
        /// </summary>
        public OnInputDataChangedDelegate OnInputDataChanged
        {
            get
            {
                return this.onInputDataChanged;
            }
            set
            {
                if (object.Equals(this.onInputDataChanged, value))
                    return;
                this.onInputDataChanged = value;
                this.RaisePropertyChanged("OnInputDataChanged");
            }
        }

        private OnInputDataChangedDelegate onInputDataChanged;

        /// <summary>
        /// Runs the base cancel first and turns editing back on only if ActiveJobsCount is zero
        /// afterwards.
        /// </summary>
        public override void Cancel(object parameter)
        {
            base.Cancel(parameter);
            if (this.ActiveJobsCount == 0)
                this.EditingEnabled = true;
        }

        public DelegateCommand AddSingleRuleCommand
        {
            get
            {
                return this.addSingleRuleCommand;
            }
            set
            {
                if (object.Equals(this.addSingleRuleCommand, value))
                    return;
                this.addSingleRuleCommand = value;
                this.RaisePropertyChanged("AddSingleRuleCommand");
            }
        }

        /// <summary>
        /// Uses the selected mapped row, or the first mapped row when nothing is selected. It
        /// builds one column name and one ordinal per input in InputDataList order. An input with
        /// no mapping in that row gets -1 and an empty name, so with Customers mapped to 2 and
        /// Orders unmapped the ordinals are [2, -1]. If MatchingRuleSetList is null, the ?.
        /// comparison is false and no rule is added.
        /// </summary>
        public void AddSingleRule(object parameter)
        {
            if (this.MappedColumnsGridView != null)
            {
                DynamicDataRow mappedColumn = this.MappedColumnsGridView.SelectedItem as DynamicDataRow;

                if (mappedColumn == null)
                {
                    if (this.DatasourceMatchLinksModel.MappedColumns.Count > 0)
                        mappedColumn = this.DatasourceMatchLinksModel.MappedColumns[0];
                }

                if (mappedColumn != null)
                {
                    if (this.MatchingRuleSetList?.ActiveRuleSetIndex >= 0)
                    {
                        List<string> columnNames = new List<string>();
                        List<int> ordinals = new List<int>();

                        foreach (IInputData inputData in this.InputDataList)
                        {
                            int inputIndex = -1;
                            if (mappedColumn[inputData.ImportTableName] != null)
                                inputIndex = (int)mappedColumn[inputData.ImportTableName];

                            string columnName = "";
                            if (inputIndex >= 0)
                                columnName = inputData.OutputColumns[inputIndex].ColumnName;

                            ordinals.Add(inputIndex);
                            columnNames.Add(columnName);
                        }


                        MatchingRuleSetModel ruleSetModel = this.MatchingRuleSetList.MatchingRuleSetModels[this.MatchingRuleSetList.ActiveRuleSetIndex];

                        bool alreadyInList = false;
                        foreach (ColumnMatchingRuleModel ruleModel in ruleSetModel.ColumnMatchingRulesModelList)
                        {
                            // Duplicates are detected only by the first input's column name.
                            // columnNames has one entry per input, so this index needs at least
                            // one input.
                            if (ruleModel.ColumnNameList[0] == columnNames[0])
                            {
                                alreadyInList = true;
                                break;
                            }
                        }
                        // A new rule is added only when no existing rule in the active set shares
                        // that first column name.
                        if (!alreadyInList)
                            ruleSetModel.AddNewRule(columnNames, ordinals);
                    }
                }

                // Runs whenever the grid is set, even if no rule was added, so Run is re-evaluated
                // against the current rule sets.
                this.InvalidateCanRun(true);
            }
        }

        public DelegateCommand RemoveSingleRuleCommand
        {
            get
            {
                return this.removeSingleRuleCommand;
            }
            set
            {
                if (object.Equals(this.removeSingleRuleCommand, value))
                    return;
                this.removeSingleRuleCommand = value;
                this.RaisePropertyChanged("RemoveSingleRuleCommand");
            }
        }

        

        /// <summary>
        /// Acts only when the rules grid exists and there is an active rule set. It removes the
        /// selected rule, or the first rule when nothing is selected, through RulesForGui. It then
        /// re-checks whether Run can be enabled, since the set may now be empty.
        /// </summary>
        public void RemoveSingleRule(object parameter)
        {
            if (this.MatchingRulesGridView != null && this.MatchingRuleSetList.ActiveRuleSetIndex >= 0)
            {
                MatchingRuleSetModel ruleSetModel = this.MatchingRuleSetList.MatchingRuleSetModels[this.MatchingRuleSetList.ActiveRuleSetIndex];

                DynamicColumnsMatchingRule rule = this.MatchingRulesGridView.SelectedItem as DynamicColumnsMatchingRule;

                if (rule == null)
                {
                    if (ruleSetModel.RulesForGui.Count > 0)
                        rule = ruleSetModel.RulesForGui[0];
                }

                ruleSetModel.RulesForGui.Remove(rule);

                this.InvalidateCanRun(true);
            }
        }

        public DelegateCommand RunMatchingCommand
        {
            get
            {
                return this.runMatchingCommand;
            }
            set
            {
                if (object.Equals(this.runMatchingCommand, value))
                    return;
                this.runMatchingCommand = value;
                this.RaisePropertyChanged("RunMatchingCommand");
            }
        }

        /// <summary>
        /// Disables editing and Run first, drops empty rule sets, rebinds results, and blocks the
        /// calling thread for 50 ms before saving. Settings are posted before the start request, so
        /// the service has the current parameters when the job starts. ActiveJobsCount is raised
        /// before the call so either catch block can undo it. RunningJobName stays set to the match
        /// job name even if the start fails.
        /// </summary>
        private void RunMatching(object parameter)
        {
            this.EditingEnabled = false;
            this.InvalidateCanRun(false);

            // InvalidateCanRun(false) above keeps the run command disabled even after the empty
            // sets are gone, until a finished job, a failed start or a cancel with no other active
            // jobs turns it back on.
            this.MatchingRuleSetList.RemoveEmptyRuleSets();

            this.MatchedData.RebindResults();
            System.Threading.Thread.Sleep(50);
            this.SaveSettings();
            this.CancelVisibility = Visibility.Visible;
            this.ActiveJobsCount++;
            try
            {
                this.Owner.State = ProjectViewModel.StatesKind.InTransaction;
                this.RunningJobName = this.JobMatchName;
                ServiceDispatcher.DefaultApi.MatchingStartMatchPost(this.ProjectName, this.Name, this.JobMatchName);
            } catch (ApiException e)
            {
                Owner.State = ProjectViewModel.StatesKind.Normal;
                this.CancelVisibility = Visibility.Hidden;
                this.ActiveJobsCount--;
                this.EditingEnabled = true;
                this.InvalidateCanRun(true);
                ErrorsLog.AddSwaggerError(ProjectName, e);
                // An ApiException is logged as a service error and shown; any other exception
                // takes the branch below and gets the same rollback with a plain error log.
                DisplayError(e);
            } catch (Exception e)
            {
                Owner.State = ProjectViewModel.StatesKind.Normal;
                this.CancelVisibility = Visibility.Hidden;
                this.ActiveJobsCount--;
                this.EditingEnabled = true;
                this.InvalidateCanRun(true);
                ErrorsLog.AddError(ProjectName, e);
                DisplayError(e);
            }
        }

        private bool CanRunMatching(object parameter)
        {
            return this.canRunMatching;
        }

        /// <summary>
        /// Passing false always disables Run. Passing true enables it only if every rule set has at
        /// least one rule, and an empty set list counts as runnable. Sets holding 2 and 0 rules
        /// leave it disabled. The command is told to re-query in every case.
        /// </summary>
        public void InvalidateCanRun(bool canRun)
        {
            this.canRunMatching = canRun;

            if (canRunMatching)
            {
                foreach(MatchingRuleSetModel ruleSet in this.MatchingRuleSetList.MatchingRuleSetModels)
                {
                    if (ruleSet.ColumnMatchingRulesModelList.Count == 0)
                        this.canRunMatching = false;
                }
            }
            this.RunMatchingCommand.InvalidateCanExecute();
        }

        

        public DelegateCommand AddRulesSetCommand
        {
            get
            {
                return this.addRulesSetCommand;
            }
            set
            {
                if (object.Equals(this.addRulesSetCommand, value))
                    return;
                this.addRulesSetCommand = value;
                this.RaisePropertyChanged("AddRulesSetCommand");
            }
        }

        /// <summary>
        /// The new set becomes the active one. If it has no rules, InvalidateCanRun leaves Run
        /// disabled until one is added. Remove is re-queried because the set count has grown.
        /// </summary>
        private void AddRulesSet(object parameter)
        {
            this.MatchingRuleSetList.AddNewEmptyRuleSet();
            this.MatchingRuleSetList.ActiveRuleSetIndex = this.MatchingRuleSetList.MatchingRuleSetModels.Count - 1;
            this.RemoveRulesSetCommand.InvalidateCanExecute();

            this.InvalidateCanRun(true);
        }

        private bool CanAddRulesSet(object parameter)
        {
            return true;
        }

        public DelegateCommand RemoveRulesSetCommand
        {
            get
            {
                return this.removeRulesSetCommand;
            }
            set
            {
                if (object.Equals(this.removeRulesSetCommand, value))
                    return;
                this.removeRulesSetCommand = value;
                this.RaisePropertyChanged("RemoveRulesSetCommand");
            }
        }

        private void RemoveRulesSet(object parameter)
        {
            this.MatchingRuleSetList.RemoveActiveRuleSet();
            this.RemoveRulesSetCommand.InvalidateCanExecute();

            this.InvalidateCanRun(true);
        }

        /// <summary>
        /// Keeps at least one rule set: removal is allowed only while more than one exists.
        /// </summary>
        private bool CanRemoveRulesSet(object parameter)
        {
            return MatchingRuleSetList.MatchingRuleSetModels.Count > 1;
        }

        public DelegateCommand RunDeterminingGoldenRecordsCommand
        {
            get
            {
                return this.runDeterminingGoldenRecordsCommand;
            }
            set
            {
                if (object.Equals(this.runDeterminingGoldenRecordsCommand, value))
                    return;
                this.runDeterminingGoldenRecordsCommand = value;
                this.RaisePropertyChanged("RunDeterminingGoldenRecordsCommand");
            }
        }

        /// <summary>
        /// Saves first, then shows the cancel and progress controls and counts the job before the
        /// start call. Unlike RunMatching, it leaves EditingEnabled, the run command and the
        /// project state alone. On failure it only logs, hides the controls and undoes the count;
        /// nothing is displayed to the user.
        /// </summary>
        private void RunDeterminingGoldenRecords(object parameter)
        {
            this.SaveSettings();
            this.CancelVisibility = Visibility.Visible;
            this.ImportCancelProgressControlVisibility = Visibility.Visible;
            this.ProgressVisibility = Visibility.Visible;
            this.ActiveJobsCount++;
            try
            {
                this.RunningJobName = this.JobDetermineGoldenRecordsName;
                ServiceDispatcher.DefaultApi.MatchingStartDeterminingGoldenRecordsPost(this.ProjectName, this.Name, this.JobDetermineGoldenRecordsName);
            } catch (ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
                this.CancelVisibility = Visibility.Hidden;
                this.ImportCancelProgressControlVisibility = Visibility.Hidden;
                this.ProgressVisibility = Visibility.Collapsed;
                this.ActiveJobsCount--;
            } catch(Exception e)
            {
                ErrorsLog.AddError(ProjectName, e);
                this.CancelVisibility = Visibility.Hidden;
                this.ImportCancelProgressControlVisibility = Visibility.Hidden;
                this.ProgressVisibility = Visibility.Collapsed;
                this.ActiveJobsCount--;
            }
        }

        private bool CanRunDeterminingGoldenRecords(object parameter)
        {
            return true;
        }

        public DelegateCommand BuildFinalResultsCommand
        {
            get
            {
                return this.buildFinalResultsCommand;
            }
            set
            {
                if (object.Equals(this.buildFinalResultsCommand, value))
                    return;
                this.buildFinalResultsCommand = value;
                this.RaisePropertyChanged("BuildFinalResultsCommand");
            }
        }

        /// <summary>
        /// Follows the same pattern as RunDeterminingGoldenRecords but starts the final-results
        /// build under JobMatchName. RunningJobName therefore matches the match job's name.
        /// </summary>
        private void buildFinalResults(object parameter)
        {
            this.SaveSettings();
            this.CancelVisibility = Visibility.Visible;
            this.ImportCancelProgressControlVisibility = Visibility.Visible;
            this.ProgressVisibility = Visibility.Visible;
            this.ActiveJobsCount++;
            try
            {
                this.RunningJobName = this.JobMatchName;
                ServiceDispatcher.DefaultApi.MatchingStartBuildingFinalResultsPost(this.ProjectName, this.Name, this.JobMatchName);
            } catch(ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
                this.CancelVisibility = Visibility.Hidden;
                this.ImportCancelProgressControlVisibility = Visibility.Hidden;
                this.ProgressVisibility = Visibility.Collapsed;
                this.ActiveJobsCount--;
            } catch(Exception e)
            {
                ErrorsLog.AddError(ProjectName, e);
                this.CancelVisibility = Visibility.Hidden;
                this.ImportCancelProgressControlVisibility = Visibility.Hidden;
                this.ProgressVisibility = Visibility.Collapsed;
                this.ActiveJobsCount--;
            }
        }

        private bool CanBuildFinalResults(object parameter)
        {
            return true;
        }

        public DelegateCommand MapCommand
        {
            get
            {
                return this.mapCommand;
            }
            set
            {
                if (object.Equals(this.mapCommand, value))
                    return;
                this.mapCommand = value;
                this.RaisePropertyChanged("MapCommand");
            }
        }

        /// <summary>
        /// Sends the current column link info to the service and replaces it with the mapping the
        /// service returns. Only ApiException is caught; the current links are kept when the call
        /// fails.
        /// </summary>
        private void map(object parameter)
        {
            try
            {
                NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo = this.DatasourceMatchLinksModel.GetDataSourceMatchColumnsLinkInfo(this);
                NodeMatchColumnsLinkInfo newNodeMatchColumnsLinkInfo = ServiceDispatcher.DefaultApi.MatchingMapMatchingColumnsPost(nodeMatchColumnsLinkInfo);

                this.DatasourceMatchLinksModel.SetDataSourceMatchColumnsLinkInfo(newNodeMatchColumnsLinkInfo, this);
            } catch (ApiException e)
            {
                ErrorsLog.AddSwaggerError(ProjectName, e);
            }
        }

        /// <summary>
        /// Mapping needs at least two inputs to link columns between.
        /// </summary>
        private bool CanMap(object parameter)
        {
            return this.InputDataList.Count > 1;
        }

        #endregion
    }
}
