/*
 * Keeps a project's diagram of nodes and links in step with a list of datasets shown for the
 * nodes, and with the server, which it calls through ServiceDispatcher.DefaultApi. Adding a node
 * gives it a unique name, registers its dataset and makes that dataset active, and some node types
 * are also saved or loaded on the server. Removing a node asks for confirmation, deletes it on the
 * server, drops its dataset and then clears links that are no longer allowed. AddLink marks each
 * new link valid or invalid, wires the two nodes together, and relies on
 * RemoveUnallowedConnectionsAndCheckLockOnProfilers to take invalid links out again before the
 * connection list is saved. The shared SilentRemoval flag turns off the confirmation dialogs, so
 * cascading removals set it and restore it around their own calls, while the Loading project state
 * turns off renaming and saving and makes AddLink wait for metadata.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using cymetix.talviza.Localization;
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ServiceClient.GridHelpers;
using cymetix.talviza.ViewModel.Project.Matching;
using cymetix.talviza.ViewModel.Project.Profiler;
using cymetix.talviza.ViewModel.Project.Transformations;
using IO.Swagger.Client;
using IO.Swagger.Model;
using Newtonsoft.Json;
using RestSharp;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
using Telerik.Windows.Data;
using Telerik.Windows.Diagrams.Core;

namespace cymetix.talviza.ViewModel.Project
{
    public class GraphSource : ObservableGraphSourceBase<NodeViewModelBase, Link>
    {
        /// <summary>
        /// Separates a base name from its numeric suffix, so "Source_3" is read as base "Source"
        /// with number 3.
        /// </summary>
        private const char NAME_NUMBER_SEPARATOR = '_';

        public GraphSource(ProjectViewModel projectViewModel)
        {
            ProjectViewModel = projectViewModel;
        }

        /// <summary>
        /// One entry per data-producing node, in the order the nodes were added; FindDataIndex maps
        /// a node back to its position here.
        /// </summary>
        private ObservableCollection<ProjectDataset> _datasets = new ObservableCollection<ProjectDataset>();
        /// <summary>
        /// The value -1 means no dataset is selected, which is also the start state.
        /// </summary>
        private int _activeDataIndex = -1;
        private bool silentRemoval;
        /// <summary>
        /// Written by onClosed and read right after RadWindow.Confirm returns, so it carries the
        /// answer of the last confirmation dialog.
        /// </summary>
        private bool removalConfirmed;
        /// <summary>
        /// Gates both the confirmation and the clearing of downstream data in RemoveLink.
        /// </summary>
        private bool removeLinksAndData = true;

        public ObservableCollection<ProjectDataset> Datasets
        {
            get => _datasets;
            private set
            {
                if (Equals(Datasets, value)) return;
                _datasets = value;
                RaisePropertyChanged(nameof(Datasets));
            }
        }

        public int ActiveDataIndex
        {
            get => _activeDataIndex;
            set
            {
                if (_activeDataIndex == value) return;
                _activeDataIndex = value;
                RaisePropertyChanged(nameof(ActiveDataIndex));
            }
        }

        public ProjectViewModel ProjectViewModel { get; }

        /// <summary>
        /// Counted by a full scan of InternalItems on every read, so the value always matches the
        /// current graph.
        /// </summary>
        public int AddressNodeCount
        {
            get
            {
                var c = 0;
                foreach (var n in InternalItems)
                    if(n is AddressNode)
                        c++;
                return c;
            }
        }

        /// <summary>
        /// Also used by colorizeNodes to ask the server for one color per data source.
        /// </summary>
        public int DatasourceNodeCount
        {
            get
            {
                var c = 0;
                foreach (var n in InternalItems)
                    if (n is DatasourceNode)
                        c++;
                return c;
            }
        }

        /// <summary>
        /// While true, RemoveItem and RemoveLink skip their confirmation dialogs; code that removes
        /// items in bulk saves the old value, sets true and restores it.
        /// </summary>
        public bool SilentRemoval
        {
            get => silentRemoval;
            set
            {
                if (silentRemoval == value) return;
                silentRemoval = value;
                RaisePropertyChanged(nameof(SilentRemoval));
            }
        }

        /// <summary>
        /// Returns the index of the dataset belonging to the node, matched by the dataset's node (by
        /// owning node for match results), or -1 when none is found or the node type has no
        /// dataset.
        /// </summary>
        public int FindDataIndex(NodeViewModelBase node)
        {
            var index = -1;

            // Nodes are compared by reference against each dataset's Node, so a dataset only
            // matches the exact node instance that created it.
            if (node is DatasourceNode || node is ProfilerNode || node is TransformationContainerItem)
            {
                for (var i = 0; i < Datasets.Count; i++)
                {
                    if (Datasets[i].Node != node) continue;
                    index = i;
                    break;
                }
            }
            else if (node is MatchNode)
            {
                var matchNode = node as MatchNode;
                for (var i = 0; i < Datasets.Count; i++)
                {
                    var dataset = Datasets[i];
                    if (!(dataset is MatchedData matchedData))
                        continue;
                    if (matchedData.MatchNode != matchNode)
                        continue;
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// An unknown node leaves the current selection unchanged instead of clearing it to -1.
        /// </summary>
        public void SetActiveDataIndex(NodeViewModelBase node)
        {
            var index = FindDataIndex(node);
            if (index != -1)
                ActiveDataIndex = index;
        }

        public void MakeTransformationOutputNamesUnique()
        {
            foreach (var n in InternalItems)
                if (n is TransformationContainerItem transformItem)
                    transformItem.MakeTransformationOutputNamesUnique();
        }

        public void SyncInternalConnectors()
        {
            foreach (var n in InternalItems)
                if (n is TransformationContainerItem transformItem)
                    transformItem.SyncInternalConnectors();
        }

        /// <summary>
        /// Groups every DatasourceNode-to-IProgress link by its data source, then locks a
        /// ProfilerNode when its data source feeds more than one IProgress target and unlocks it
        /// otherwise. The dictionary is walked again after each link, and the last walk sees all
        /// pairs, so the final lock states come from the full counts. Targets that are IProgress
        /// but not ProfilerNode are counted but never changed.
        /// </summary>
        private void changeLockOnProfileNodesIfNeeded()
        {
            var progressDict = new Dictionary<DatasourceNode, List<IProgress>>();
            foreach (var l in Links)
            {
                if (l.Source is DatasourceNode && l.Target is IProgress)
                {
                    var source = (DatasourceNode)l.Source;
                    var target = (IProgress)l.Target;
                    if (progressDict.TryGetValue(source, out var list))
                    {
                        list.Add(target);
                    }
                    else
                    {
                        var lst = new List<IProgress>();
                        lst.Add(target);
                        progressDict.Add(source, lst);
                    }
                }

                foreach (var kvp in progressDict)
                {
                    var progressLst = kvp.Value;
                    if (progressLst != null)
                    {
                        var doLock = progressLst.Count > 1;
                        foreach (var progress in progressLst)
                        {
                            if (progress is ProfilerNode)
                                ((ProfilerNode)progress).Locked = doLock;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects links that have a missing end, point back to their own node, were marked
        /// invalid by AddLink, or feed a MatchNode from input whose metadata is not ready. It
        /// removes them with SilentRemoval on, so no dialog appears, and then recomputes the
        /// profiler locks.
        /// </summary>
        public void RemoveUnallowedConnectionsAndCheckLockOnProfilers()
        {
            var remove = new List<Link>();
            foreach (var link in base.Links)
            {
                if (link.Source == null || link.Target == null)
                    remove.Add(link as Link);
                if (link.Source == link.Target)
                    remove.Add(link as Link);
                if (link is Link && !(link as Link).Valid)
                    remove.Add(link as Link);
                // if data are not ready, delete link
                if (link.Source is IInputData && link.Target is MatchNode && !(link.Source as IInputData).IsMetaDataReady)
                    remove.Add(link as Link);
            }
            // The old value is put back afterwards, so a caller that was already silent stays
            // silent.
            var oldState = SilentRemoval;
            SilentRemoval = true;
            foreach (var l in remove)
                RemoveLink(l);
            SilentRemoval = oldState;
            changeLockOnProfileNodesIfNeeded();
        }

        /// <summary>
        /// Returns true when some node has the same name, ignoring case, or has the same base name
        /// followed by a numeric suffix, and gives the largest such suffix in maxSuffix. For
        /// example, with nodes "Source_1" and "Source_3", the name "Source" yields true and 3. The
        /// name "Source_7" yields the same, because only its base "Source" is searched.
        /// </summary>
        private bool prepareSuffixIfNodeExists(string name, out int maxSuffix)
        {
            var result = false;
            maxSuffix = 0;
            var nameWithoutNumber = splitToNameAndNumber(name);
            if (nameWithoutNumber.Count > 0)
            {
                var searchedName = nameWithoutNumber[0];
                foreach (var n in InternalItems)
                {
                    // Nodes that have no name come back as "", which splits into a single part and
                    // so never matches a base name.
                    var nname = GetNodeName(n);
                    if (nname.ToLowerInvariant() == name.ToLowerInvariant())
                        result = true;
                    var ns = splitToNameAndNumber(nname);
                    if (ns.Count > 1)
                    {
                        var baseName = ns[0];
                        if (searchedName.ToLowerInvariant() == baseName.ToLowerInvariant())
                        {
                            result = true;
                            // A bare trailing separator, as in "Source_", splits into an empty
                            // number part, which fails to parse and leaves maxSuffix alone.
                            if (int.TryParse(ns[1], out var number))
                                if (number > maxSuffix)
                                    maxSuffix = number;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Only TransformationContainerItem and Node carry a name; any other node yields "", which
        /// saveConnections treats as unnamed.
        /// </summary>
        public string GetNodeName(NodeViewModelBase node)
        {
            var name = "";
            if (node is TransformationContainerItem)
                name = (node as TransformationContainerItem).Name;
            else if (node is Node)
                name = (node as Node).Name;
            return name;
        }

        private void setNodeName(NodeViewModelBase node, string name)
        {
            if (node is TransformationContainerItem)
                (node as TransformationContainerItem).Name = name;
            else if (node is Node)
                (node as Node).Name = name;
        }

        /// <summary>
        /// Returns two parts, [base, digits], when the text after the last separator is all digits,
        /// and otherwise one part, the whole name. For example, "a_b_12" gives ["a_b", "12"] and
        /// "my_table" gives ["my_table"]. An empty last part counts as all digits, so "x_" gives
        /// ["x", ""].
        /// </summary>
        private List<string> splitToNameAndNumber(string name)
        {
            var result = new List<string>();
            var ns = name.Split(new[] { NAME_NUMBER_SEPARATOR });
            if (ns.Length > 1)
            {
                var number = ns[ns.Length - 1];
                var isNumber = true;
                foreach (var c in number)
                    if (!char.IsDigit(c))
                    {
                        isNumber = false;
                        break;
                    }
                if (isNumber)
                {
                    var withoutNumber = name.Substring(0, name.Length - (number.Length + 1));
                    result.Add(withoutNumber);
                    result.Add(number);
                }
                else
                {
                    result.Add(name);
                }
            }
            else
            {
                result.Add(name);
            }

            return result;
        }

        /// <summary>
        /// Always appends a suffix one above the highest one in use, even when the name is free.
        /// For example, "Orders" with no similar nodes becomes "Orders_1", and with "Orders_4"
        /// present it becomes "Orders_5". It runs before the node joins InternalItems, so the node
        /// never counts against itself. Names are left alone while the project loads, so stored
        /// names are kept.
        /// </summary>
        private void makeNodeNameUnique(NodeViewModelBase node)
        {
            if (ProjectViewModel.State == ProjectViewModel.StatesKind.Loading)
                return;
            if (node is EntryNode)
                return;
            var name = GetNodeName(node);
            prepareSuffixIfNodeExists(name, out var suffix);
            // The result of prepareSuffixIfNodeExists is ignored; only the suffix it gives is
            // used.
            var newNodeName = splitToNameAndNumber(name)[0] + "" + NAME_NUMBER_SEPARATOR + "" + (suffix + 1);
            setNodeName(node, newNodeName);
        }

        /// <summary>
        /// The node is renamed before base.AddNode, so the unique name is already set by the time
        /// it shows in the graph and in the dataset below.
        /// </summary>
        public override async void AddNode(NodeViewModelBase node)
        {
            makeNodeNameUnique(node);
            base.AddNode(node);

            switch (node)
            {
                case DatasourceNode _:
                    {
                        var ds = node as DatasourceNode;
                        // The settings are saved before the dataset is created, and the node's
                        // OnDataChanged is pointed at the dataset so later data changes reach it.
                        ds.SaveSettings();
                        var pds = new ProjectDataset(node);
                        ds.OnDataChanged = pds.OnDataChanged;

                        Datasets.Add(pds);
                        ActiveDataIndex = Datasets.Count - 1;
                        break;
                    }
                case TransformationContainerItem _:
                    {
                        var transItem = node as TransformationContainerItem;

                        var pds = new ProjectDataset(node);
                        transItem.OnDataChanged = pds.OnDataChanged;

                        // The column selector and the entry are the container's first parts,
                        // placed inside it.
                        transItem.TransformationsFieldSelectorNode.Position = new Point(transItem.Position.X + 10, transItem.Position.Y + 50);
                        // Both offsets are relative to the container's own position, so the two
                        // parts move with wherever the container was dropped.
                        transItem.EntryNode.Position = new Point(transItem.Position.X + 170, transItem.Position.Y + 50);
                        transItem.AddItem(transItem.TransformationsFieldSelectorNode);
                        transItem.AddItem(transItem.EntryNode);

                        Datasets.Add(pds);
                        ActiveDataIndex = Datasets.Count - 1;

                        // The container is saved after its two parts are added, so the saved
                        // settings include them.
                        transItem.SaveWithDelay();
                        break;
                    }
                case ProfilerNode _:
                    {
                        var pn = node as ProfilerNode;
                        pn.SaveSettings();
                        // Profiler and match nodes bring their own dataset objects, and
                        // FindDataIndex later finds them by node or by MatchNode.
                        Datasets.Add(pn.ProfilerData);
                        ActiveDataIndex = Datasets.Count - 1;
                        break;
                    }
                case MatchNode _:
                    {
                        var mn = node as MatchNode;

                        mn.SaveSettings();
                        Datasets.Add(mn.MatchedData);
                        ActiveDataIndex = Datasets.Count - 1;
                        break;
                    }
                case AddressNode _:
                    {
                        var addressNode = node as AddressNode;
                        // The node shows Loading while the server loads the address parser;
                        // ActiveJobsCount tracks that pending job.
                        addressNode.StatusType = AddressNode.StatusTypes.Loading;

                        // A new settings view model is created only to read the LibpostalPath that
                        // is passed to the server.
                        var settings = new cymetix.talviza.ViewModel.ApplicationSettings.ApplicationSettingsViewModel();
                        cymetix.talviza.ServiceClient.ServiceDispatcher.DefaultApi.TransformationLoadAddressParserPost(addressNode.JobInitPostalName, ProjectViewModel.ProjectName, settings.LibpostalPath);
                        addressNode.ActiveJobsCount++;
                        break;
                    }
            }
            // Runs after every node addition, not just data sources, because the color list is
            // fetched fresh each time.
            colorizeNodes();
        }

        /// <summary>
        /// Colors are handed out in the order of InternalItems, one list entry per data source. If
        /// the server returns fewer entries than there are data sources, the later ones keep their
        /// old colors. ApiException is logged, and other exceptions are not caught here.
        /// </summary>
        private void colorizeNodes()
        {
            try
            {
                var listColors = ServiceDispatcher.DefaultApi.MatchingDataSourceColorsGet(DatasourceNodeCount);

                var idx = 0;
                foreach (var n in InternalItems)
                    if (n is DatasourceNode && idx < listColors.Count)
                        (n as DatasourceNode).Colors = listColors[idx++];
            }
            catch (ApiException x)
            {
                ErrorsLog.AddSwaggerError(ProjectViewModel.ProjectName, x);
            }
        }

        /// <summary>
        /// Only an explicit true DialogResult counts as consent; false or null leave
        /// removalConfirmed false.
        /// </summary>
        private void onClosed(object sender, WindowClosedEventArgs e)
        {
            if (e.DialogResult == true)
                removalConfirmed = true;
        }

        /// <summary>
        /// SilentRemoval is reset to false afterwards rather than to its earlier value.
        /// </summary>
        public bool RemoveItem(NodeViewModelBase node, bool silent)
        {
            SilentRemoval = silent;
            var result = RemoveItem(node);
            SilentRemoval = false;
            return result;
        }

        /// <summary>
        /// Refuses entry nodes and parts of a locked container by returning false before any
        /// dialog. After confirmation, a container is removed together with the parts that belong
        /// to it.
        /// </summary>
        public override bool RemoveItem(NodeViewModelBase node)
        {
            if (node is EntryNode)
                return false;

            if (node is TransformationItem)
            {
                if ((node as TransformationItem).Container.Locked)
                    return false;
            }            

            if (!SilentRemoval)
            {
                // Cleared first so an answer from an earlier dialog cannot approve this removal;
                // the method continues only if onClosed has set it by the time Confirm returns.
                removalConfirmed = false;
                RadWindow.Confirm(new DialogParameters
                {
                    Header = Translations.Confirm,
                    Content = Translations.AreYouSure,
                    Closed = onClosed,
                    Owner = ProjectViewModel.GuiOwner
                });
                if (!removalConfirmed)
                    return false;
            }

            // This checks the count while the address node is still in the graph, before the base
            // removal below, so the parser is unloaded with the last address node.
            if(node is AddressNode && ProjectViewModel.DiagramSource.AddressNodeCount == 1)
                ServiceDispatcher.DefaultApi.TransformationUnloadAddressParserPost(ProjectViewModel.ProjectName);

            // Parts are found by their Container reference, and column post-selectors are found by
            // position strictly inside the container's bounds, so a selector lying exactly on an
            // edge is kept. These go through base.RemoveItem, so they get no dialog, no server
            // delete and no dataset cleanup of their own.
            if (node is TransformationContainerItem)
            {
                var container = node as TransformationContainerItem;
                var nodesToDelete = new List<NodeViewModelBase>();
                foreach (var n in InternalItems)
                {
                    if (n is TransformationItem)
                    {
                        var item = n as TransformationItem;
                        if (item.Container == container)
                            nodesToDelete.Add(item);
                    }
                    else if(n is ImportedColumnsPostSelectorNode)
                    {
                        if (n.Position.X > container.Position.X && n.Position.X < container.Position.X + container.Width &&
                            n.Position.Y > container.Position.Y && n.Position.Y < container.Position.Y + container.Height)
                            nodesToDelete.Add(n);
                    }
                }
                foreach (var n in nodesToDelete)
                    base.RemoveItem(n);
            }

            // The server-side delete and the dataset removal happen before the node leaves the
            // graph.
            removeFromDb(node);

            var index = FindDataIndex(node);
            if (index != -1)
                Datasets.RemoveAt(index);

            // Runs while the node is still in the graph, so its links are still there when this
            // check runs.
            RemoveUnallowedConnectionsAndCheckLockOnProfilers();

            // A part leaves its container too, so the container no longer sends it.
            if (node is TransformationItem)
                (node as TransformationItem).Container.RemoveItem(node);

            return base.RemoveItem(node);
        }

        /// <summary>
        /// Sends the server delete call that matches the node type: data source, profiler,
        /// container, part within a container, or match node. Other node types make no call. Each
        /// ApiException is logged and the removal goes on, so the graph can lose a node that the
        /// server still has.
        /// </summary>
        private void removeFromDb(NodeViewModelBase node)
        {
            if (node is DatasourceNode)
            {
                var name = (node as DatasourceNode).Name;
                try
                {
                    ServiceDispatcher.DefaultApi.DatasourceDeletePost(ProjectViewModel.ProjectName, name);
                }
                catch (ApiException e)
                {
                    ErrorsLog.AddSwaggerError(ProjectViewModel.ProjectName, e);
                }
            }
            else if (node is ProfilerNode)
            {
                var name = (node as ProfilerNode).Name;
                try
                {
                    ServiceDispatcher.DefaultApi.ProfilerDeletePost(ProjectViewModel.ProjectName, name);
                }
                catch (ApiException e)
                {
                    ErrorsLog.AddSwaggerError(ProjectViewModel.ProjectName, e);
                }
            }
            else if (node is TransformationContainerItem)
            {
                var nodeName = (node as TransformationContainerItem).Name;
                try
                {
                    ServiceDispatcher.DefaultApi.TransformationDeletePost(ProjectViewModel.ProjectName, nodeName);
                }
                catch (ApiException e)
                {
                    ErrorsLog.AddSwaggerError(ProjectViewModel.ProjectName, e);
                }
            }
            else if (node is TransformationItem)
            {
                var t = node as TransformationItem;
                try
                {
                    ServiceDispatcher.DefaultApi.TransformationRemoveTransformationNodePost(ProjectViewModel.ProjectName, t.Container.Name, t.Name);
                }
                catch(ApiException e)
                {
                    ErrorsLog.AddSwaggerError(ProjectViewModel.ProjectName, e);
                }
            }
            else if(node is MatchNode)
            {
                try
                {
                    var name = (node as MatchNode).Name;
                    ServiceDispatcher.DefaultApi.MatchingRemoveMatchingNodePost(ProjectViewModel.ProjectName, name);
                }
                catch (ApiException e)
                {
                    ErrorsLog.AddSwaggerError(ProjectViewModel.ProjectName, e);
                }
            }
        }

        /// <summary>
        /// Before the base removal, a confirmation is asked only for links into match, profiler or
        /// container nodes, except part-to-container links. After it, the data those links fed is
        /// cleared. Connections are saved and profiler locks are recomputed even when this call is
        /// itself nested in a cascade.
        /// </summary>
        public override bool RemoveLink(Link link)
        {
            if (!SilentRemoval && removeLinksAndData)
            {
                if (link.Target is MatchNode || link.Target is ProfilerNode || 
                    (link.Target is TransformationContainerItem && !(link.Source is TransformationItem)))
                {
                    // As in RemoveItem, the flag is cleared first and then read back after the
                    // dialog.
                    removalConfirmed = false;
                    RadWindow.Confirm(new DialogParameters
                    {
                        Header = Translations.AfterYouDelete,
                        Content = Translations.AreYouSure,
                        Closed = onClosed,
                        Owner = ProjectViewModel.GuiOwner
                    });
                    if (!removalConfirmed)
                        return false;
                }
            }
            var result = base.RemoveLink(link);
            // A link between two parts is also an item of their container, which sends it.
            if (link.Source is TransformationItem && link.Target is TransformationItem)
            {
                var container = (link.Source as TransformationItem).Container;
                container.RemoveItem(link);
                container.SaveWithDelay();
            }
            if (removeLinksAndData)
            {
                if (link.Target is MatchNode)
                {
                    var matchNode = link.Target as MatchNode;
                    var inData = link.Source as IInputData;
                    // The source is passed as IInputData; for a source that is not IInputData this
                    // is null.
                    matchNode.RemoveInputData(inData);
                }
                else if (link.Target is ProfilerNode)
                {
                    var profilerNode = link.Target as ProfilerNode;
                    profilerNode.RemoveData();
                }
                else if (link.Target is TransformationContainerItem && !(link.Source is TransformationItem))
                {
                    var transItem = link.Target as TransformationContainerItem;
                    transItem.RemoveData();

                    // Cutting a container's input empties its data, so its outgoing links to match
                    // nodes are removed as well, silently, by calling this method again.
                    var toRem = new List<Link>();
                    foreach (var l in Links)
                    {
                        if (l.Source != transItem)
                            continue;
                        if (l.Target is MatchNode)
                            toRem.Add(l as Link);
                    }

                    var copyOfOldState = SilentRemoval;
                    SilentRemoval = true;
                    foreach (var l in toRem)
                        RemoveLink(l);
                    SilentRemoval = copyOfOldState;

                }
            }
            saveConnections();
            changeLockOnProfileNodesIfNeeded();
            return result;
        }

        /// <summary>
        /// Cuts every outgoing link of the node without dialogs, clears its Locked flag, and for
        /// match and container nodes asks the server to drop data that depended on those links. The
        /// silence setting is restored whether or not the server call throws an ApiException.
        /// </summary>
        public void UnlockNode(NodeViewModelBase node)
        {
            var oldSilence = SilentRemoval;
            SilentRemoval = true;
            var remove = new List<Link>();
            foreach (var link in base.Links)
                if (link.Source == node)
                    remove.Add(link as Link);
            foreach (var l in remove)
                RemoveLink(l);

            if (node is IProgress)
                (node as IProgress).Locked = false;

            if (node is MatchNode || node is TransformationContainerItem)
            {
                try
                {
                    ServiceDispatcher.DefaultApi.ProjectsRemoveInconsistentDataPost(ProjectViewModel.ProjectName, (node as IProgress).Name);
                }
                catch (ApiException e)
                {
                    ErrorsLog.AddSwaggerError(ProjectViewModel.ProjectName, e);
                }
                finally
                {
                    SilentRemoval = oldSilence;
                }
            }
            SilentRemoval = oldSilence;
        }

        /// <summary>
        /// Checks whether a link with the same source and target is already in the graph. For
        /// part-to-part links the connector positions must also match, and only the first link with
        /// the same endpoints is compared. For any other pair the endpoints alone decide.
        /// </summary>
        private bool linkExists(Link link)
        {
            var found = false;
            foreach (var l in InternalLinks)
            {
                if (l.Source == link.Source && l.Target == link.Target)
                {
                    if (link.Source is TransformationItem && link.Target is TransformationItem)
                    {
                        if (l.SourceConnectorPosition == link.SourceConnectorPosition &&
                            l.TargetConnectorPosition == link.TargetConnectorPosition)
                            found = true;
                        break;
                    }
                    else
                    {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Returns the first profiler fed by the data source other than newProfilerNode, or null;
        /// passing null as newProfilerNode means any profiler counts.
        /// </summary>
        private ProfilerNode getProfilerConnectedToDataNode(DatasourceNode datasourceNode, ProfilerNode newProfilerNode)
        {
            ProfilerNode profilerNode = null;
            foreach(var link in Links)
            {
                if (link.Source == datasourceNode && link.Target is ProfilerNode && link.Target != newProfilerNode)
                {
                    profilerNode = (ProfilerNode)link.Target;
                    break;
                }

            }
            return profilerNode;
        }

        /// <summary>
        /// Every non-null link goes into the graph, even a duplicate or one that is not allowed.
        /// Such links are marked Valid = false and then taken out by
        /// RemoveUnallowedConnectionsAndCheckLockOnProfilers at the end, without a dialog.
        /// </summary>
        public override void AddLink(Link link)
        {
            if (link == null)
                return;
                     
            if (link.Source is IInputData)
            {
                var ds = link.Source as IInputData;
                // While loading, the call blocks this thread until the source reports metadata
                // ready, pumping ServiceDispatcher.TimerTick every 10 ms; the loop has no timeout.
                if (ProjectViewModel.State == ProjectViewModel.StatesKind.Loading)
                    while (!(ds.IsMetaDataReady))
                    {
                        ServiceDispatcher.TimerTick();
                        System.Threading.Thread.Sleep(10);
                    }
            }
            var callAddOutputAfter = false;
            link.Valid = true;
            if (linkExists(link))
                link.Valid = false;            
            base.AddLink(link);
            if (link.Valid)
            {
                // A data source feeds a container only while the container's column selector is
                // still null or empty. The data source is then locked, the container listens to
                // its changes, and the container takes its columns and table name. Any profiler
                // already on that data source is locked as well.
                if (link.Source is DatasourceNode && link.Target is TransformationContainerItem &&
                    ((link.Target as TransformationContainerItem).TransformationsFieldSelectorNode.Columns==null ||
                     (link.Target as TransformationContainerItem).TransformationsFieldSelectorNode.Columns?.Count == 0))
                {
                    var transItem = link.Target as TransformationContainerItem;
                    var datasource = link.Source as DatasourceNode;
                    datasource.Locked = true;
                    datasource.PropertyChanged += transItem.DatasourceItem_PropertyChanged;
                    transItem.TransformationsFieldSelectorNode.Columns = datasource.OutputColumns;
                    transItem.SetTableName(datasource.ImportTableName);
                    var profilerNode = getProfilerConnectedToDataNode(datasource, null);
                    if (profilerNode != null)
                        profilerNode.Locked = true;
                }
                else
                if (link.Source is DatasourceNode && link.Target is ProfilerNode)
                {
                    var profilerNode = link.Target as ProfilerNode;
                    var datasourceNode = link.Source as DatasourceNode;

                    // A data source may feed only one profiler; a second profiler link is marked
                    // invalid and so removed below.
                    var profilerConflict = getProfilerConnectedToDataNode(datasourceNode, profilerNode); 
                    if (profilerConflict != null)
                        link.Valid = false;
                    else
                    {
                        datasourceNode.Locked = true;
                        datasourceNode.PropertyChanged += profilerNode.DatasourceItem_PropertyChanged;
                        // Removing the handler before adding it keeps a relinked profiler from
                        // calling OnSuppress twice.
                        profilerNode.ProfilerData.OnSuppressed -= datasourceNode.OnSuppress;
                        profilerNode.ProfilerData.OnSuppressed += datasourceNode.OnSuppress;
                        datasourceNode.ProfilerNodeName = profilerNode.Name;
                        profilerNode.ProfilerSelectorNode.Columns = datasourceNode.OutputColumns;
                        profilerNode.ProfilerSelectorNode.SelectAll(true);
                        profilerNode.TableName = datasourceNode.ImportTableName;
                    }
                }
                else
                if (link.Source is IInputData && link.Target is MatchNode)
                {
                    var matchNode = link.Target as MatchNode;
                    var inputData = link.Source as IInputData;
                    // Input that is not yet ready leaves the link in place without registering
                    // data on the match node. The source is cast to IProgress for locking.
                    if (inputData.IsDataReady)
                    {
                        matchNode.AddInputData(inputData);

                        (link.Source as IProgress).Locked = true;
                    }
                }
                else
                if (link.Source is TransformationItem && link.Target is TransformationItem)
                {
                    var item = link.Source as TransformationItem;
                    item.Container.AddItem(link);
                    // Transformation-to-transformation links skip saveConnections here; the
                    // container sends them with its settings, which AddItem saves.
                    callAddOutputAfter = true;
                }
                else
                {
                    // Any other pair of node types, such as a link out of a profiler, is not
                    // allowed and is marked invalid.
                    link.Valid = false;
                }
            }

            RemoveUnallowedConnectionsAndCheckLockOnProfilers();

            if (!callAddOutputAfter)
                saveConnections();
        }

        /// <summary>
        /// Replaces the server's connection list with every link whose two ends have names,
        /// including the connector positions. Nothing is sent while the project loads, so links
        /// restored from storage are not written back.
        /// </summary>
        private void saveConnections()
        {
            if (ProjectViewModel.State == ProjectViewModel.StatesKind.Loading)
                return;

            var connections = new List<Connection>();
            foreach (var l in InternalLinks)
            {
                var nameSource = GetNodeName(l.Source);
                var nameTarget = GetNodeName(l.Target);
                if (!string.IsNullOrEmpty(nameSource) && !string.IsNullOrEmpty(nameTarget))
                {
                    var start = new ConnectionPoint(nameSource, l.SourceConnectorPosition);
                    var end = new ConnectionPoint(nameTarget, l.TargetConnectorPosition);
                    var connection = new Connection(start, end);
                    connections.Add(connection);
                }
            }
            var con = new ConnectionsArray(connections);
            cymetix.talviza.ServiceClient.ServiceDispatcher.DefaultApi.ProjectsSaveConnectionsPost(ProjectViewModel.ProjectName, con);
        }
    }
}
