using System.Windows.Controls;

namespace cymetix.talviza.View
{
    /// <summary>
    /// The errors and warnings of ErrorsLog, oldest first.
    /// </summary>
    public partial class ErrorList : UserControl
    {
        public ErrorList()
        {
            InitializeComponent();
        }
    }
}
