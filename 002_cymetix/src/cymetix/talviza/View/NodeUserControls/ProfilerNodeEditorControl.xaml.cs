using cymetix.talviza.ViewModel.Project.Profiler;
using System.Windows;
using System.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Editor of a profiler node: the columns to profile and their types, the custom column types,
    /// and the run with its progress.
    /// </summary>
    public partial class ProfilerNodeEditorControl : UserControl
    {
        public ProfilerNode ProfilerNode { get; }

        public ProfilerNodeEditorControl(ProfilerNode profilerNode)
        {
            ProfilerNode = profilerNode;
            DataContext = ProfilerNode;
            InitializeComponent();
            // The node's save command commits the edit still open in this grid.
            ProfilerNode.CustomRegexView = customRegexGridView;
            importCancelProgressControl.cancelButton.Click += CancelButton_Click;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // After a cancel no job finishes to enable the run again, so it is enabled here.
            JobCancelConfirmation.Ask(this, () =>
            {
                ProfilerNode.Cancel(ProfilerNode.JobProfileTableName);
                ProfilerNode.InvalidateCanRun(true);
            });
        }
    }
}
