/*
 * Builds and holds the view model of one project's diagram: its name, load state, validity and a
 * GraphSource of nodes and links, with setters that raise PropertyChanged only when a value
 * changes. Load rebuilds the diagram from project settings fetched through
 * ServiceDispatcher.DefaultApi in a fixed order: datasources, profiler nodes and transformation
 * containers, then the top-level links whose ends already exist, then matching nodes, entry nodes
 * and the links into matching nodes. Links inside transformation containers are only queued while
 * loading and are added to the diagram later by TryToAddLoadedConnectionIfConnectorsExist. State
 * is Loading for the whole load and returns to Normal either at the end of Load or in that later
 * call, depending on whether any transformation container was loaded.
 */
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ViewModel.Project;
using cymetix.talviza.ViewModel.Project.Matching;
using cymetix.talviza.ViewModel.Project.Profiler;
using cymetix.talviza.ViewModel.Project.Transformations;
using IO.Swagger.Client;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bound views refresh when State, Valid, ProjectName,
    /// DiagramSource, SelectedNode or GuiOwner change. Nodes it creates get this instance as their
    /// Owner.
    /// </summary>
    public class ProjectViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// File extension without the dot; FilePath inserts the dot between the project name and
        /// this value.
        /// </summary>
        private const string PROJECT_EXTENSION = "darchproj";

        #region Variables

        /// <summary>
        /// Starts as Normal. Load sets it to Loading, and Load or
        /// TryToAddLoadedConnectionIfConnectorsExist sets it back to Normal.
        /// </summary>
        private StatesKind state = StatesKind.Normal;
        private cymetix.talviza.View.Project guiOwner;
        private bool valid;
        private string projectName;
        private GraphSource diagramSource;
        private NodeViewModelBase selectedNode;

        #endregion Variables

        #region Ctor

        public ProjectViewModel()
        {
            initGraphSource();
        }

        #endregion Ctor

        #region Properties

        /// <summary>
        /// Nodes kept outside DiagramSource. GetAllNodes appends them after the diagram items.
        /// </summary>
        public List<NodeViewModelBase> MiscNodes { get; } = new List<NodeViewModelBase>();

        public cymetix.talviza.View.Project GuiOwner
        {
            get
            {
                return guiOwner;
            }
            set
            {
                // The static object.Equals accepts null on either side, so clearing the owner does
                // not throw.
                if (Equals(guiOwner, value))
                    return;

                guiOwner = value;
                RaisePropertyChanged(nameof(GuiOwner));
            }
        }

        public StatesKind State
        {
            get
            {
                return this.state;
            }

            set
            {
                if (this.state == value)
                {
                    return;
                }

                this.state = value;
                this.RaisePropertyChanged(nameof(State));
            }
        }

        public bool Valid
        {
            get
            {
                return valid;
            }

            set
            {
                if (this.valid == value)
                {
                    return;
                }

                this.valid = value;
                this.RaisePropertyChanged(nameof(Valid));
            }
        }

        /// <summary>
        /// Builds a new settings view model on every read, so it returns the ProjectsPath current
        /// at that moment.
        /// </summary>
        public string Dir
        {
            get
            {
                ApplicationSettings.ApplicationSettingsViewModel settings = new ApplicationSettings.ApplicationSettingsViewModel();
                return settings.ProjectsPath;
            }
        }

        public string ProjectName
        {
            get
            {
                return this.projectName;
            }

            set
            {
                // Only a changed name does any work. FilePath is raised as well because it is
                // computed from ProjectName and has no setter of its own.
                if (projectName != value)
                {
                    projectName = value;
                    this.RaisePropertyChanged(nameof(FilePath));
                    this.RaisePropertyChanged(nameof(ProjectName));
                    // Every accepted name, the first one included, is passed to
                    // ServiceDispatcher.AddProject, and Valid takes the returned result.
                    Valid = ServiceDispatcher.AddProject(this);
                }
            }
        }

        public string FilePath
        {
            get
            {
                // Example: with Dir "C:\Projects" and ProjectName "Demo" this gives
                // "C:\Projects\Demo.darchproj". A null ProjectName is concatenated as an empty
                // string, which gives ".darchproj".
                return Path.Combine(Dir, ProjectName + "." + PROJECT_EXTENSION);
            }
        }

        public GraphSource DiagramSource
        {
            get
            {
                return this.diagramSource;
            }
            set
            {
                if (Equals(diagramSource, value))
                    return;

                diagramSource = value;
                RaisePropertyChanged(nameof(DiagramSource));
            }
        }

        public NodeViewModelBase SelectedNode
        {
            get
            {
                return selectedNode;
            }
            set
            {
                if (Equals(selectedNode, value))
                    return;

                this.selectedNode = value;
                this.RaisePropertyChanged(nameof(SelectedNode));
                // DiagramSource is created in the constructor, but the check covers the case where
                // it was later set to null. The selected node is also passed to
                // SetActiveDataIndex.
                if (this.DiagramSource != null)
                {
                    this.DiagramSource.SetActiveDataIndex(selectedNode);
                }
            }
        }

        #endregion Properties

        #region Methods

        protected void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied to a local first so that a subscriber leaving between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Items that are not a NodeViewModelBase become null entries because of the as cast, so
        /// the list keeps one entry per diagram item. Diagram items come first, then MiscNodes.
        /// </summary>
        public List<NodeViewModelBase> GetAllNodes()
        {
            List<NodeViewModelBase> nodes = new List<NodeViewModelBase>();
            foreach (var node in DiagramSource.Items)
            {
                nodes.Add(node as NodeViewModelBase);
            }

            foreach (NodeViewModelBase miscNode in MiscNodes)
            {
                nodes.Add(miscNode);
            }

            return nodes;
        }

        private void initGraphSource()
        {
            DiagramSource = new GraphSource(this);
        }

        public override string ToString()
        {
            return ProjectName;
        }

        /// <summary>
        /// Returns the first item of type T, in DiagramSource.Items order, whose rectangle strictly
        /// contains p, or null. The comparisons are strict, so points on an edge do not count.
        /// Example: a node at (10,20) with Width 100 and Height 50 contains (50,40) but not (10,40)
        /// or (110,40).
        /// </summary>
        public ContainerNodeViewModelBase<object> GetContainerAtPoint<T>(Point p) where T : ContainerNodeViewModelBase<object>
        {
            ContainerNodeViewModelBase<object> result = null;
            foreach (var item in DiagramSource.Items)
            {
                if (item is T)
                {
                    T node = item as T;
                    if (
                        p.X > node.Position.X &&
                        p.X < node.Position.X + node.Width &&
                        p.Y > node.Position.Y &&
                        p.Y < node.Position.Y + node.Height
                    )
                    {
                        result = node;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The order of the steps matters. Nodes must be in the diagram before the link passes run,
        /// because FindItem only searches DiagramSource.InternalItems, and a link whose end is not
        /// found is dropped without notice.
        /// </summary>
        public void Load()
        {
            State = StatesKind.Loading;
            try
            {
                //Get project settings
                ProjectSettings projectContent = ServiceDispatcher.DefaultApi.ProjectsSettingsGet(ProjectName);

                // Datasources, profilers and transformation containers go first, so the first link
                // pass can resolve their names.
                loadDatasources(projectContent.DatasourceNodes);
                loadProfilerNodes(projectContent.ProfilerNodes);
                loadTransformations(projectContent.Transformations);

                int connectionsCount;
                // This pass leaves out links into matching nodes, because those nodes are not
                // loaded yet. It also leaves out links touching TransformationItem ends.
                loadConnectionsExceptInTransformBlocksAndWithMatchingBlocks(out connectionsCount, projectContent.Connections);
                // Matching nodes come from a separate API call rather than from projectContent.
                loadMatchingNodes();

                int transformationEntriesCount;
                // Runs after the containers exist, because it walks the diagram to find them and
                // loads each one's entry node.
                loadTransformationsEntries(out transformationEntriesCount, projectContent.Transformations);

                int matchingNodeConnectionsCount;
                // Links into matching nodes can be resolved only now that loadMatchingNodes has
                // run. Their count is added to the first pass's count.
                loadConnectionsWithMatchingBlocks(out matchingNodeConnectionsCount, projectContent.Connections);
                connectionsCount += matchingNodeConnectionsCount;

                //set refreshed settings to nodes
                restoreProfilerSettings();
                // The count is the number of transformation containers found. When it is nonzero,
                // TryToAddLoadedConnectionIfConnectorsExist calls restoreMatchSettings after
                // adding the pending links, so it is not called here.
                if (transformationEntriesCount == 0)
                {
                    restoreMatchSettings();
                }

                // With transformation entries, State stays Loading until
                // TryToAddLoadedConnectionIfConnectorsExist has added their links and sets it to Normal.
                if (transformationEntriesCount == 0)
                {
                    State = StatesKind.Normal;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown. As above, with a transformation
                // container in the diagram TryToAddLoadedConnectionIfConnectorsExist ends the
                // loading; without one State returns to Normal here.
                bool hasTransformation = false;
                // The diagram may be only partly built when the exception is thrown, so the code
                // checks for any container actually present instead of relying on the counters,
                // which may never have been set.
                foreach (var node in DiagramSource.InternalItems)
                    hasTransformation |= node is TransformationContainerItem;
                if (!hasTransformation)
                    State = StatesKind.Normal;
                // The error is recorded under a fixed category label and Load returns normally.
                ErrorsLog.AddError($"Solution explorer", e);
                return;
            }
        }

        /// <summary>
        /// Compares names with ToLowerInvariant, so "Source1" finds "source1". Returns the first
        /// matching node in InternalItems order, or null when no node has that name.
        /// </summary>
        public Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase FindItem(string name)
        {
            Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase retNode = null;
            foreach (Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase node in DiagramSource.InternalItems)
            {
                if (DiagramSource.GetNodeName(node).ToLowerInvariant() == name.ToLowerInvariant())
                {
                    retNode = node;
                    break;
                }
            }

            return retNode;
        }

        /// <summary>
        /// The out count holds only the links actually added. Connections with an unresolved end
        /// are not counted.
        /// </summary>
        private void loadConnectionsExceptInTransformBlocksAndWithMatchingBlocks(out int connectionsCount, ConnectionsArray connectionSettingsList)
        {
            connectionsCount = 0;
            foreach (Connection connection in connectionSettingsList.Connections)
            {
                var start = FindItem(connection.Start.NodeId);
                var end = FindItem(connection.End.NodeId);

                // Connections with a TransformationItem at either end are skipped here. The only
                // link creation for such items in this class is the queue filled by
                // storeConnections.
                if (start is TransformationItem)
                {
                    continue;
                }

                if (end is TransformationItem)
                {
                    continue;
                }

                // Links into a MatchNode are left for loadConnectionsWithMatchingBlocks, which
                // runs after the matching nodes are loaded.
                if (end is MatchNode)
                {
                    continue;
                }

                if (start != null && end != null)
                {
                    // The saved IoName values become the connector positions, which tells the
                    // diagram which connector on each node the link attaches to.
                    Link l = new Link(start, end);
                    l.SourceConnectorPosition = connection.Start.IoName;
                    l.TargetConnectorPosition = connection.End.IoName;
                    DiagramSource.AddLink(l);
                    connectionsCount++;
                }
            }
        }

        /// <summary>
        /// Second link pass over the same connection list. It adds only the connections whose end
        /// resolves to a MatchNode, so no link is added by both passes.
        /// </summary>
        private void loadConnectionsWithMatchingBlocks(out int connectionsCount, ConnectionsArray connectionSettingsList)
        {
            connectionsCount = 0;
            foreach (Connection connection in connectionSettingsList.Connections)
            {
                var start = FindItem(connection.Start.NodeId);
                var end = FindItem(connection.End.NodeId);

                if (end is MatchNode)
                {
                    if (start != null && end != null)
                    {
                        Link l = new Link(start, end);
                        l.SourceConnectorPosition = connection.Start.IoName;
                        l.TargetConnectorPosition = connection.End.IoName;
                        DiagramSource.AddLink(l);
                        connectionsCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Tells the selector of each profiler node to reapply its loaded column settings. Load
        /// calls this only after all links are in place.
        /// </summary>
        private void restoreProfilerSettings()
        {
            foreach (Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase node in DiagramSource.InternalItems)
            {
                if (node is ProfilerNode)
                {
                    (node as ProfilerNode).ProfilerSelectorNode.RestoreLoadedColumnsSettings();
                }
            }
        }

        /// <summary>
        /// Besides restoring each MatchNode, this makes every transformation container call
        /// SendSettings and then DataIsReadyChanged, in that order.
        /// </summary>
        private void restoreMatchSettings()
        {
            foreach (Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase node in DiagramSource.InternalItems)
            {
                if (node is MatchNode)
                {
                    (node as MatchNode).RestoreLoadedSettings();
                }
                else if (node is TransformationContainerItem)
                {
                    var transformation = node as TransformationContainerItem;
                    transformation.SendSettings();
                    transformation.DataIsReadyChanged();
                }
            }
        }
        #region Loads

        /// <summary>
        /// Each profiler node gets this view model as Owner before Load, and it is added to the
        /// diagram after it has read its settings.
        /// </summary>
        private void loadProfilerNodes(ProfilerNodeSettingsList profilerNodeSettingsList)
        {
            foreach (ProfilerNodeSettings profilerNodeSettings in profilerNodeSettingsList)
            {
                ProfilerNode profilerNode = new ProfilerNode();
                profilerNode.Owner = this;
                profilerNode.Load(profilerNodeSettings);
                DiagramSource.AddNode(profilerNode);
            }
        }

        /// <summary>
        /// Each transformation is first created on the service with its id and table name. If that
        /// call throws ApiException, the container is not added, the error is logged and the next
        /// transformation is tried.
        /// </summary>
        private void loadTransformations(ProjectTransformations transformations)
        {
            try
            {

                foreach (var transformationsSettings in transformations)
                {
                    TransformationContainerItem transformationContainerItem = new TransformationContainerItem();
                    transformationContainerItem.Owner = this;
                    // An ApiException raised while loading inner nodes also lands in this catch.
                    // In that case the container has already been added to the diagram, with only
                    // the nodes loaded before the failure.
                    try
                    {
                        ServiceDispatcher.DefaultApi.TransformationCreatePost(ProjectName, transformationsSettings.TransformationId, transformationsSettings.TableName);

                        transformationContainerItem.Name = transformationsSettings.TransformationId;
                        transformationContainerItem.TableName = transformationsSettings.TableName;
                        transformationContainerItem.Position = new Point((double)transformationsSettings.X, (double)transformationsSettings.Y);
                        DiagramSource.AddNode(transformationContainerItem);

                        // Inner nodes must be added to the container before storeConnections,
                        // which resolves link ends with the container's own FindItem.
                        loadMergeNodes(transformationContainerItem, transformationsSettings.TransformationMergeNodes);
                        loadRegexNodes(transformationContainerItem, transformationsSettings.TransformationRegexes);
                        loadPersonNodes(transformationContainerItem, transformationsSettings.TransformationPersons);
                        loadNomenclatorNodes(transformationContainerItem, transformationsSettings.TransformationNomenclators);
                        loadAddressNodes(transformationContainerItem, transformationsSettings.TransformationAddresses);
                        loadCaseNodes(transformationContainerItem, transformationsSettings.TransformationCases);
                        storeConnections(transformationContainerItem, transformationsSettings.TransformationConnections);
                    }
                    catch (ApiException e)
                    {
                        ErrorsLog.AddSwaggerError($"{ProjectName}", e);
                        continue;
                    }
                }
            }
            catch (ApiException e)
            {
                ErrorsLog.AddSwaggerError($"{ProjectName}", e);
                return;
            }
        }

        private void loadMatchingNodes()
        {
            // The API returns the node list for this project name, and each node is built the same
            // way as profiler nodes: set Owner, Load, then add.
            foreach (MatchNodeSettings matchNodeSettings in ServiceDispatcher.DefaultApi.MatchingLoadMatchingNodesGet(ProjectName).Nodes)
            {
                MatchNode matchingNode = new MatchNode();
                matchingNode.Owner = this;
                matchingNode.Load(matchNodeSettings);
                DiagramSource.AddNode(matchingNode);
            }
        }

        /// <summary>
        /// Linear search that returns the EntryNode of the first settings entry whose
        /// TransformationId matches. It returns null when none matches, and that null is passed on
        /// to EntryNode.Load.
        /// </summary>
        private EntryNodeSettings findEntryNode(System.Collections.Generic.List<TransformationsSettings> transformationsSettings, string transformationId)
        {
            EntryNodeSettings entryNodeSettings = null;
            foreach (TransformationsSettings item in transformationsSettings)
            {
                if (item.TransformationId == transformationId)
                {
                    entryNodeSettings = item.EntryNode;
                    break;
                }
            }

            return entryNodeSettings;
        }

        /// <summary>
        /// Counts transformation containers, one per container, not entry nodes.
        /// </summary>
        private void loadTransformationsEntries(out int transformationEntriesCount, ProjectTransformations projectTransformations)
        {
            transformationEntriesCount = 0;
            foreach (var node in DiagramSource.InternalItems)
            {
                if (node is TransformationContainerItem)
                {
                    transformationEntriesCount++;
                    var transformationNode = node as TransformationContainerItem;
                    transformationNode.EntryNode.Owner = this;
                    // The container's Name was set from TransformationId in loadTransformations,
                    // which is what lets this lookup find its settings.
                    EntryNodeSettings entryNodeSettings = findEntryNode(projectTransformations, transformationNode.EntryNode.Container.Name);
                    transformationNode.EntryNode.Load(entryNodeSettings);
                    // Called after the entry node has loaded its settings.
                    transformationNode.SyncEntryAndSelector();
                }
            }
        }

        private void loadCaseNodes(TransformationContainerItem transformationContainerItem, CaseNodeSettingsList casesNodeSettingsList)
        {
            foreach (var caseNode in casesNodeSettingsList.NodeSettings)
            {
                // Case nodes are the only inner nodes here whose settings object is kept, wrapped
                // together with the node.
                CaseNode item = new CaseNode(caseNode.NodeId, transformationContainerItem);
                item.Settings = new Basic1to1SettingsWrapper(caseNode, item);

                item.Owner = this;
                item.Position = new Point((double)caseNode.X, (double)caseNode.Y);
                item.IncludeOutputs(caseNode.TransformationOutputs);
                transformationContainerItem.AddItem(item);
            }
        }

        private void loadMergeNodes(TransformationContainerItem transformationContainerItem, MergeNodeSettingsList mergeNodeSettingsList)
        {
            foreach (var mergeNode in mergeNodeSettingsList.NodeSettings)
            {
                // The stored InputsCount is cast to int and decides how many inputs the merge node
                // is built with.
                MergeNode item = new MergeNode((int)mergeNode.InputsCount, mergeNode.NodeId, transformationContainerItem);
                item.Owner = this;
                item.Position = new Point((double)mergeNode.X, (double)mergeNode.Y);
                item.IncludeOutputs(mergeNode.TransformationOutputs);
                transformationContainerItem.AddItem(item);
            }
        }

        private void loadRegexNodes(TransformationContainerItem transformationContainerItem, RegexNodeSettingsList regexNodeSettingsList)
        {
            foreach (var regexNode in regexNodeSettingsList.NodeSettings)
            {
                RegexNode item = new RegexNode(regexNode.Regex, regexNode.NodeId, transformationContainerItem);
                item.Owner = this;
                item.Position = new Point((double)regexNode.X, (double)regexNode.Y);
                item.IncludeOutputs(regexNode.TransformationOutputs);
                transformationContainerItem.AddItem(item);
            }
        }

        private void loadPersonNodes(TransformationContainerItem transformationContainerItem, HumanNameNodeSettingsList personNodeSettingsList)
        {
            foreach (var personNode in personNodeSettingsList.NodeSettings)
            {
                PersonNode item = new PersonNode(personNode.NodeId, transformationContainerItem);
                item.Owner = this;
                item.Position = new Point((double)personNode.X, (double)personNode.Y);
                item.IncludeOutputs(personNode.TransformationOutputs);
                transformationContainerItem.AddItem(item);
            }
        }

        private void loadNomenclatorNodes(TransformationContainerItem transformationContainerItem, NomenclatorNodeSettingsList nomenclatorNodeSettingsList)
        {
            // A null list is accepted here and adds no nomenclator nodes.
            if (nomenclatorNodeSettingsList != null)
            {
                foreach (var nomenclatorNode in nomenclatorNodeSettingsList.NodeSettings)
                {
                    NomenclatorNode item = new NomenclatorNode(nomenclatorNode.NodeId, transformationContainerItem);
                    item.Owner = this;
                    item.Position = new Point((double)nomenclatorNode.X, (double)nomenclatorNode.Y);
                    item.IncludeOutputs(nomenclatorNode.TransformationOutputs);
                    // The numeric settings are cast to int before being assigned.
                    item.MaxWordCount = (int)nomenclatorNode.MaxWordCount;
                    item.Separators = nomenclatorNode.Separators;
                    item.Limit = (int)nomenclatorNode.Limit;
                    item.Rules = nomenclatorNode.Rules;
                    transformationContainerItem.AddItem(item);
                }
            }
        }

        private void loadAddressNodes(TransformationContainerItem transformationContainerItem, AddressNodeSettingsList addressNodeSettingsList)
        {
            foreach (var addressNode in addressNodeSettingsList.NodeSettings)
            {
                AddressBaseNode item;
                // Only the Us address type builds a UsAddressNode. Every other type falls back to
                // AddressNode, with the same constructor arguments.
                if (addressNode.AddressType == AddressNodeSettings.AddressTypeEnum.Us)
                {
                    item = new UsAddressNode((int)addressNode.InputsCount, addressNode.NodeId, transformationContainerItem);
                }
                else
                {
                    item = new AddressNode((int)addressNode.InputsCount, addressNode.NodeId, transformationContainerItem);
                }

                item.Owner = this;
                item.Position = new Point((double)addressNode.X, (double)addressNode.Y);
                item.IncludeOutputs(addressNode.TransformationOutputs);
                transformationContainerItem.AddItem(item);
            }
        }

        /// <summary>
        /// Builds the links between a container's inner nodes but only queues them in PendingLinks.
        /// Both connector names of each link are recorded in MissingConnectorNames. Connections
        /// with an end not found in the container are dropped.
        /// </summary>
        private void storeConnections(TransformationContainerItem transformationContainerItem, ConnectionsArray connectionSettingsList)
        {
            foreach (Connection connection in connectionSettingsList.Connections)
            {
                var start = transformationContainerItem.FindItem(connection.Start.NodeId);
                var end = transformationContainerItem.FindItem(connection.End.NodeId);

                if (start != null && end != null)
                {
                    Link l = new Link(start, end);
                    l.SourceConnectorPosition = connection.Start.IoName;
                    l.TargetConnectorPosition = connection.End.IoName;
                    transformationContainerItem.PendingLinks.Add(l);
                    transformationContainerItem.MissingConnectorNames.Add(connection.Start.IoName);
                    transformationContainerItem.MissingConnectorNames.Add(connection.End.IoName);
                }
            }
        }

        /// <summary>
        /// Every datasource is rebuilt as an Import node. Dbf entries and any kind without a case
        /// are skipped, so they never appear in the diagram.
        /// </summary>
        private void loadDatasources(ProjectDatasources datasources)
        {
            foreach (var datasource in datasources)
            {
                DatasourceNode item = null;
                switch (datasource.DbKind)
                {
                    case DbKind.Mssql:
                        item = new cymetix.talviza.ViewModel.Project.SqlServerNode(DatasourceNode.DataDirection.Import);
                        break;

                    case DbKind.Postgresql:
                        item = new cymetix.talviza.ViewModel.Project.PostgreSqlNode(DatasourceNode.DataDirection.Import);
                        break;

                    case DbKind.Oracle:
                        item = new cymetix.talviza.ViewModel.Project.OracleNode(DatasourceNode.DataDirection.Import);
                        break;

                    case DbKind.Excel:
                        item = new cymetix.talviza.ViewModel.Project.ExcelNode(DatasourceNode.DataDirection.Import);
                        break;

                    case DbKind.Csv:
                        item = new cymetix.talviza.ViewModel.Project.TextNode(DatasourceNode.DataDirection.Import);
                        break;

                    case DbKind.Dbf:
                        continue;

                    default:
                        continue;
                }

                if (item != null)
                {
                    item.Owner = this;
                    item.Position = new Point((double)datasource.X, (double)datasource.Y);
                    item.Name = datasource.Name;
                    item.ImportTableName = datasource.DestTableName;
                    item.TableObjectName = datasource.SrcTableName;
                    item.ConnString = datasource.ConnectionString;
                    // SpecificLoad runs after the node is added and after the common fields are
                    // set, so it can rely on both.
                    DiagramSource.AddNode(item);
                    item.SpecificLoad(datasource);
                }
            }
        }

        #endregion Loads

        /// <summary>
        /// Adds every container's PendingLinks to the diagram and empties each queue, so a second
        /// call adds nothing again. It then sets State to Normal and runs restoreMatchSettings.
        /// This completes a Load that found transformation containers.
        /// </summary>
        public void TryToAddLoadedConnectionIfConnectorsExist()
        {
            Dictionary<CaseNode, ConnectorPoint> map = new Dictionary<CaseNode, ConnectorPoint>();
            List<cymetix.talviza.ViewModel.Project.Node> missingBlocks = new List<cymetix.talviza.ViewModel.Project.Node>();
            foreach (NodeViewModelBase item in DiagramSource.InternalItems)
            {
                if (item is TransformationContainerItem)
                {
                    TransformationContainerItem transformationContainerItem = item as TransformationContainerItem;
                    foreach (var link in transformationContainerItem.PendingLinks)
                    {
                        DiagramSource.AddLink(link);
                    }

                    transformationContainerItem.PendingLinks.Clear();
                }
            }

            foreach (Node block in missingBlocks)
            {
                DiagramSource.RemoveItem(block, true);
            }

            // State is Normal before restoreMatchSettings runs, so work started by SendSettings
            // and DataIsReadyChanged sees the load as finished.
            State = StatesKind.Normal;
            restoreMatchSettings();
        }

        #endregion Methods

        #region Enums

        /// <summary>
        /// Loading covers a running Load, from its start until the step that sets Normal, which may
        /// be in Load or in TryToAddLoadedConnectionIfConnectorsExist.
        /// </summary>
        public enum StatesKind
        {
            Loading,
            Normal,
            InTransaction
        }

        #endregion Enums

        /// <summary>
        /// Pairs a TransformationItem with the name of one of its connector positions.
        /// </summary>
        private class ConnectorPoint
        {
            public TransformationItem Node;
            public string ConnectorPosition;
        }
    }
}
