using System;
using System.Windows.Controls;
using cymetix.talviza.ViewModel;
using cymetix.talviza.ViewModel.ApplicationSettings;

namespace cymetix.talviza.View
{
    /// <summary>
    /// Edits the application settings; each change is saved at once, and the solution explorer
    /// then lists the projects folder as it now stands.
    /// </summary>
    public partial class ApplicationSettingsControl : UserControl
    {
        public ApplicationSettingsControl()
        {
            InitializeComponent();
            var settings = new ApplicationSettingsViewModel();
            // Later: the settings are saved after this notification.
            settings.PropertyChanged += (sender, e) => Dispatcher.BeginInvoke(new Action(SolutionExplorer.GetProjects));
            DataContext = settings;
        }
    }
}
