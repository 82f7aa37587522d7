/*
 * Code-behind for a project view built around a Telerik diagram, in which data-source, profiler,
 * match and transformation-block nodes are dropped from a toolbox and wired together. Toolbox
 * drops become node view models: data sources, blocks, profilers and match nodes are added to the
 * diagram's graph source, and transformation steps go into the transformation block under the drop
 * point. Every finished connection drag passes a chain of checks, and any failed check marks the
 * event handled so the connection is refused. Selecting a node sizes the settings pane for that
 * node type. Other handlers bind the shared navigation pane, hand preview grids to blocks and
 * widen shapes to fit their content. All handlers read the same ProjectViewModel from the
 * diagram's DataContext.
 */
using cymetix.talviza.Helpers;
using cymetix.talviza.View.Controls;
using cymetix.talviza.ViewModel;
using cymetix.talviza.ViewModel.Project;
using cymetix.talviza.ViewModel.Project.Matching;
using cymetix.talviza.ViewModel.Project.Profiler;
using cymetix.talviza.ViewModel.Project.Transformations;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Controls.Diagrams.Extensions;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.TabControl;
using Telerik.Windows.Diagrams.Core;

namespace cymetix.talviza.View
{
    /// <summary>
    /// Interaction logic for Project.xaml
    /// </summary>
    public partial class Project : UserControl
    {
        public Project()
        {
            // The handlers are attached after InitializeComponent because the diagram field is
            // only set once the XAML has been loaded.
            InitializeComponent();
            diagram.PreviewDrop += Diagram_PreviewDrop;
            diagram.SelectionChanged += Diagram_SelectionChanged;
            Loaded += Project_Loaded;
            diagram.ConnectionManipulationCompleted += Diagram_ConnectionManipulationCompleted;
        }

        /// <summary>
        /// Runs the checks in order; the first failing check marks the event handled and returns,
        /// which refuses the connection, and only a connection that passes every check reaches the
        /// ZIndex line at the end. source and target are null when a shape's content is not a
        /// NodeViewModelBase, and every later type test then simply fails.
        /// </summary>
        private void Diagram_ConnectionManipulationCompleted(object sender, ManipulationRoutedEventArgs e)
        {
            // No target shape means the connection end was released over empty canvas, so the
            // change is refused.
            if (e.Shape == null)
            {
                e.Handled = true;
                return;
            }

            // A connection looped back onto its own source shape is rejected.
            if (e.Connection.Source == e.Shape)
            {
                e.Handled = true;
                return;
            }

            // A profiler node may never be the start of a connection.
            if (e.Connection.Source.Content is ProfilerNode)
            {
                e.Handled = true;
                return;
            }
            var source = e.Connection.Source.Content as NodeViewModelBase;
            var target = e.Shape.Content as NodeViewModelBase;

            // The connector name tells which port of the target the end was dropped on; the checks
            // below compare it with output names and with existing links.
            string connectorPosition = e.Connector.Name;

            // A transformation step only accepts links on its input ports; dropping onto a
            // connector named like one of its outputs is refused. An empty connector name skips
            // this check.
            if (target is TransformationItem)
            {
                foreach (var output in (target as TransformationItem).Outputs)
                {
                    if (!string.IsNullOrEmpty(connectorPosition) && connectorPosition == output.Name)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            ProjectViewModel viewModel = this.diagram.DataContext as ProjectViewModel;
            // Links between two transformation steps must stay inside one transformation block; a
            // step in another container is refused.
            if (target is TransformationItem && source is TransformationItem)
            {
                var sourceTransform = source as TransformationItem;
                var targetTransform = target as TransformationItem;
                if (sourceTransform.Container != targetTransform.Container)
                {
                    e.Handled = true;
                    return;
                }

                // Each named input port of a step takes one link: if any existing Link already
                // ends at this target on the same connector position, the new one is refused.
                // Without a connector name any number of links may arrive.
                if (!string.IsNullOrEmpty(connectorPosition))
                {
                    foreach (var linkObject in viewModel.DiagramSource.Links)
                    {
                        if (linkObject.Target == target && linkObject is Link)
                        {
                            var link = linkObject as Link;
                            if (link.TargetConnectorPosition == connectorPosition)
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
            }

            // Plain nodes other than match nodes and transformation steps accept one incoming
            // link; any existing Link to the target refuses the new one. Match nodes are left out
            // of this rule, so they can take several inputs.
            if (target is Node && !(target is MatchNode) && !(target is TransformationItem))
            {
                foreach (var linkObject in viewModel.DiagramSource.Links)
                {
                    if (linkObject is Link)
                    {
                        var link = linkObject as Link;
                        if (link.Target == target)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }

            // A transformation block likewise accepts a single incoming link.
            if (target is TransformationContainerItem)
            {
                foreach (var linkObject in viewModel.DiagramSource.Links)
                {
                    if (linkObject is Link)
                    {
                        var link = linkObject as Link;
                        if (link.Target == target)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }

            // A block, match node or profiler can only be fed from a data source or block whose
            // data is ready. The alert text depends on the source: a block gets the message asking
            // for it to be run, and a data source gets the data-not-ready message. Alerts are
            // owned by the view model's GuiOwner, which Project_Loaded sets.
            if (target is TransformationContainerItem || target is MatchNode || target is ProfilerNode)
            {
                if (source is DatasourceNode || source is TransformationContainerItem)
                {
                    if ((source is DatasourceNode ? (source as DatasourceNode).IsDataReady : (source as TransformationContainerItem).IsDataReady) == false)
                    {
                        string msg = source is TransformationContainerItem ? Localization.Translations.YouMustRun : Localization.Translations.DataIsNot;
                        DialogParameters dp = new DialogParameters();
                        dp.Header = Localization.Translations.Alert;
                        dp.Content = msg;
                        dp.Owner = viewModel.GuiOwner;
                        RadWindow.Alert(dp);
                        e.Handled = true;
                        return;
                    }
                }
            }

            // A locked match node refuses new inputs from data sources and blocks, and the user is
            // told why.
            if (source is DatasourceNode || source is TransformationContainerItem)
            {
                if (target is MatchNode && (target as MatchNode).Locked)
                {

                    DialogParameters dp = new DialogParameters();
                    dp.Header = Localization.Translations.Alert;
                    dp.Owner = viewModel.GuiOwner;
                    dp.Content = Localization.Translations.MatchingNodeMust;
                    RadWindow.Alert(dp);
                    e.Handled = true;
                    return;
                }
            }
            // The accepted connection gets a very large ZIndex so it is drawn above items with a
            // lower ZIndex.
            e.Connection.ZIndex = 100042;
        }

        /// <summary>
        /// Registers this control as the dialog owner for the view model and, on the first load,
        /// takes the project name from the header of the last document pane, which is the one just
        /// opened for this project. Assumes DataContext is already a ProjectViewModel when Loaded fires.
        /// </summary>
        private void Project_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model is read from the diagram's DataContext, as in every handler here.
            ProjectViewModel projectViewModel = this.diagram.DataContext as ProjectViewModel;
            projectViewModel.GuiOwner = this;
            var paneGroup = WpfHelper.FindAncestorOrSelf<RadPaneGroup>(this);

            // IsContentPreserved keeps the visual tree of unselected panes in the group alive, so
            // switching document tabs does not rebuild this diagram. It is set only once per
            // group.
            if (paneGroup != null && paneGroup.IsContentPreserved == false)
            {
                paneGroup.IsContentPreserved = true;
                paneGroup.Name = "Debug_name";
            }

            // Only the first load names the project; a later load (e.g. after redocking) keeps it.
            if (paneGroup != null && paneGroup.Items.Count > 0 && string.IsNullOrEmpty(projectViewModel.ProjectName))
            {
                // The cast assumes the last item is a RadDocumentPane; its Header text becomes the
                // project name.
                var lastPane = paneGroup.Items[paneGroup.Items.Count - 1] as RadDocumentPane;

                projectViewModel.ProjectName = lastPane.Header.ToString();
            }
            // This runs on every load, after any naming above.
            SolutionExplorer.GetProjects();
        }

        /// <summary>
        /// Sets SelectedNode and the settings pane size from the selected item's type. If the
        /// selection is not a NodeViewModelBase, for example a connection or nothing at all,
        /// SelectedNode and the pane size stay as they were.
        /// </summary>
        private void Diagram_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ProjectViewModel viewModel = this.diagram.DataContext as ProjectViewModel;
            if (this.diagram.SelectedItem is Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase)
            {
                viewModel.SelectedNode = this.diagram.SelectedItem as Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase;
                // Only the first matching type applies, so a subtype must be tested before its
                // base type. A node type that is not listed keeps whatever size the pane last had,
                // for example 600 by 400 after a SQL Server node.
                if (viewModel.SelectedNode is SqlServerNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 600;
                    this.settingsPane.SettingsPaneViewWidth = 400;
                }
                else if (viewModel.SelectedNode is PostgreSqlNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 600;
                    this.settingsPane.SettingsPaneViewWidth = 400;
                }
                else if (viewModel.SelectedNode is OracleNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 600;
                    this.settingsPane.SettingsPaneViewWidth = 400;
                }
                else if (viewModel.SelectedNode is TextNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 500;
                    this.settingsPane.SettingsPaneViewWidth = 400;
                }
                else if (viewModel.SelectedNode is ExcelNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 500;
                    this.settingsPane.SettingsPaneViewWidth = 400;
                }
                else if (viewModel.SelectedNode is ProfilerNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 500;
                    this.settingsPane.SettingsPaneViewWidth = 400;
                }
                else if (viewModel.SelectedNode is MergeNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 100;
                    this.settingsPane.SettingsPaneViewWidth = 170;
                }
                else if (viewModel.SelectedNode is RegexNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 100;
                    this.settingsPane.SettingsPaneViewWidth = 800;
                }
                else if (viewModel.SelectedNode is AddressBaseNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 100;
                    this.settingsPane.SettingsPaneViewWidth = 170;
                }
                else if (viewModel.SelectedNode is CaseNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 200;
                    this.settingsPane.SettingsPaneViewWidth = 800;
                }
                else if (viewModel.SelectedNode is NomenclatorNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 800;
                    this.settingsPane.SettingsPaneViewWidth = 700;
                }
                else if (viewModel.SelectedNode is EntryNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 600;
                    this.settingsPane.SettingsPaneViewWidth = 800;
                }
                else if (viewModel.SelectedNode is MatchNode)
                {
                    this.settingsPane.SettingsPaneViewHeight = 700;
                    this.settingsPane.SettingsPaneViewWidth = 1000;
                }
                else if (viewModel.SelectedNode is TransformationContainerItem)
                {
                    this.settingsPane.SettingsPaneViewHeight = 100;
                    this.settingsPane.SettingsPaneViewWidth = 600;
                }

                // Nodes implementing IProgress get a copy of the chosen pane size, so the node
                // holds the same height and width as the settings pane.
                if (viewModel.SelectedNode != null && viewModel.SelectedNode is IProgress)
                {
                    (viewModel.SelectedNode as IProgress).SettingsPanelHeight = this.settingsPane.SettingsPaneViewHeight;
                    (viewModel.SelectedNode as IProgress).SettingsPanelWidth = this.settingsPane.SettingsPaneViewWidth;
                }
            }
        }

        /// <summary>
        /// Handling the drop first stops the diagram's default toolbox drop from adding a shape of
        /// its own; this method adds the node instead. Drags that carry no RadDiagramToolboxItem do
        /// nothing.
        /// </summary>
        private void Diagram_PreviewDrop(object sender, System.Windows.DragEventArgs e)
        {
            e.Handled = true;
            RadDiagramToolboxItem toolboxItem = (e.Data as DataObject).GetData(typeof(RadDiagramToolboxItem)) as RadDiagramToolboxItem;

            if (toolboxItem == null)
            {
                return;
            }
            GalleryItem item = toolboxItem.Content as GalleryItem;

            // The mouse position is relative to the diagram control; GetTransformedPoint turns it
            // into diagram coordinates so the node lands under the cursor whatever the pan and
            // zoom.
            var pos = e.GetPosition(diagram);
            Point transformedPos = this.diagram.GetTransformedPoint(pos);
            // The gallery item is identified by comparing its Header with the SVG name of each
            // kind. Data sources, blocks, profilers and match nodes are added straight to the
            // graph source with the project view model as Owner.
            if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.TextFile))
            {
                GraphSource graphSource = diagram.GraphSource as GraphSource;
                ProjectViewModel projectViewModel = this.diagram.DataContext as ProjectViewModel;
                TextNode node = new TextNode(DatasourceNode.DataDirection.Import) { Position = transformedPos, Owner = projectViewModel, Name = Localization.Translations.TextFile };
                graphSource.AddNode(node);
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.ExcelFile))
            {

                {
                    GraphSource graphSource = diagram.GraphSource as GraphSource;
                    ProjectViewModel projectViewModel = this.diagram.DataContext as ProjectViewModel;
                    ExcelNode node = new ExcelNode(DatasourceNode.DataDirection.Import) { Position = transformedPos, Owner = projectViewModel, Name = Localization.Translations.Excel };
                    graphSource.AddNode(node);
                }
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.SqlServerDataset))
            {
                GraphSource graphSource = diagram.GraphSource as GraphSource;
                ProjectViewModel projectViewModel = this.diagram.DataContext as ProjectViewModel;
                SqlServerNode node = new SqlServerNode(DatasourceNode.DataDirection.Import) { Position = transformedPos, Owner = projectViewModel, Name = Localization.Translations.SqlServer };
                graphSource.AddNode(node);
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.PostgreSqlDataset))
            {
                GraphSource graphSource = diagram.GraphSource as GraphSource;
                ProjectViewModel projectViewModel = this.diagram.DataContext as ProjectViewModel;
                PostgreSqlNode node = new PostgreSqlNode(DatasourceNode.DataDirection.Import) { Position = transformedPos, Owner = projectViewModel, Name = Localization.Translations.Postgresql };
                graphSource.AddNode(node);
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.OracleSqlDataset))
            {
                GraphSource graphSource = diagram.GraphSource as GraphSource;
                ProjectViewModel projectViewModel = this.diagram.DataContext as ProjectViewModel;
                OracleNode node = new OracleNode(DatasourceNode.DataDirection.Import) { Position = transformedPos, Owner = projectViewModel, Name = Localization.Translations.Oracle };
                graphSource.AddNode(node);
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.Case))
            {
                // Transformation steps go into the block under the drop point. When the point lies
                // in no block, the container is null and the drop is discarded without any
                // message.
                ContainerNodeViewModelBase<object> container = tryFindContainer(e, transformedPos);
                if (container != null)
                {
                    // The step is added to the block's items, not to the graph source, and it
                    // keeps a reference to its block. The connection check compares that Container
                    // to keep links within one block.
                    var node = new CaseNode(Localization.Translations.Basic, container as TransformationContainerItem) { Position = transformedPos };
                    container.AddItem(node);
                }
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.Merge))
            {
                ContainerNodeViewModelBase<object> container = tryFindContainer(e, transformedPos);
                if (container != null)
                {
                    string name = Localization.Translations.Merge;
                    var node = new MergeNode(2, name, container as TransformationContainerItem) { Position = transformedPos };
                    container.AddItem(node);
                }
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.Regex))
            {
                ContainerNodeViewModelBase<object> container = tryFindContainer(e, transformedPos);
                if (container != null)
                {
                    string name = Localization.Translations.Regex;
                    var vm = new RegexNode(@"", name, container as TransformationContainerItem) { Position = transformedPos };
                    container.AddItem(vm);
                }
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.HumanName))
            {
                ContainerNodeViewModelBase<object> container = tryFindContainer(e, transformedPos);
                if (container != null)
                {
                    var node = new PersonNode(Localization.Translations.Person, container as TransformationContainerItem) { Position = transformedPos };
                    container.AddItem(node);
                }
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.Address))
            {
                ContainerNodeViewModelBase<object> container = tryFindContainer(e, transformedPos);
                if (container != null)
                {
                    string name = Localization.Translations.Address;
                    var node = new AddressNode(1, name, container as TransformationContainerItem) { Position = transformedPos };
                    container.AddItem(node);
                }
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.UsAddress))
            {
                ContainerNodeViewModelBase<object> container = tryFindContainer(e, transformedPos);
                if (container != null)
                {
                    string name = Localization.Translations.UsAddress;
                    var node = new UsAddressNode(1, name, container as TransformationContainerItem) { Position = transformedPos };
                    container.AddItem(node);
                }
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.Nomenclator))
            {
                ContainerNodeViewModelBase<object> container = tryFindContainer(e, transformedPos);
                if (container != null)
                {
                    var node = new NomenclatorNode(Localization.Translations.Nomenclator, container as TransformationContainerItem) { Position = transformedPos };
                    container.AddItem(node);
                }
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.Transformation))
            {
                // A transformation block is a top-level node; the steps later dropped inside it
                // become its items.
                GraphSource graphSource = diagram.GraphSource as GraphSource;
                ProjectViewModel projectViewModel = this.diagram.DataContext as ProjectViewModel;
                TransformationContainerItem node = new TransformationContainerItem {Name= "transformation block" ,Owner= projectViewModel, Content = "Transformation Block"};
                node.Position = transformedPos;
                graphSource.AddNode(node);
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.Profiler))
            {
                GraphSource graphSource = diagram.GraphSource as GraphSource;
                ProjectViewModel projectViewModel = this.diagram.DataContext as ProjectViewModel;
                ProfilerNode node = new ProfilerNode { Name = "profiler" ,Position = transformedPos , Owner = projectViewModel };
                graphSource.AddNode(node);
            }
            else if (item.Header == SvgHelpers.GetSvgName(SvgImageKind.Match))
            {
                GraphSource graphSource = diagram.GraphSource as GraphSource;
                ProjectViewModel projectViewModel = this.diagram.DataContext as ProjectViewModel;
                MatchNode node = new MatchNode { Name = Localization.Translations.Match, Position = transformedPos, Owner = projectViewModel };
                graphSource.AddNode(node);
            }
        }

        /// <summary>
        /// The hit test is done by the view model, which returns the TransformationContainerItem
        /// containing the given diagram point, or null when there is none.
        /// </summary>
        ContainerNodeViewModelBase<object> tryFindContainer(DragEventArgs e, Point position)
        {
            ProjectViewModel viewModel = this.diagram.DataContext as ProjectViewModel;
            return viewModel.GetContainerAtPoint<TransformationContainerItem>(position);
        }

        /// <summary>
        /// Several project diagrams can share one navigation pane in the docking panel; when this
        /// diagram gets focus, the pane is pointed at it, so the pane always shows the diagram last
        /// focused. The assignment is skipped when the pane already shows this diagram.
        /// </summary>
        private void diagram_GotFocus(object sender, RoutedEventArgs e)
        {
            DockingPanel dockingPanel = cymetix.talviza.Helpers.WpfHelper.FindAncestorOrSelf<DockingPanel>(this.diagram);
            if (dockingPanel != null)
            {
                var diagramNavigationPane = cymetix.talviza.Helpers.WpfHelper.FindChild<RadDiagramNavigationPane>(dockingPanel, "");
                if (diagramNavigationPane != null)
                {
                    if (diagramNavigationPane.Diagram != this.diagram)
                    {
                        diagramNavigationPane.Diagram = this.diagram;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the diagram shape holding the field-selector grid as wide as the grid plus two
        /// units, so the shape grows and shrinks with the grid's columns.
        /// </summary>
        private void FieldsSelectorRadGridView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RadGridView grd = sender as RadGridView;
            if (grd != null)
            {
                RadDiagramShape radDiagramShape = cymetix.talviza.Helpers.WpfHelper.FindAncestorOrSelf<RadDiagramShape>(grd);
                radDiagramShape.Width = grd.ActualWidth + 2;
            }
        }

        /// <summary>
        /// Finds the preview grid of this block's dataset (before the first preview the block has no
        /// transformed table, and every dataset without data would match a null table); returns null
        /// when none does.
        /// </summary>
        private RadGridView findGrid(TransformationContainerItem transformationContainerItem, List<RadGridView> grids)
        {
            RadGridView found = null;
            // The first grid whose ProjectDataset belongs to the block wins; grids with some other
            // DataContext are skipped.
            foreach (var radGrid in grids)
            {
                ProjectDataset dataset = radGrid.DataContext as ProjectDataset;
                if (dataset != null)
                {
                    if (dataset.Node == transformationContainerItem)
                    {
                        found = radGrid;
                        break;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Walks up from the button to its Project, finds the tab control named dataTabControl and
        /// collects its grids. It then gives the button's block the grid of that block's dataset.
        /// The result of findGrid is assigned even when it is null, which clears any grid the block
        /// held before.
        /// </summary>
        private void previewTransformationButton_Click(object sender, RoutedEventArgs e)
        {
            RadButton btn = sender as RadButton;
            if (btn != null)
            {
                Project project = cymetix.talviza.Helpers.WpfHelper.FindAncestorOrSelf<Project>(btn);
                if (project != null)
                {
                    RadTabControl tabControl = cymetix.talviza.Helpers.WpfHelper.FindChild<RadTabControl>(project, "dataTabControl");
                    if (tabControl != null)
                    {
                        var radGrids = cymetix.talviza.Helpers.WpfHelper.FindChildren<RadGridView>(tabControl);

                        if (radGrids != null)
                        {
                            TransformationContainerItem transformationContainerItem = (sender as RadButton).DataContext as TransformationContainerItem;
                            ProjectViewModel viewModel = project.DataContext as ProjectViewModel;

                            if (transformationContainerItem != null && viewModel != null)
                            {
                                transformationContainerItem.RadGridView = findGrid(transformationContainerItem, radGrids);
                            }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Widens the data-source shape so that both its name and its type label (the child
        /// TextBlock named dbType) fit. Each label's right edge is its left offset inside the shape
        /// plus its width plus 5, and the shape takes the larger of the two. For example, a type
        /// label at X 10 with width 60 gives 75, and a name at X 10 with width 90 gives 105, so the
        /// width becomes 105. Nothing changes when either the shape or the type label cannot be
        /// found.
        /// </summary>
        private void DataSourceNameTextBlock_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            TextBlock head = sender as TextBlock;
            if (head != null)
            {
                RadDiagramShape radDiagramShape = cymetix.talviza.Helpers.WpfHelper.FindAncestorOrSelf<RadDiagramShape>(head);
                TextBlock headType = cymetix.talviza.Helpers.WpfHelper.FindChild<TextBlock>(radDiagramShape, "dbType");

                if (radDiagramShape != null && headType != null)
                {
                    Point positionType = headType.TranslatePoint(new Point(0, 0), radDiagramShape);
                    double offset = 5;
                    double desiredWidthType = positionType.X + headType.ActualWidth + offset;

                    Point positionHead = head.TranslatePoint(new Point(0, 0), radDiagramShape);
                    double desiredWidthHead = positionHead.X + head.ActualWidth + offset;

                    double desiredWidth = Math.Max(desiredWidthType, desiredWidthHead);
                    radDiagramShape.Width = desiredWidth;
                }
            }
        }

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            
            // Save serializes the whole diagram to a string, which is written to diagram.txt in
            // the current working directory, replacing any existing file.
            var s = diagram.Save();
            System.IO.File.WriteAllText(@".\diagram.txt", s);


        }

        private void RunTransformations_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
