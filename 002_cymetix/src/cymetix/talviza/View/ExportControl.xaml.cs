using System.Windows.Controls;
using cymetix.talviza.ViewModel.Licencing;
using IO.Swagger.Model;

namespace cymetix.talviza.View
{
    /// <summary>
    /// Export dialog content; its DataContext is the export node.
    /// </summary>
    public partial class ExportControl : UserControl
    {
        public ExportControl(string projectName, PlainSaasJobInfo jobInfo, SaasPricing pricing = null)
        {
            InitializeComponent();
        }
    }
}
