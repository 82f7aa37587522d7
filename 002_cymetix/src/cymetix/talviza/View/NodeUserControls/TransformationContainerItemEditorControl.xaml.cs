using cymetix.talviza.ViewModel.Project.Transformations;
using System.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Editor of a transformation block: its preview and run, with the run's progress.
    /// </summary>
    public partial class TransformationContainerItemEditorControl : UserControl
    {
        public TransformationContainerItem TransformationContainerItem { get; }

        public TransformationContainerItemEditorControl(TransformationContainerItem transformationContainerItem)
        {
            TransformationContainerItem = transformationContainerItem;
            DataContext = TransformationContainerItem;
            InitializeComponent();
        }
    }
}
