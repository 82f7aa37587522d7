/*
 * Switches the application's Telerik theme and lets code read brushes from that theme. Setting
 * SelectedTheme maps the display name to a theme assembly name, replaces the merged application
 * dictionaries with that theme's dictionaries, hands the display name to a new
 * ApplicationSettingsViewModel and applies the theme to static controls held by this class. The
 * brush getters read property values of those controls, so the values they return follow the last
 * theme set. GetTheme and ApplyCurrentThemeToControl style single controls with a theme object
 * chosen from a name.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using cymetix.talviza.Localization;
using cymetix.talviza.ViewModel.ApplicationSettings;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.TabControl;

namespace cymetix.talviza
{
    public class ThemesViewModel : ViewModelBase
    {
        /// <summary>
        /// These static controls are the source of the brushes returned below. They are created
        /// once, when the type is first used.
        /// </summary>
        static RadButton dummyRadButton = new RadButton();
        static RadGridView dummyRadGridView = new RadGridView();
        static GridViewRow dummyGridViewRow = new GridViewRow();
        static RadTabControl dummyRadTabControl = new RadTabControl();
        static RadTabItem dummyRadTabItem = new RadTabItem();
        static RadPane dummyRadPane = new RadPane();
        static RadWindow dummyRadWindow = new RadWindow();
        static RadDocumentPane dummyRadDocumentPane = new RadDocumentPane();
        static RadProgressBar dummyRadProgressBar = new RadProgressBar();
        static RadDiagramShape dummyRadDiagramShape = new RadDiagramShape();
        static RadHyperlinkButton dummyRadHyperlinkButton = new RadHyperlinkButton();
        public ThemesViewModel()
        {
          

        }
        static string selectedTheme;

        /// <summary>
        /// This and GetBackground2ThemeBrush both return the themed row's selected background.
        /// </summary>
        public static Brush GetSelectedBackgroundThemeBrush()
        {
            return dummyGridViewRow.SelectedBackground;
        }
      
        public static Brush GetBackground2ThemeBrush()
        {
            return dummyGridViewRow.SelectedBackground;
        }

        public static Brush GetBackgroundThemeBrush()
        {
            return dummyRadDiagramShape.Background;
        }
        public static Brush GetForegroundThemeBrush()
        {
            return dummyRadTabControl.Foreground;
        }

        public static Brush GetBorderThemeBrush()
        {
            return dummyGridViewRow.BorderBrush;
        }
        /// <summary>
        /// When the selection equals Translations.LightDefault, the tab control's header background
        /// is used; any other selection gives the row's horizontal grid line brush.
        /// </summary>
        public static Brush GetImageBrush()
        {
            if (SelectedTheme == Translations.LightDefault)
                return dummyRadTabControl.HeaderBackground;
            return dummyGridViewRow.HorizontalGridLinesBrush;
        }

        /// <summary>
        /// Only a changed value calls setTheme, so assigning the current name again does not reload
        /// any resources. The field starts null, so the first non-null assignment always runs it.
        /// </summary>
        public static string SelectedTheme
        {
            get
            {
                return selectedTheme;
            }
            set
            {
                if (selectedTheme != value)
                {
                    selectedTheme = value;
                    setTheme(selectedTheme);
                }
            }
        }

        public static Theme GetTheme()
        {
            return GetTheme(SelectedTheme);
        }
        /// <summary>
        /// Only the exact names "Windows8" and "Light" give Windows8Theme, and every other name,
        /// null included, gives Expression_DarkTheme.
        /// </summary>
        public static Theme GetTheme(string themeName)
        {
            ApplicationSettingsViewModel appSettings = new ApplicationSettingsViewModel();
            Theme th = null;
            if (themeName == "Windows8" || themeName == "Light")
                th = new Windows8Theme();
            else
                th = new Expression_DarkTheme();

            return th;
        }
        /// <summary>
        /// Translations.LightDefault maps to "Windows8" and every other name to "Expression_Dark",
        /// and the result becomes part of the theme assembly name in each URI.
        /// </summary>
        static string getRealThemeName(string themeName)
        {
            string realThName = "";
            if (themeName == Translations.LightDefault)
                realThName = "Windows8";
            else
                realThName = "Expression_Dark";
            return realThName;
        }


        static void setTheme(string themeName)
        {
            string themeNameStr = getRealThemeName(themeName);

            Uri uri = null;
            // Clearing removes every merged dictionary, including ones added elsewhere, so
            // afterwards only the eleven theme dictionaries below remain, each loaded from
            // Telerik.Windows.Themes.<name>.
            Application.Current.Resources.MergedDictionaries.Clear();

            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/System.Windows.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });


      

            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });


            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.Diagrams.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });
            

            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.Diagrams.Extensions.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });

            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.Docking.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });

            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.FileDialogs.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });

            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.GridView.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });


            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.Input.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });


            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.Navigation.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });

            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.RibbonView.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });

            uri = new Uri("/Telerik.Windows.Themes." + themeNameStr + ";component/Themes/Telerik.Windows.Controls.VirtualGrid.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });



            // The settings receive the display name, not the assembly name.
            ApplicationSettingsViewModel vm = new ApplicationSettingsViewModel();
            vm.ThemeName = themeName;

            // Receives the assembly name: "Windows8" maps to Windows8Theme in GetTheme, and
            // "Expression_Dark" falls to the dark branch.
            applyThemeToDummyControls(themeNameStr);
        }

        private static void applyThemeToDummyControls(string themeName)
        {
            Theme theme = GetTheme(themeName);
            StyleManager.SetTheme(dummyRadButton, theme);

            // The row is given the only item of a one-entry grid source before theming, and
            // Items[0] exists because that source has exactly one entry.
            ObservableCollection<string> items = new ObservableCollection<string>();
            items.Add("dummy");
            dummyRadGridView.ItemsSource = items;
            dummyGridViewRow.Item = dummyRadGridView.Items[0];
            StyleManager.SetTheme(dummyGridViewRow, theme);

            StyleManager.SetTheme(dummyRadTabControl, theme);

            dummyRadTabItem.Header = "brba";
            StyleManager.SetTheme(dummyRadTabItem, theme);


            StyleManager.SetTheme(dummyRadPane, theme);

            StyleManager.SetTheme(dummyRadWindow, theme);


            StyleManager.SetTheme(dummyRadGridView, theme);
            StyleManager.SetTheme(dummyRadDocumentPane, theme);
            StyleManager.SetTheme(dummyRadProgressBar, theme);
            StyleManager.SetTheme(dummyRadDiagramShape, theme);

        }

        /// <summary>
        /// Uses GetTheme with the current display name, so only a selection of exactly "Light" or
        /// "Windows8" yields the light theme object.
        /// </summary>
        public static void ApplyCurrentThemeToControl(Control control)
        {
            Theme theme = GetTheme();
            StyleManager.SetTheme(control, theme);
        }

    }
}
