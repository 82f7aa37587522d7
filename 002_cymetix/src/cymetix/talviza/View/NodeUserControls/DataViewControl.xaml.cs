using cymetix.talviza.View.Controls;
using cymetix.talviza.ViewModel.Project;
using System.Windows;
using System.Windows.Controls;
using cymetix.talviza.Localization;
using cymetix.talviza.ServiceClient.GridHelpers;
using static cymetix.talviza.View.NodeUserControls.EntryNodeEditorControl;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows;
using Telerik.Windows.Data;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Interaction logic for DataViewControl.xaml
    /// </summary>
    public partial class DataViewControl : UserControl
    {
        public DataViewControl()
        {
            InitializeComponent();
            Loaded += DataViewControl_Loaded;
            gridView.AutoGeneratingColumn += GridView_AutoGeneratingColumn;
        }

        private void GridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            // The count is 0 only while the first column is being generated, so only that one
            // column carries the footer text.
            if (gridView.Columns.Count == 0)
            {
                gridView.ShowColumnFooters = true; // We want footers on dataset grids.
                if (gridView.DataContext is ProjectDataset)
                {
                    ProjectDataset ds = gridView.DataContext as ProjectDataset;
                    // Without virtual data the footers are still switched on but stay empty.
                    if (ds.VirtualData != null)
                    {
                        // With a RowCount of 1234567, "N0" formats it with group separators and no
                        // decimals, for example "1,234,567" in an English culture.
                        e.Column.Footer = $"{Translations.Count}: {ds.VirtualData.RowCount.ToString("N0")}";
                        if (ds.VirtualData.IsTelerikLimitReached)
                        {
                            e.Column.Footer += $"\n{Translations.Visible}: {VirtualData.TELERIK_LIMITATIONS_ROWS_COUNT.ToString("N0")}";
                        }
                    }
                }
            }
        }

        private void DataViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model gets its grid reference here, on Loaded. If the DataContext is not a
            // ProjectDataset, the grid is never handed over.
            if(this.DataContext is ProjectDataset)
            {
                (this.DataContext as ProjectDataset).RadGridView = gridView;
            }
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
        }
    }
}
