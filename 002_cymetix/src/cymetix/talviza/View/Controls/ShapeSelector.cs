/*
 * Picks the diagram shape for an item: a Node item gets a ConnectorsVisibleShape, and every other
 * item, null included, gets a plain RadDiagramShape. Each call returns a new instance.
 */
using cymetix.talviza.View.NodeUserControls;
using cymetix.talviza.ViewModel.Project;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace cymetix.talviza.View.Controls
{
    public class ShapeSelector
    {
        public static RadDiagramShapeBase GetShape(object item)
        {
            if (item is Node)
            {
                return new ConnectorsVisibleShape();
            }
            else
            {
                return new RadDiagramShape();
            }
        }
    }
}
