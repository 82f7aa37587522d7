using cymetix.talviza.Helpers;
using cymetix.talviza.ServiceClient.GridHelpers;
using cymetix.talviza.ViewModel.Project;
using cymetix.talviza.ViewModel.Project.Profiler;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Shows a profiler's statistics per field and the records behind the statistic clicked.
    /// </summary>
    public partial class ProfilerDataViewControl : UserControl
    {
        public ProfilerDataViewControl()
        {
            InitializeComponent();
            Loaded += ProfilerDataViewControl_Loaded;
        }

        /// <summary>
        /// The dataset rebinds the statistics grid when new totals arrive; ProfilerData's own grid
        /// is the details grid, which InitStatsDetails rebinds.
        /// </summary>
        private void ProfilerDataViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext is ProfilerData profilerData)
            {
                ((ProjectDataset)profilerData).RadGridView = statisticsGridView;
                profilerData.RadGridView = detailsGridView;
            }
        }

        /// <summary>
        /// The suppress columns hold the ticks that the suppress command reads as bool.
        /// </summary>
        private void statisticsGridView_AutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            if (e.Column.UniqueName.StartsWith(ProfilerNode.SUPPRESS_COL_MARK))
            {
                var column = new GridViewCheckBoxColumn();
                GridHelpers.MakeCheckBoxOneClick(column, e, statisticsGridView);
                e.Column = column;
            }
        }

        /// <summary>
        /// A statistic cell loads that statistic's records of the row's field; the field name and
        /// suppress cells load nothing.
        /// </summary>
        private void statisticsGridView_CurrentCellChanged(object sender, GridViewCurrentCellChangedEventArgs e)
        {
            var profilerData = DataContext as ProfilerData;
            var row = e.NewCell?.DataContext as DynamicDataRow;
            string statName = e.NewCell?.Column?.UniqueName;
            if (profilerData == null || row == null || statName == null || statName == "field name" || statName.StartsWith(ProfilerNode.SUPPRESS_COL_MARK))
                return;

            profilerData.InitStatsDetails(statName, row["field name"].ToString());
        }
    }
}
