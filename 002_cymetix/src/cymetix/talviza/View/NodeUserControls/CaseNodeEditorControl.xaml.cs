using cymetix.talviza.ViewModel.Project.Transformations;
using System.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Editor of a case step: case type, trims, removals and replacements.
    /// </summary>
    public partial class CaseNodeEditorControl : UserControl
    {
        public CaseNode CaseNode { get; }

        public CaseNodeEditorControl(CaseNode caseNode)
        {
            CaseNode = caseNode;
            DataContext = CaseNode;
            InitializeComponent();
        }
    }
}
