/*
 * Sets up the import/cancel progress control by giving its named image elements the shared
 * download and cancel images, after InitializeComponent has created those elements.
 */
using cymetix.talviza.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace cymetix.talviza.View.Controls
{
    /// <summary>
    /// Interaction logic for ImportCancelProgressControl.xaml
    /// </summary>
    public partial class ImportCancelProgressControl : UserControl
    {
        public ImportCancelProgressControl()
        {
            InitializeComponent();
            importImage.Source = Images.Download;
            cancelImage.Source = Images.Cancel;
        }
    }
}
