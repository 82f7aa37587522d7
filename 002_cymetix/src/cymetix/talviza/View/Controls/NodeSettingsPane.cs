using cymetix.talviza.View.NodeUserControls;
using cymetix.talviza.ViewModel.Project;
using cymetix.talviza.ViewModel.Project.Matching;
using cymetix.talviza.ViewModel.Project.Profiler;
using cymetix.talviza.ViewModel.Project.Transformations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace cymetix.talviza.View.Controls
{
    /// <summary>
    /// Shows the editor of the selected node in a popup at the mouse. A node type without an editor
    /// closes the popup. The popup closes on a click outside it, as the editors expect (they keep
    /// it open while their file dialogs are shown).
    /// </summary>
    public class NodeSettingsPane : ContentControl
    {
        public static readonly DependencyProperty SelectedNodeProperty =
            DependencyProperty.Register("SelectedNode", typeof(NodeViewModelBase), typeof(NodeSettingsPane),
                new PropertyMetadata(null, (d, e) => ((NodeSettingsPane)d).showEditor(e.NewValue)));

        private readonly Popup popup = new Popup { Placement = PlacementMode.MousePoint, StaysOpen = false };

        public NodeSettingsPane()
        {
            Content = popup;
        }

        public NodeViewModelBase SelectedNode
        {
            get { return (NodeViewModelBase)GetValue(SelectedNodeProperty); }
            set { SetValue(SelectedNodeProperty, value); }
        }

        public double SettingsPaneViewHeight
        {
            get { return popup.Height; }
            set { popup.Height = value; }
        }

        public double SettingsPaneViewWidth
        {
            get { return popup.Width; }
            set { popup.Width = value; }
        }

        private void showEditor(object node)
        {
            popup.IsOpen = false;
            FrameworkElement editor = createEditor(node);
            if (editor == null)
            {
                popup.Child = null;
                return;
            }

            popup.Child = new Border
            {
                Child = editor,
                Background = ThemesViewModel.GetBackgroundThemeBrush(),
                BorderBrush = ThemesViewModel.GetBorderThemeBrush(),
                BorderThickness = new Thickness(1)
            };

            // The popup closes on a click outside it, so it would close at once on the release of
            // the click that selected the node: while the button is down it opens on the release.
            Window window = Window.GetWindow(this);
            if (window != null && Mouse.LeftButton == MouseButtonState.Pressed)
            {
                window.PreviewMouseLeftButtonUp -= openOnRelease;
                window.PreviewMouseLeftButtonUp += openOnRelease;
            }
            else
            {
                popup.IsOpen = true;
            }
        }

        private void openOnRelease(object sender, MouseButtonEventArgs e)
        {
            ((Window)sender).PreviewMouseLeftButtonUp -= openOnRelease;
            popup.IsOpen = popup.Child != null;
        }

        /// <summary>
        /// The editors take their node in their only constructor, so each is built for the node.
        /// </summary>
        private static FrameworkElement createEditor(object node)
        {
            return node switch
            {
                TextNode textNode when textNode.Direction == DatasourceNode.DataDirection.Export => new TextNodeExportEditorControl(textNode),
                TextNode textNode => new TextNodeEditorControl(textNode),
                ExcelNode excelNode => new ExcelNodeEditorControl(excelNode),
                SqlServerNode sqlServerNode => new SqlServerNodeEditorControl(sqlServerNode),
                PostgreSqlNode postgreSqlNode => new DbServerNodeEditorControl(postgreSqlNode),
                OracleNode oracleNode => new DbServerNodeEditorControl(oracleNode),
                ProfilerNode profilerNode => new ProfilerNodeEditorControl(profilerNode),
                MatchNode matchNode => new MatchNodeEditorControl(matchNode),
                MergeNode mergeNode => new MergeNodeEditorControl(mergeNode),
                RegexNode regexNode => new RegexNodeEditorControl(regexNode),
                EntryNode entryNode => new EntryNodeEditorControl(entryNode),
                CaseNode caseNode => new CaseNodeEditorControl(caseNode),
                AddressBaseNode addressBaseNode => new AddressBaseNodeEditorControl(addressBaseNode),
                NomenclatorNode nomenclatorNode => new NomenclatorNodeEditorControl(nomenclatorNode),
                TransformationContainerItem transformationContainerItem => new TransformationContainerItemEditorControl(transformationContainerItem),
                _ => null,
            };
        }
    }
}
