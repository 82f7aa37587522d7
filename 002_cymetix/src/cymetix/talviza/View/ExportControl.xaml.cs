using cymetix.talviza.View.NodeUserControls;
using cymetix.talviza.ViewModel.Licencing;
using cymetix.talviza.ViewModel.Project;
using IO.Swagger.Model;
using System.Windows;
using System.Windows.Controls;

namespace cymetix.talviza.View
{
    /// <summary>
    /// Content of the export window, whose DataContext is the node that exports: the target's
    /// settings, the price when the export is paid, and the Export button.
    /// </summary>
    public partial class ExportControl : UserControl
    {
        public ExportControl(string projectName, PlainSaasJobInfo jobInfo, SaasPricing pricing = null)
        {
            InitializeComponent();
            if (pricing == null)
                pricingPanel.Visibility = Visibility.Collapsed;
            else
                pricingPanel.DataContext = pricing;
            DataContextChanged += ExportControl_DataContextChanged;
        }

        /// <summary>
        /// Text, SQL Server, PostgreSQL and Oracle targets have editors of their own; the others
        /// take the template in the resources.
        /// </summary>
        private void ExportControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is TextNode textNode)
                targetSettings.Content = new TextNodeExportEditorControl(textNode);
            else if (e.NewValue is SqlServerNode sqlServerNode)
                targetSettings.Content = new SqlServerNodeEditorControl(sqlServerNode);
            else if (e.NewValue is DbServerNode dbServerNode)
                targetSettings.Content = new DbServerNodeEditorControl(dbServerNode);
            else
                targetSettings.Content = e.NewValue;
        }
    }
}
