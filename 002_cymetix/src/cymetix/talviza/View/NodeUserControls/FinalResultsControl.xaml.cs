/*
 * Shows the matched final results in a RadGridView and registers that grid with the MatchedData
 * data context on Loaded. Column generation for the results grid is handed to
 * MatchedResultsViewControl.AutogenerateColumns, together with FinalResultsColumnList and a
 * row-count footer. Each time the grid's data loads, a static column index on that control is
 * reset. A separate handler for a datasets grid renames the first column and replaces the second
 * with a one-click checkbox column.
 */
using cymetix.talviza.Helpers;
using cymetix.talviza.Localization;
using cymetix.talviza.ViewModel.Project.Matching;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Interaction logic for FinalResultsControl.xaml
    /// </summary>
    public partial class FinalResultsControl : UserControl
    {
        public FinalResultsControl()
        {
            InitializeComponent();
            this.Loaded += FinalResultsControl_Loaded;
            finalResultsGridView.AutoGeneratingColumn += FinalResultsGridView_AutoGeneratingColumn;
            finalResultsGridView.DataLoaded += FinalResultsGridView_DataLoaded;
        }

        private void FinalResultsGridView_DataLoaded(object sender, EventArgs e)
        {
            // The index is static, so it is shared by every instance. It is set back to 0 whenever
            // this grid finishes loading data.
            MatchedResultsViewControl.NextResultColumnIndex = 0;
        }

        private void FinalResultsGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            // Columns get custom headers only once final results exist; before that the grid keeps
            // its default columns.
            if (MatchedData.FinalResults != null)
            {
                // The view is cast to QueryableCollectionView to read its Count. For 2500 rows the
                // footer reads "Count: 2,500".
                string footerStr = $"Count: {((QueryableCollectionView)MatchedData.FinalResults.View).Count.ToString("N0")}";
                MatchedResultsViewControl.AutogenerateColumns(sender, e, MatchedData.FinalResultsColumnList, footerStr);
            }
        }

        public MatchedData MatchedData { get; set; }
        private void FinalResultsControl_Loaded(object sender, RoutedEventArgs e)
        {
            // MatchedData is null until Loaded, and it also stays null if the DataContext is not a
            // MatchedData.
            MatchedData = this.DataContext as MatchedData;
            this.MatchedData.FinalResultsRadGridView = finalResultsGridView;
        }

        private void datasetsGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            string header = e.Column.Header.ToString().ToLowerInvariant();
            var grid = sender as RadGridView;
            if (grid != null)
            {
                // The number of columns already added gives the new column's position: the first
                // gets the Name header, the second becomes a checkbox column, and later columns
                // are left unchanged.
                if (grid.Columns.Count == 0)
                {// Transitions
                    e.Column.Header = Translations.Name;
                }
                else if (grid.Columns.Count == 1)
                {// ToUse
                    var checkColumn = new GridViewCheckBoxColumn();
                    checkColumn.Header = Translations.ToUse;
                    GridHelpers.MakeCheckBoxOneClick(checkColumn, e, sender as RadGridView);
                    // Assigning e.Column makes the grid add the checkbox column in place of the
                    // generated one.
                    e.Column = checkColumn;
                }
            }
        }
   }
}
