using cymetix.talviza.Helpers;
using cymetix.talviza.ViewModel.Project.Matching;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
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
            matchingRulesGridView.AutoGeneratingColumn += matchingRulesGridView_AutoGeneratingColumn;
        }

        public MatchNode MatchNode { get; set; }

        /// <summary>
        /// Hands the rules grid to the match node, whose remove-rule command reads its selected row.
        /// </summary>
        private void DataTabControl_Loaded(object sender, RoutedEventArgs e)
        {
            MatchNode.MatchingRulesGridView = matchingRulesGridView;
        }

        /// <summary>
        /// Sets up the columns the rule rows imply: combo boxes for the algorithm and the cross type,
        /// check boxes for the flags, and read-only columns for the inputs' column indexes. Fuzzy
        /// level and cross id stay text columns.
        /// </summary>
        void matchingRulesGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            MatchNode context = (sender as RadGridView).DataContext as MatchNode;
            if (context != null)
            {
                string orig = e.Column.Header.ToString();
                if (orig == MatchingRuleSetModel.FUZZY_ALGORITHM || orig == MatchingRuleSetModel.CROSS_COLUMN_TYPE)
                {
                    var comboColumn = new GridViewComboBoxColumn();
                    comboColumn.DisplayIndex = e.Column.DisplayIndex;
                    GridHelpers.MakeComboBoxOneClick(comboColumn, null, sender as RadGridView);
                    e.Column = comboColumn;
                    comboColumn.DataMemberBinding = new Binding(orig);
                    comboColumn.DisplayMemberPath = "Name";
                    if (orig == MatchingRuleSetModel.FUZZY_ALGORITHM)
                    {
                        // The cell holds the algorithm's integer value, the Id of its item.
                        comboColumn.ItemsSource = MatchingRuleSetModel.AvailableAlgorithms;
                        comboColumn.SelectedValueMemberPath = "Id";
                    }
                    else
                    {
                        // The cell holds the cross type's name, as the rule's CrossColumnType does.
                        comboColumn.ItemsSource = MatchingRuleSetModel.AvailableCrossColumnTypes;
                        comboColumn.SelectedValueMemberPath = "Name";
                    }
                }
                else if (orig == MatchingRuleSetModel.MANDATORY || orig == MatchingRuleSetModel.NUMERIC ||
                    orig == MatchingRuleSetModel.USE_FREQUENCY || orig == MatchingRuleSetModel.EMPTY_SCORE ||
                    orig == MatchingRuleSetModel.BOOST_COMMON_PREFIX || orig == MatchingRuleSetModel.WORDS_ORDER ||
                    orig == MatchingRuleSetModel.ADD_ONLY)
                {
                    var column = new GridViewCheckBoxColumn();
                    GridHelpers.MakeCheckBoxOneClick(column, e, sender as RadGridView);
                    e.Column = column;
                    e.Column.HeaderTextWrapping = TextWrapping.Wrap;
                }
                else if (context.InputDataList.Exists(inputData => inputData.ImportTableName == orig))
                {
                    // The inputs' columns are chosen in the mapped grid, so they are not edited here.
                    e.Column.IsReadOnly = true;
                }
            }
        }
    }
}
