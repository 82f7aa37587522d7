/*
 * Hosts the editor for a merge node. The constructor builds the XAML UI and keeps the given node
 * in a get-only property, without setting a DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using cymetix.talviza.Helpers;
using cymetix.talviza.ViewModel.Project;
using cymetix.talviza.ViewModel.Project.Transformations;

namespace cymetix.talviza.View.NodeUserControls
{
    public partial class MergeNodeEditorControl : UserControl
    {
        public MergeNodeEditorControl(MergeNode mergeNode)
        {
            InitializeComponent();
            this.MergeNode = mergeNode;
        }

        public MergeNode MergeNode { get; }
    }
}
