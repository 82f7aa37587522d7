/*
 * Address step that passes construction to AddressBaseNode and overrides only the getter of
 * OnColumnNameChanged, returning the base value.
 */
using cymetix.talviza.ViewModel.Connectors;
using IO.Swagger.Model;

namespace cymetix.talviza.ViewModel.Project.Transformations
{
    class UsAddressNode : AddressBaseNode
    {
        public UsAddressNode(int inputCount, string name, TransformationContainerItem container) : base(inputCount, name, container)
        {
        }

        public override Output.ColumnNameChangedDelegate OnColumnNameChanged { get => base.OnColumnNameChanged; }
    }
}
