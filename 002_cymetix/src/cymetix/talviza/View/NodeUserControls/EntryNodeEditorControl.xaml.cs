/*
 * Editor view for an entry node. It builds the XAML-defined content and keeps the node it was
 * given as a read-only property, but unlike the Excel editor it does not make that node its
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using cymetix.talviza.Helpers;
using cymetix.talviza.ViewModel.Project;
using cymetix.talviza.ViewModel.Project.Transformations;
using Telerik.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Interaction logic for EntryNodeEditorControl.xaml
    /// </summary>
    public partial class EntryNodeEditorControl : UserControl
    {
        public EntryNodeEditorControl(EntryNode entryNode)
        {
            InitializeComponent();
            this.EntryNode = entryNode;
        }

        public EntryNode EntryNode { get; }
    }
}
