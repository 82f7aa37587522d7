using cymetix.talviza.Helpers;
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

            dataTabControl.Loaded += DataTabControl_Loaded;
        }

        public MatchNode MatchNode { get; set; }

        /// <summary>
        /// Hands the rules grid to the match node, whose remove-rule command reads its selected row.
        /// </summary>
        private void DataTabControl_Loaded(object sender, RoutedEventArgs e)
        {
            MatchNode.MatchingRulesGridView = matchingRulesGridView;
        }
    }
}
