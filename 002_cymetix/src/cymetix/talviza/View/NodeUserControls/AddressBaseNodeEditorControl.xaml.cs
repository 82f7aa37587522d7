using cymetix.talviza.ViewModel.Project.Transformations;
using System.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Editor of an address step (address or US address): its number of inputs.
    /// </summary>
    public partial class AddressBaseNodeEditorControl : UserControl
    {
        public AddressBaseNode AddressBaseNode { get; }

        public AddressBaseNodeEditorControl(AddressBaseNode addressBaseNode)
        {
            AddressBaseNode = addressBaseNode;
            DataContext = AddressBaseNode;
            InitializeComponent();
        }
    }
}
