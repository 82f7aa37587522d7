/*
 * Editor for an Excel node, which it binds as DataContext. The user picks a file through a
 * RadOpenFileDialog, and the chosen path becomes the node's FileName. Cancelling an import asks
 * for confirmation first. The control sits in a Popup, found as the logical parent of its root.
 * While the dialog is open, the popup is kept open and shrunk to zero size. The dialog's Loaded
 * handler saves the popup's earlier size in the two fields, and that size is restored after the
 * dialog returns.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using cymetix.talviza.Helpers;
using cymetix.talviza.Localization;
using cymetix.talviza.ViewModel.Project;
using Telerik.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Interaction logic for ExcelNodeEditorControl.xaml
    /// </summary>
    public partial class ExcelNodeEditorControl : UserControl
    {
        /// <summary>
        /// These fields carry the popup size from OpenFileDialog_Loaded to the restore in
        /// selectFileButton_Click. They hold 0.0 until that handler has run.
        /// </summary>
        private double memPopupWidth;
        private double memPopupHeight;

        public ExcelNodeEditorControl(ExcelNode excelNode)
        {
            InitializeComponent();
            this.ExcelNode = excelNode;
            this.DataContext = this.ExcelNode;
            openFileImage.Source = SvgHelpers.GetDrawingImageInThemesColor(SvgImageKind.ExcelFile);
            // The cancel button belongs to the embedded progress control and is wired up here, not
            // in XAML.
            importCancelProgressControl.cancelButton.Click += CancelButton_Click;
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)

        {
            
            // Confirm does not block; the user's answer arrives later in OnClosed.
            RadWindow.Confirm(new DialogParameters()
            {
                Header = Translations.Confirm,
                Content = Translations.AreYouSure,
                Closed = OnClosed,
                Owner = this
            });
        }

        private void OnClosed(object sender, WindowClosedEventArgs e)

        {
            // DialogResult is a nullable bool, so only an explicit confirmation cancels.
            // Dismissing the window leaves the job running.
            if (e.DialogResult == true)

            {
                this.ExcelNode.Cancel(ExcelNode.JobCopyTableName);
            }
        }
        public ExcelNode ExcelNode { get; }
        private void selectFileButton_Click(object sender, RoutedEventArgs e)
        {
            var root = WpfHelper.FindRootOrSelf(this);
            var popUp = LogicalTreeHelper.GetParent(root) as Popup;
            Window window = Window.GetWindow(popUp);
            // This is the popup's top-left corner in the owning window's coordinates, and it is
            // used below to place the dialog.
            Point locationFromScreen = popUp.TransformToAncestor(window).Transform(new Point(0, 0));
            // Keeping the popup open stops it from closing when focus moves to the dialog.
            popUp.StaysOpen = true;
            if (root != null)
            {
                RadOpenFileDialog openFileDialog = new RadOpenFileDialog();
                StyleManager.SetTheme(openFileDialog, ThemesViewModel.GetTheme());
                openFileDialog.Loaded += OpenFileDialog_Loaded;
                openFileDialog.Owner = this;
                openFileDialog.DialogStartupLocation = WindowStartupLocation.Manual;
                openFileDialog.Left = locationFromScreen.X;
                openFileDialog.Top = locationFromScreen.Y + popUp.PlacementRectangle.Top;
                // ShowDialog blocks until the dialog closes, and its Loaded event fires during
                // that time, so the saved size is in the fields by the time the restore runs.
                openFileDialog.ShowDialog();
                if (openFileDialog.DialogResult == true)
                {
                    ExcelNode.FileName = openFileDialog.FileName;
                }
                popUp.Width = this.memPopupWidth;
                popUp.Height = this.memPopupHeight;
                // The popup closes again when focus leaves it, as before the dialog.
                popUp.StaysOpen = false;
            }
        }

        private void OpenFileDialog_Loaded(object sender, RoutedEventArgs e)
        {
            var root = WpfHelper.FindRootOrSelf(this);
            var popUp = LogicalTreeHelper.GetParent(root) as Popup;
            memPopupWidth = popUp.Width;
            memPopupHeight = popUp.Height;
            // Setting both sizes to zero hides the popup while it stays open behind the dialog.
            popUp.Width = 0.0;
            popUp.Height = 0.0;
        }
    }
}
