using cymetix.talviza.Helpers;
using cymetix.talviza.ViewModel.Project.Matching;
using IO.Swagger.Model;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Color = System.Windows.Media.Color;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
	/// Interaction logic for MatchedResultsViewControl.xaml
	/// </summary>
    public partial class MatchedResultsViewControl : UserControl
    {
        public static int NextResultColumnIndex = 0;

        public MatchedResultsViewControl()
        {
            this.InitializeComponent();

            Loaded += matchedResultsViewControl_Loaded;

            // One frozen left column keeps the first generated column, the Id column with the
            // count footer, visible while scrolling.
            this.pairsGridView.LeftFrozenColumnCount = 1;
            this.pairsGridView.AutoGeneratingColumn += new System.EventHandler<GridViewAutoGeneratingColumnEventArgs>(pairsGridView_AutoGeneratingColumn);
            this.pairsGridView.DataLoaded += pairsGridView_DataLoaded;

            this.pairsCompactGridView.LeftFrozenColumnCount = 1;
            this.pairsCompactGridView.AutoGeneratingColumn += new System.EventHandler<GridViewAutoGeneratingColumnEventArgs>(pairsCompactGridView_AutoGeneratingColumn);
            this.pairsCompactGridView.DataLoaded += pairsCompactGridView_DataLoaded;

            this.exactGroupsGridView.LeftFrozenColumnCount = 1;
            this.exactGroupsGridView.AutoGeneratingColumn += new System.EventHandler<GridViewAutoGeneratingColumnEventArgs>(exactGroupsGridView_AutoGeneratingColumn);
            this.exactGroupsGridView.DataLoaded += exactGroupsGridView_DataLoaded;

            this.groupsGridView.LeftFrozenColumnCount = 1;
            this.groupsGridView.AutoGeneratingColumn += new System.EventHandler<GridViewAutoGeneratingColumnEventArgs>(groupsGridView_AutoGeneratingColumn);
            this.groupsGridView.DataLoaded += groupsGridView_DataLoaded;
        }

        private void groupsGridView_DataLoaded(object sender, EventArgs e)
        {
            // Reset before reordering so the next auto-generation pass starts pairing columns from
            // index 0.
            NextResultColumnIndex = 0;
            ReorderColumns(sender, MatchedData.GroupsMatchingResultColumnList);
        }

        private void groupsGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            if (MatchedData.Groups != null)
            {
                var footerStr = "Count: " + MatchedData.Groups.View.Count.ToString("N0");

                AutogenerateColumns(sender, e,
                    MatchedData.GroupsMatchingResultColumnList,
                    footerStr);
            }
        }

        private void exactGroupsGridView_DataLoaded(object sender, EventArgs e)
        {
            NextResultColumnIndex = 0;
            ReorderColumns(sender, MatchedData.ExactGroupsMatchingResultColumnList);
        }

        private void exactGroupsGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            var footerStr = "Count: " + MatchedData.ExactGroups.View.Count.ToString("N0");

            AutogenerateColumns(sender, e,
                MatchedData.ExactGroupsMatchingResultColumnList,
                footerStr);
        }

        private void pairsGridView_DataLoaded(object sender, EventArgs e)
        {
            NextResultColumnIndex = 0;
            ReorderColumns(sender, MatchedData.PairsMatchingResultColumnList);
        }

        private void pairsGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            // The pairs view counts each pair twice, once per side, so the row count is halved; 10
            // rows give "Pairs: 5".
            var footerStr = "Pairs: " + (MatchedData.Pairs.View.Count / 2).ToString("N0");

            AutogenerateColumns(sender, e,
                MatchedData.PairsMatchingResultColumnList,
                footerStr);
        }

        private void pairsCompactGridView_DataLoaded(object sender, EventArgs e)
        {
            NextResultColumnIndex = 0;
            // Compact pairs hold _a and _b data columns per field, so they use their own reorder
            // instead of ReorderColumns.
            reorderCompactColumns(sender);
        }

        private void pairsCompactGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            var footerStr = "Count: " + MatchedData.PairsCompact.View.Count.ToString("N0");

            AutogenerateColumns(sender, e, 
                MatchedData.PairsCompactMatchingResultColumnList, 
                footerStr);
        }

        /// <summary>
        /// Moves the data column corresponding to a result column right in the display order.
        /// If the data column or the result column does not exist, nothing happens.
        /// The result column is found from the param resultColumn.
        /// The data column name is found from the param dataColName but if there is a _ suffix needed, it is added to get the column in the grid.  
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="resultColumn"></param>
        /// <param name="dataColName"></param>
        private static void moveDataColumnNextToResultColumn(RadGridView grid, MatchingResultColumn resultColumn, string dataColName)
        {
            // Indexing Columns by a name that is absent gives null here, so a missing result
            // column leaves the grid unchanged.
            if (grid.Columns[resultColumn.Name] != null)
            {
                var resultColDisplayIndex = grid.Columns[resultColumn.Name].DisplayIndex;

                var suffixedColName = dataColName;
                bool foundCol = false;
                // Data columns whose names clash get "_" suffixes, so up to 32 variants are tried:
                // "name", then "name_", then "name__", and so on. The shortest one that exists
                // wins.
                for (int cnt = 0; cnt < 32; cnt++)
                {
                    if (grid.Columns[suffixedColName] != null) // break when the first found => in case of A_ and B_ nearby but only need the shortest ot move in this case
                    {
                        foundCol = true;
                        break;
                    }
                    suffixedColName += "_";
                }

                if (foundCol)
                {
                    // When the loop finds nothing, suffixedColName is left with 32 underscores,
                    // which is why the move depends on foundCol.
                    grid.Columns[suffixedColName].DisplayIndex = resultColDisplayIndex + 1; // +1 because need to be next to the result column
                }
            }
        }

        /// <summary>
        /// Reorders columns so that for each score column and confidence score column, the columns of the respective data field (column name) comes next to it.
        /// </summary>
        /// <param name="sender"></param>
        public static void ReorderColumns(object sender, List<MatchingResultColumn> matchingResultColumns)
        {
            var grid = sender as RadGridView;

            // Grid.Columns is read without a null check on grid, so the sender must be a
            // RadGridView.
            if (matchingResultColumns != null && grid.Columns.Count > 0)
            {
                HashSet<string> rightColNames = new HashSet<string>();

                for (int cnt = 0; cnt < matchingResultColumns.Count; cnt++)
                {
                    var resultColumn = matchingResultColumns[cnt];
                    string nextColName = "";
                    // The last entry has no successor, so nextColName stays "" and the last score
                    // column is always a candidate.
                    if (cnt < matchingResultColumns.Count - 1)
                        nextColName = matchingResultColumns[cnt + 1].ColumnMatchingRule?.ColumnNameList[0];

                    // exclude columns which are not score columns
                    if ((resultColumn.Kind == MatchingResultColumn.KindEnum.Colconfidencescore || resultColumn.Kind == MatchingResultColumn.KindEnum.Colscore)
                        && resultColumn.ColumnMatchingRule != null
                        && resultColumn.ColumnMatchingRule.ColumnNameList[0] != nextColName) // only relevant when the next is not the same (as then the column is left of the second one)
                    {
                        // now get the column name that this match refers to - column can be either the A fields name or the B fields name in case of the held data
                        // we get the columns by their names - which are not available from the matching result, so step two indirections to get to the names

                        var colName = resultColumn.ColumnMatchingRule.ColumnNameList[0];
                        // Each data column is moved only once, next to the first qualifying score
                        // column for its name. Later score columns for the same field do not move
                        // it again.
                        if (!rightColNames.Contains(colName))
                        {
                            // A data column is moved only when the next result column is for a
                            // different field. When two result columns share a field, the data
                            // column lands to the right of the second one.
                            moveDataColumnNextToResultColumn(grid, resultColumn, colName);

                            rightColNames.Add(colName);
                        }
                    }
                }
            }
        }

        private void reorderCompactColumns(object sender)
        {
            var grid = sender as RadGridView;

            if (grid.Columns.Count > 0 && MatchedData.PairsCompactMatchingResultColumnList != null)
            {
                HashSet<string> rightColNames = new HashSet<string>();

                for (int cnt = 0; cnt < MatchedData.PairsCompactMatchingResultColumnList.Count; cnt++)
                {
                    MatchingResultColumn resultColumn = MatchedData.PairsCompactMatchingResultColumnList[cnt];
                    // The last entry has no successor, so Id acts as a "not confidence"
                    // placeholder and the last Colscore still qualifies.
                    MatchingResultColumn.KindEnum nextKind = MatchingResultColumn.KindEnum.Id;
                    if (cnt < MatchedData.PairsCompactMatchingResultColumnList.Count - 1)
                        nextKind = MatchedData.PairsCompactMatchingResultColumnList[cnt + 1].Kind;

                    // exclude columns which are not score columns
                    if (resultColumn.Kind == MatchingResultColumn.KindEnum.Colconfidencescore
                        || (resultColumn.Kind == MatchingResultColumn.KindEnum.Colscore && nextKind != MatchingResultColumn.KindEnum.Colconfidencescore)
                        )
                    {
                        // now get the column name that this match refers to - column can be either the A fields name or the B fields name 
                        // for the compact results, actually we need two columns for each (of each)
                        // we get the columns by their names - which are not available from the matching result, so step two indirections to get to the names
                        // this adds _a and _b to the column name then

                        var colName_b = resultColumn.ColumnMatchingRule.ColumnNameList[0] + "_b";
                        // _b is moved first and _a second, both to result index + 1, so _a ends up
                        // directly after the score column, followed by _b.
                        moveDataColumnNextToResultColumn(grid, resultColumn, colName_b);
                        var colName_a = resultColumn.ColumnMatchingRule.ColumnNameList[0] + "_a";
                        moveDataColumnNextToResultColumn(grid, resultColumn, colName_a);
                    }
                }
            }
        }

        public MatchedData MatchedData { get; set; }

        /// <summary>
        /// Preforms the overrides of the column auto generation in Radgridview control
        /// Also sets the footers show and footer text.
        /// </summary>
        public static void AutogenerateColumns(object sender, GridViewAutoGeneratingColumnEventArgs e, List<MatchingResultColumn> matchingResultColumnList, string footerStr)
        {
            ((RadGridView)sender).ShowColumnFooters = true;

            // The index is read before the increment, so this column pairs with list entry
            // NextResultColumnIndex while the counter moves on to the next entry.
            int resultColsIndex = NextResultColumnIndex;

            if (e.Column.DisplayIndex == -1) // only in this case increment the index - otherwise in the move it will increment more
                NextResultColumnIndex++;

            // Generated columns beyond the end of the result list are plain data columns and get
            // the else branch.
            if (resultColsIndex < matchingResultColumnList.Count)
            {
                var matchingResultColumn = matchingResultColumnList[resultColsIndex];
                switch (matchingResultColumn.Kind)
                {
                    case MatchingResultColumn.KindEnum.Datasourceid: // fallthrough
                    case MatchingResultColumn.KindEnum.Rowid: // fallthrough
                    case MatchingResultColumn.KindEnum.Matchdatasourceid: // fallthrough
                    case MatchingResultColumn.KindEnum.Matchrowid: // fallthrough
                    case MatchingResultColumn.KindEnum.Data: // fallthrough
                                                             // do nothing
                        break;

                    case MatchingResultColumn.KindEnum.Id:
                        e.Column.Footer = footerStr;
                        break;

                    case MatchingResultColumn.KindEnum.Confidencescore:
                        // Cancelling here still consumes a list index, because the counter was
                        // already advanced above.
                        e.Cancel = true; // don't create a column to show confidence score which is not changeable 
                        break;

                    case MatchingResultColumn.KindEnum.Score: // fallthrough
                    case MatchingResultColumn.KindEnum.Rulescore: // fallthrough
                    case MatchingResultColumn.KindEnum.Colscore: // fallthrough
                    case MatchingResultColumn.KindEnum.Ruleconfidencescore: // fallthrough
                    case MatchingResultColumn.KindEnum.Colconfidencescore: // fallthrough
                        {
                            var visibility = Visibility.Visible;

                            // Only the fallback branch sets decimals to 0. The Confidencescore branch
                            // can never be reached here, because that kind is cancelled in the
                            // case above.
                            int decimals = 4;
                            Brush paintColor;
                            if (matchingResultColumn.Kind == MatchingResultColumn.KindEnum.Score)
                                paintColor = new SolidColorBrush(Color.FromArgb(128, 0, 255, 255));
                            else if (matchingResultColumn.Kind == MatchingResultColumn.KindEnum.Colscore)
                                paintColor = new SolidColorBrush(Color.FromArgb(64, 0, 255, 255));
                            else if (matchingResultColumn.Kind == MatchingResultColumn.KindEnum.Rulescore)
                                paintColor = new SolidColorBrush(Color.FromArgb(64, 0, 255, 0));
                            else if (matchingResultColumn.Kind == MatchingResultColumn.KindEnum.Confidencescore)
                                paintColor = new SolidColorBrush(Color.FromArgb(128, 0, 255, 0));
                            else if (matchingResultColumn.Kind == MatchingResultColumn.KindEnum.Ruleconfidencescore)
                            {
                                paintColor = new SolidColorBrush(Color.FromArgb(64, 255, 255, 0));
                                visibility = Visibility.Hidden; // rule confidence filled initially with an empty set - the detail should be hidden
                            }
                            else if (matchingResultColumn.Kind == MatchingResultColumn.KindEnum.Colconfidencescore)
                            {
                                paintColor = new SolidColorBrush(Color.FromArgb(64, 0, 255, 0));
                                visibility = Visibility.Hidden; // col confidence filled initially with an empty set so the detail should be hidden
                            }
                            else
                            {
                                paintColor = new SolidColorBrush(Color.FromArgb(64, 0, 0, 0));
                                decimals = 0;
                            }

                            // now create column for matching columns (score column)
                            var column = new View.Controls.GridViewPercentageColumn(decimals, visibility);

                            // hack: radgridview tooltip does not appear to support multiline
                            // thats why the header has to be reduced in length - but it is done only for col scores which have the data column names in the end  
                            if (matchingResultColumn.Kind == MatchingResultColumn.KindEnum.Colscore || matchingResultColumn.Kind == MatchingResultColumn.KindEnum.Colconfidencescore)
                                column.Header = reducedScoreColumnHeader(e.Column.Header.ToString());

                            column.MinWidth = 30;

                            // The replacement column does not take on the grid's foreground, so it
                            // is copied explicitly.
                            column.Foreground = ((Control)sender).Foreground; // crucial on dark theme to use correct font color

                            // The new column is bound by the generated column's UniqueName, so it
                            // reads the same property that was being generated.
                            column.DataMemberBinding = new Binding(e.Column.UniqueName);
                            column.DataMemberBinding.Converter = new ValueConvertor();
                            // From this assignment on, e.Column refers to the new percentage
                            // column instead of the generated one.
                            e.Column = column;
                            column.ValueBrush = paintColor;
                        }
                        break;

                    case MatchingResultColumn.KindEnum.Golden: // fallthrough
                    case MatchingResultColumn.KindEnum.Notmatch: // fallthrough
                        // Create a column of boolean type to let the user set the marker on the matching result

                        var boolColumn = new GridViewCheckBoxColumn();
                        // MakeCheckBoxOneClick receives e before e.Column is replaced by
                        // boolColumn.
                        Helpers.GridHelpers.MakeCheckBoxOneClick(boolColumn, e, sender as RadGridView);

                        boolColumn.DataMemberBinding = new Binding(e.Column.UniqueName);
                        // Golden and Notmatch are bound through IntToBoolConverter, so their
                        // values are edited as checkboxes.
                        boolColumn.DataMemberBinding.Converter = new IntToBoolConverter();
                        e.Column = boolColumn;
                        e.Column.HeaderTextWrapping = TextWrapping.Wrap; // should be yes - because calc column header is quite long (including the column names here)
                        break;
                }
            }
            else
            {
                // Columns beyond the result list are replaced with a plain column bound by
                // UniqueName, so they always get an explicit binding.
                var column = new GridViewDataColumn();
                // hack again: problem was that for some unknown reason for some result set the columns were not bound at all
                //    - even when they could take the default name - which is the data column name
                // so had to bind them manually here if they were not bound
                column.DataMemberBinding = new Binding(e.Column.UniqueName);
                e.Column = column;
            }
        }

        /// <summary>
        /// In the full header version, the header appears as three lines in the html.
        /// Use only last line in the tooltip, assume the first line(s) to be too cryptic - not needed (would be B Matchdata  something score or so)
        /// Note: a case where this algorithm fails is when the last column is a number column only (in that case you should see a combo of the word and the number)
        /// </summary>
        /// <param name="fullHeader"></param>
        /// <returns></returns>
        private static string reducedScoreColumnHeader(string fullHeader)
        {
            var shortHeader = "";
            // The header is split on single spaces, so repeated spaces produce empty words.
            var head = fullHeader.Split(' ');
            if (head.Length >= 2)
            {
                int i = head.Length;
                string lastWord = head[i - 1];

                int number;
                // A failed parse leaves number at 0, and 0 or negative numbers are treated as
                // non-numeric. "Address 2" stays "Address 2", while "B City" becomes "City".
                int.TryParse(lastWord, out number);
                if (number > 0) //if the last word is all numeric then use last two words
                {
                    shortHeader = head[i - 2] + " " + lastWord;
                }
                else // ignore second last and comine last word in hope that the preceding one is makes clear the context
                {
                    shortHeader = lastWord;
                }
            }

            // Headers with fewer than two words give an empty string.
            return shortHeader;
        }

        private void matchedResultsViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The grids are handed to MatchedData only when the DataContext is a MatchedData.
            // Until then, MatchedData stays null and the AutoGenerating handlers would dereference
            // it.
            if (DataContext is MatchedData)
            {
                MatchedData = DataContext as MatchedData;

                MatchedData.GroupsRadGridView = this.groupsGridView;
                MatchedData.PairsRadGridView = this.pairsGridView;
                MatchedData.PairsCompactRadGridView = this.pairsCompactGridView;
                MatchedData.ExactGroupsRadGridView = this.exactGroupsGridView;
            }
        }
    }

    /// <summary>
    /// Fixes a bug in the radgridview that there is conflict between the autogenerate columns and the column that has binding defined from the xaml
    /// The reason for this conversion is the values are floats and the ToCurrencyString fails on them in the control auto generation.
    /// </summary>
    public class ValueConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only double values, as reals arrive, are shown. Any other value, including null, is
            // shown as 0.
            double dblValue = 0;
            if (value is double)
            {
                dblValue = (double)value;
            }
            return dblValue;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Binding is one-way only, since the score columns cannot be edited.
            throw new NotSupportedException();
        }
    }
}
