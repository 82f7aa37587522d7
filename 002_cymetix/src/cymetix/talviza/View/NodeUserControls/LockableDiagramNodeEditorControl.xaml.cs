/*
 * Code-behind for a WPF user control whose constructor just loads its XAML layout.
 */
using System.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    public partial class LockableDiagramNodeEditorControl : UserControl
    {
        public LockableDiagramNodeEditorControl()
        {
            // Without this call, the elements declared in the control's XAML are never created.
            InitializeComponent();
        }
    }
}
