using System;
using System.Windows;
using cymetix.talviza.Localization;

namespace cymetix.talviza
{
    /// <summary>
    /// The main window: menus over the docked panes of a MainWindowViewModel.
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly MainWindowViewModel viewModel = new MainWindowViewModel();

        public MainWindow()
        {
            InitializeComponent();
            languageMenuItem.ItemsSource = Enum.GetValues(typeof(Translations.Languages));
            viewModel.GuiOwner = this;
            DataContext = viewModel;
            Loaded += mainWindow_Loaded;
        }

        /// <summary>
        /// Adds the tool panes once: Load adds another set each time it is called.
        /// </summary>
        private void mainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Loaded -= mainWindow_Loaded;
            viewModel.Load(null);
        }

        // The menus' items carry their value as DataContext; the menu that holds them carries the
        // view model, so a click on it changes nothing.
        private void paneMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if ((e.OriginalSource as FrameworkElement)?.DataContext is PaneViewModel pane)
                pane.IsHidden = false;
        }

        private void themeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if ((e.OriginalSource as FrameworkElement)?.DataContext is string theme)
                ThemesViewModel.SelectedTheme = theme;
        }

        private void languageMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if ((e.OriginalSource as FrameworkElement)?.DataContext is Translations.Languages language)
                Translations.Language = language;
        }
    }
}
