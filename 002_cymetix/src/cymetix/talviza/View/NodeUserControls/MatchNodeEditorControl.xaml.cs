/*
 * Edits a match node in a window built from XAML. The constructor makes the node the DataContext
 * and hooks the auto-generating events of four grids. Each grid's generated columns are swapped
 * for one-click checkboxes or lookup combos, based on the header text. In the mapped-columns grid,
 * the field dsIndex carries state from one generated column to the next, so each combo lists the
 * output columns of the next input. A pick in one of those combos is sent to the node as a column
 * ordinal. Cancelling a running job, double-clicking and the golden-record move buttons all call
 * straight into the node.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows.Controls;
using cymetix.talviza.ServiceClient.GridHelpers;
using cymetix.talviza.ViewModel.Project.Matching;
using cymetix.talviza.ViewModel.Project;
using cymetix.talviza.Helpers;
using cymetix.talviza.Localization;

namespace cymetix.talviza.View.NodeUserControls
{
    public partial class MatchNodeEditorControl : UserControl
    {

        /// <summary>
        /// The node reaches three places: the property, the nested rules control, and the
        /// DataContext that the XAML bindings use.
        /// </summary>
        public MatchNodeEditorControl(MatchNode matchNode)
        {
            InitializeComponent();
            this.MatchNode = matchNode;
            matchingRulesControl.MatchNode = matchNode;
            this.DataContext = this.MatchNode;
            // The run button's image is drawn from an SVG in the current theme's colour.
            this.runMatchImage.Source = SvgHelpers.GetDrawingImageInThemesColor(SvgImageKind.Match);
            dataLinksGrid.AutoGeneratingColumn += dataLinksGrid_AutoGeneratingColumn;
            mappedColumnsGridView.AutoGeneratingColumn += mappedColumnsGridView_AutoGeneratingColumn;
            this.Loaded += matchNodeEditorControl_Loaded;
            goldenRecordGridView.AutoGeneratingColumn += goldenRecordGridView_AutoGeneratingColumn;
            mergeRulesGridView.AutoGeneratingColumn += mergeRulesGridView_AutoGeneratingColumn;
            this.importCancelProgressControl.cancelButton.Click += CancelButton_Click;
            // The handler is detached on unload and attached again on load, so the node does not
            // keep a closed editor alive.
            matchNode.OnInputDataChanged += onInputDataChanged;
            this.Unloaded += (s, e) => matchNode.OnInputDataChanged -= onInputDataChanged;
        }

        private void onInputDataChanged()
        {
        }

        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The job is cancelled only from the Closed callback, after the user confirms.
            RadWindow.Confirm
            (new DialogParameters
             {
                 Header = Translations.Confirm,
                 Content = Translations.AreYouSure,
                 Closed = OnClosed,
                 Owner = this
             });
        }

        private void OnClosed(object sender, WindowClosedEventArgs e)
        {
            // DialogResult is a nullable bool, so a dismissed dialog (null) does nothing, just
            // like "No".
            if (e.DialogResult == true)
            {
                MatchNode.Cancel(MatchNode.RunningJobName);
                // Once the job is cancelled, the node is told to work out again whether it can
                // run.
                MatchNode.InvalidateCanRun(true);
            }
        }

        void mergeRulesGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            // If the grid's DataContext is not a MatchNode, every column stays as generated.
            MatchNode context = (sender as RadGridView).DataContext as MatchNode;
            if (context != null)
            {
                string orig = e.Column.Header.ToString();
                // Headers are lowercased on both sides, so a match ignores case: "value chooser"
                // and "Value Chooser" both hit the first branch.
                string name = orig.ToLowerInvariant();
                if (name == "Value Chooser".ToLowerInvariant())
                {
                    // Done! replace generated column with a ComboBox
                    var comboColumn = new GridViewComboBoxColumn();
                    comboColumn.DisplayIndex = e.Column.DisplayIndex;
                    GridHelpers.MakeComboBoxOneClick(comboColumn, null, sender as RadGridView);
                    e.Column = comboColumn;
                    comboColumn.ItemsSource = MatchReplaceRuleModel.GetDetermineRecordLookupList();
                    // The original header text is the binding path, so the header must equal the
                    // row's property name. The combo shows each item's Name and stores its Id.
                    comboColumn.DataMemberBinding = new Binding(orig);
                    comboColumn.DisplayMemberPath = "Name";
                    comboColumn.SelectedValueMemberPath = "Id";
                }
                else if (name == "Use Other Column Rule".ToLowerInvariant())
                {
                    // Cancelling the event keeps this column out of the grid.
                    e.Cancel = true;
                }

                else if (name == "Replace Rule Value".ToLowerInvariant())
                {
                    // Done! replace generated column with a ComboBox
                    var comboColumn = new GridViewComboBoxColumn();
                    comboColumn.DisplayIndex = e.Column.DisplayIndex;
                    GridHelpers.MakeComboBoxOneClick(comboColumn, null, sender as RadGridView);
                    e.Column = comboColumn;
                    comboColumn.ItemsSource = MatchReplaceRuleModel.GetReplaceRuleLookupList();
                    comboColumn.DataMemberBinding = new Binding(orig);
                    comboColumn.DisplayMemberPath = "Name";
                    comboColumn.SelectedValueMemberPath = "Id";
                }
                else if (name == "Not Replace Rule Value".ToLowerInvariant())
                {
                    // Done! replace generated column with a ComboBox
                    var comboColumn = new GridViewComboBoxColumn();
                    comboColumn.DisplayIndex = e.Column.DisplayIndex;
                    GridHelpers.MakeComboBoxOneClick(comboColumn, null, sender as RadGridView);
                    e.Column = comboColumn;
                    comboColumn.ItemsSource = MatchReplaceRuleModel.GetNotReplaceRuleLookupList();
                    comboColumn.DataMemberBinding = new Binding(orig);
                    comboColumn.DisplayMemberPath = "Name";
                    comboColumn.SelectedValueMemberPath = "Id";
                }
                else if (!(name == "Column Name".ToLowerInvariant()))
                {
                    var column = new GridViewCheckBoxColumn();
                    GridHelpers.MakeCheckBoxOneClick(column, e, sender as RadGridView);
                    e.Column = column;
                    e.Column.HeaderTextWrapping = TextWrapping.Wrap;
                }
            }
        }

        void goldenRecordGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            MatchNode context = (sender as RadGridView).DataContext as MatchNode;
            if (context != null)
            {
                string orig = e.Column.Header.ToString();
                string name = orig.ToLowerInvariant();
                if (name == "Value Chooser".ToLowerInvariant())
                {
                    // Done! replace generated column with a ComboBox
                    var comboColumn = new GridViewComboBoxColumn();
                    comboColumn.DisplayIndex = e.Column.DisplayIndex;
                    GridHelpers.MakeComboBoxOneClick(comboColumn, null, sender as RadGridView);
                    e.Column = comboColumn;
                    // Same as the merge-rules "Value Chooser" column, but the list comes from
                    // MatchDetermineRecordRuleModel.
                    comboColumn.ItemsSource = MatchDetermineRecordRuleModel.GetDetermineRecordLookupList();
                    comboColumn.DataMemberBinding = new Binding(orig);
                    comboColumn.DisplayMemberPath = "Name";
                    comboColumn.SelectedValueMemberPath = "Id";
                }
                else if (!(name == "Column Name".ToLowerInvariant()))
                {
                    var column = new GridViewCheckBoxColumn();
                    GridHelpers.MakeCheckBoxOneClick(column, e, sender as RadGridView);
                    e.Column = column;
                    e.Column.HeaderTextWrapping = TextWrapping.Wrap;
                }
            }
        }

        void matchNodeEditorControl_Loaded(object sender, RoutedEventArgs e)
        {
            MatchNode.MappedColumnsGridView = mappedColumnsGridView;
            // The constructor has already subscribed. Removing first keeps exactly one
            // subscription after the first load and after each later load that follows an unload.
            MatchNode.OnInputDataChanged -= onInputDataChanged;
            MatchNode.OnInputDataChanged += onInputDataChanged;
        }

        public void assignIndexesToOutputColumns(ObservableCollection<ImportedColumnsPostSelector> outputColumns)
        {
            // Starting at -1 with a post-increment numbers the items -1, 0, 1, and so on. With the
            // blank entry first, the blank gets -1 and the real columns get 0, 1, 2. For example,
            // three output columns give Index values -1, 0, 1, 2.
            int index = -1;
            foreach (var column in outputColumns)
            {
                column.Index = index++;
            }
        }

        void mappedColumnsGridView_AutoGeneratingColumn(object sender,
            GridViewAutoGeneratingColumnEventArgs e)
        {
            RadGridView grid = sender as RadGridView;
            var orig = e.Column.Header.ToString();
            if (orig == "include_field_name")
            {
                // make it a checkbox
                var column = new GridViewCheckBoxColumn();
                GridHelpers.MakeCheckBoxOneClick(column, e, grid);
                // The header is emptied, so this checkbox column has no title.
                column.Header = "";
                e.Column = column;
                column.DataMemberBinding = new Binding("include_field_name");
                // this is going to become the first data source
                dsIndex = 0;
            }
            else
            {
                // "this is the source data column collection, used only for the combo boxes"
                ObservableCollection<ImportedColumnsPostSelector> colSource = new ObservableCollection<ImportedColumnsPostSelector>();
                // The output columns go into a new collection, so the blank entry added below does
                // not change the input's own list.
                foreach (var col in MatchNode.InputDataList[dsIndex].OutputColumns)
                {
                    colSource.Add(col);
                }
                var blank = new ImportedColumnsPostSelector();
                blank.Name = "";
                blank.ColumnName = "";
                // The blank entry in the first position lets the user clear a mapping. It ends up
                // with Index -1.
                colSource.Insert(0, blank);

                // done, replace the autogenererated col with the combo
                var combocolumn = new GridViewComboBoxColumn();
                // If the grid already holds exactly one column when this one is generated, the
                // combo is made read-only.
                if (grid.Columns.Count == 1)
                {
                    combocolumn.IsReadOnly = true;
                }
                combocolumn.DisplayIndex = e.Column.DisplayIndex;
                GridHelpers.MakeComboBoxOneClick(combocolumn, ComboBox_SelectionChanged, grid);
                e.Column = combocolumn;
                assignIndexesToOutputColumns(colSource);
                combocolumn.ItemsSource = colSource;
                combocolumn.DataMemberBinding = new Binding(orig);
                combocolumn.DisplayMemberPath = "Name";
                // The selected value is the item's Index, which matches the SelectedIndex - 1 that
                // ComboBox_SelectionChanged sends.
                combocolumn.SelectedValueMemberPath = "Index";

                // move to the next ds for the next column


                dsIndex++;
            }
            e.Column.DisplayIndex = grid.Columns.Count; // send the action to the end of the row 
        }


        void dataLinksGrid_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            // The header text is compared, so every "_" header is skipped.
            if ((e.Column.Header as string) != "_")
            {
                var column = new GridViewCheckBoxColumn();
                GridHelpers.MakeCheckBoxOneClick(column, e, sender as RadGridView);

                e.Column = column;
                e.Column.HeaderTextWrapping = TextWrapping.Wrap;
            }
        }

        /// <summary>
        /// Set while a selection change is being handled. A SelectionChanged raised during
        /// ColumnOrdinalChanged returns at once instead of running again.
        /// </summary>
        bool inWork;
        void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // "do it only once"
            if (inWork)
            {
                return;
            }

            inWork = true;

            RadComboBox box = sender as RadComboBox;

            // The mapping is updated only while the drop-down is open, so selection changes made
            // with it closed send nothing to the node.
            if (box.IsDropDownOpen) // if it is open, don't run. It can clear the dropdown of data
            {
                // The current column and selected row of the grid are taken as the cell being
                // edited.
                string column = mappedColumnsGridView.CurrentColumn.UniqueName;

                DynamicDataRow row = mappedColumnsGridView.SelectedItem as DynamicDataRow;
                // SelectedIndex counts the blank entry at position 0, so subtracting 1 gives the
                // Index of the item. Picking the blank sends -1, and picking the first real column
                // sends 0.
                MatchNode.ColumnOrdinalChanged(column, row, box.SelectedIndex - 1);
            }

            inWork = false;
        }





        public MatchNode MatchNode
        {
            get;
            private set;
        }

        /// <summary>
        /// Index into MatchNode.InputDataList for the next combo column. It is reset by the
        /// include_field_name column and shared by all column generation in the mapped-columns
        /// grid.
        /// </summary>
        int dsIndex;

        private void mappedColumnsGridView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click anywhere on the mapped-columns grid adds one rule, passing null.
            MatchNode.AddSingleRule(null);
        }

        private void moveSelectGoldenRecordRuleUp_Click(object sender, RoutedEventArgs e)
        {
            // With no row selected, SelectedItem is null, and that null is passed to the node.
            var row = goldenRecordGridView.SelectedItem as DynamicDataRow;
            MatchNode.MoveDetermineRecordRuleUp(row);
        }

        private void moveSelectGoldenRecordRuleDown_Click(object sender, RoutedEventArgs e)
        {
            var row = goldenRecordGridView.SelectedItem as DynamicDataRow;
            MatchNode.MoveDetermineRecordRuleDown(row);
        }
    }
}
