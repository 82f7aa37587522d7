/*
 * A Telerik document pane that builds its own content from its data context. A ProfilerData,
 * MatchedData or ProjectDataset context gets a profiler, matched-results or data view control that
 * is stretched to fill the pane. The pane then stops the user from closing it. The new control
 * gets no DataContext of its own, so it inherits the pane's context through the element tree.
 */
using cymetix.talviza.View.NodeUserControls;
using cymetix.talviza.ViewModel.Project;
using cymetix.talviza.ViewModel.Project.Matching;
using Telerik.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    public class RadDocumentPaneWithDataGrid : RadDocumentPane
    {
        public RadDocumentPaneWithDataGrid()
        {
           DataContextChanged+=RadDocumentPaneWithDataGrid_DataContextChanged;
        }

        private void RadDocumentPaneWithDataGrid_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // A null context or a context of any other type changes neither Content nor
            // CanUserClose, so the previous view stays.
            if (e.NewValue != null)
            {
                if (e.NewValue is ProfilerData)
                {
                    Content = new ProfilerDataViewControl
                    {
                        VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    };
                    // The pane can only be closed from code while it shows the profiler view.
                    CanUserClose = false;
                }
                else if (e.NewValue is MatchedData)
                {
                    Content = new MatchedResultsViewControl
                    {
                        VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    };
                    CanUserClose = false;
                }
                else if (e.NewValue is ProjectDataset)
                {
                    Content = new DataViewControl
                    {
                        VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    };
                    CanUserClose = false;
                }
            }
        }
    }
}
