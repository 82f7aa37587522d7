// Declares the project view's class for the view models (ProjectViewModel.GuiOwner) while
// View/Project.xaml(.cs) is left out of the build; a partial declaration, so it adds nothing
// once that file compiles, and goes then.
using System.Windows.Controls;

namespace cymetix.talviza.View
{
    public partial class Project : UserControl
    {
    }
}
