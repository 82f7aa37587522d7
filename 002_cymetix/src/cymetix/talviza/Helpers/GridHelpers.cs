using System.Windows;
using System.Windows.Controls;
using cymetix.talviza.ServiceClient.GridHelpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace cymetix.talviza.Helpers
{
    /// <summary>
    /// Shared handling of the result grids. The grids reach the view models only when their views
    /// load, so every method accepts a null grid and then does nothing.
    /// </summary>
    public static class GridHelpers
    {
        /// <summary>
        /// Binds the grid to the paged view of data from its first row; null data empties it.
        /// </summary>
        public static void InitGrid(RadGridView grid, VirtualData data)
        {
            if (grid == null)
                return;
            grid.ItemsSource = data?.View;
            grid.ScrollIndexIntoView(0);
        }

        public static void RebindGrid(RadGridView grid)
        {
            grid?.Rebind();
        }

        /// <summary>
        /// Drops the rows and the generated columns, so the next data generates its own.
        /// </summary>
        public static void ClearGrid(RadGridView grid)
        {
            if (grid == null)
                return;
            grid.ItemsSource = null;
            grid.Columns.Clear();
        }

        /// <summary>
        /// Commits a cell still in edit when the grid (the sender) loses focus; e is not used.
        /// </summary>
        public static void RadGridView_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as RadGridView)?.CommitEdit();
        }

        /// <summary>
        /// The check box toggles on the first click. Header and binding are taken from the
        /// generated column unless the new column already has its own.
        /// </summary>
        public static void MakeCheckBoxOneClick(GridViewCheckBoxColumn column, GridViewAutoGeneratingColumnEventArgs e, RadGridView grid)
        {
            if (column.Header == null)
                column.Header = e.Column.Header;
            if (column.DataMemberBinding == null)
                column.DataMemberBinding = (e.Column as GridViewBoundColumnBase)?.DataMemberBinding;
            column.EditTriggers = GridViewEditTriggers.CellClick;
            column.AutoSelectOnEdit = true;
        }

        /// <summary>
        /// The drop-down opens on the first click. selectionChanged, when given, is attached to the
        /// RadComboBox that edits a cell of this column.
        /// </summary>
        public static void MakeComboBoxOneClick(GridViewComboBoxColumn column, SelectionChangedEventHandler selectionChanged, RadGridView grid)
        {
            column.EditTriggers = GridViewEditTriggers.CellClick;
            grid.PreparedCellForEdit += (sender, e) =>
            {
                if (e.Column == column && e.EditingElement is RadComboBox comboBox)
                {
                    if (selectionChanged != null)
                    {
                        comboBox.SelectionChanged -= selectionChanged;
                        comboBox.SelectionChanged += selectionChanged;
                    }
                    comboBox.IsDropDownOpen = true;
                }
            };
        }
    }
}
