/*
 * Lists the projects and hands a double-clicked project to whatever handler was assigned to the
 * static OnProjectSelectedForOpening.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using cymetix.talviza.ViewModel;
using IO.Swagger.Model.DTO;

namespace cymetix.talviza.View
{
    /// <summary>
    /// The projects of the projects folder; opening one is left to OnProjectSelectedForOpening.
    /// </summary>
    public partial class SolutionExplorerControl : UserControl
    {
        public static Action<ProjectInfo> OnProjectSelectedForOpening { get; set; }

        public SolutionExplorerControl()
        {
            InitializeComponent();
            SolutionExplorer.GetProjects();
        }

        private void projectsListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click with no ProjectInfo selected, such as on empty space, opens nothing.
            if (projectsListView.SelectedItem is ProjectInfo projectInfo)
                OnProjectSelectedForOpening(projectInfo);
        }
    }
}
