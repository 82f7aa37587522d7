/*
 * Hosts the licensing view and takes its view model from LicensingViewModel.GetInstance. The view
 * model is given only to the tab control and the key text block, not to the whole control.
 */
using cymetix.talviza.ViewModel.Licencing;
using System.Windows;
using System.Windows.Controls;

namespace cymetix.talviza.View.Licensing
{
    /// <summary>
    /// Interaction logic for LicensingControl.xaml
    /// </summary>
    public partial class LicensingControl : UserControl
    {
        public LicensingControl()
        {
            InitializeComponent();
            var vm = LicensingViewModel.GetInstance();

            this.licencingTabControl.DataContext = vm;
            this.keyTextBlock.DataContext = vm;

        }
    }
}
