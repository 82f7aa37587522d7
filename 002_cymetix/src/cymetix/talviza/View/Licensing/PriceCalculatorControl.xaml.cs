/*
 * Hosts the price calculator by making a new PriceCalculator its data context. The
 * duplicate-record count in its SaaS pricing is set to 1000 before the calculator becomes the data
 * context.
 */
using System.Windows;
using System.Windows.Controls;
using cymetix.talviza.ViewModel.Licencing;

namespace cymetix.talviza.View.Licensing
{
    /// <summary>
    /// Interaction logic for PriceCalculatorControl.xaml
    /// </summary>
    public partial class PriceCalculatorControl : UserControl
    {
        public PriceCalculatorControl()
        {
            InitializeComponent();
            var pc = new PriceCalculator();
            pc.SaasPricing.DuplicateRecordsCount = 1000;
            this.DataContext = pc;
        }

        public SaasPricing SaasPricing { get; private set; }
    }
}
