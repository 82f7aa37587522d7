using cymetix.talviza.Dialogs;
using cymetix.talviza.Helpers;
using cymetix.talviza.View.Project.Matching;
using cymetix.talviza.ViewModel.GeneralUtilites;
using cymetix.talviza.ViewModel.Project.Matching;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Interaction logic for MatchingRulesControl.xaml
    /// </summary>
    public partial class MatchingRulesControl : UserControl
    {
        public MatchingRulesControl()
        {
            InitializeComponent();

            // Icons are created once in the constructor, in the theme's colours at that moment.
            joinFieldsImage.Source = SvgHelpers.GetDrawingImageInThemesColor(SvgImageKind.AutoMap);
            addSingleRuleImage.Source = SvgHelpers.GetDrawingImageInThemesColor(SvgImageKind.AddOutlined);
            removeSingleRuleImage.Source = SvgHelpers.GetDrawingImageInThemesColor(SvgImageKind.RemoveOutlined);
            addRulesSetImage.Source = SvgHelpers.GetDrawingImageInThemesColor(SvgImageKind.Add);
            removeRulesSetImage.Source = SvgHelpers.GetDrawingImageInThemesColor(SvgImageKind.Remove);

            // The Loaded handler for the tab control is attached here even though its body is
            // currently empty.
            dataTabControl.Loaded += DataTabControl_Loaded;
        }

        public MatchNode MatchNode { get; set; }

        private void DataTabControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
