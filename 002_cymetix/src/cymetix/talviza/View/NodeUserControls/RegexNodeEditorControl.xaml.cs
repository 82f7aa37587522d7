/*
 * An editor view for a regex node that keeps the node given to its constructor in a read-only
 * property.
 */
using cymetix.talviza.ViewModel.Project.Transformations;
using System.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
  public partial class RegexNodeEditorControl : UserControl
  {
    public RegexNode RegexNode { get; }
    public RegexNodeEditorControl(RegexNode regexNode)
    {
      InitializeComponent();
      RegexNode = regexNode;
    }
  }
}
