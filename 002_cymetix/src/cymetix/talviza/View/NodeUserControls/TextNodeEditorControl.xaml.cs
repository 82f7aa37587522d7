/*
 * Edits a text import node that serves as the data context, and is meant to be hosted inside a
 * Popup. Choosing a file keeps the popup open and opens a themed open-file dialog near the popup's
 * top-left. The popup is shrunk to zero size while the dialog is loaded, and the picked name is
 * stored in FileName. The saved size is then restored and the popup may close again. The import
 * progress control's cancel button asks for confirmation before the copy job is cancelled.
 */
using cymetix.talviza.Helpers;
using cymetix.talviza.ViewModel.Project;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls;
using Application = System.Windows.Application;
using Point = System.Windows.Point;

namespace cymetix.talviza.View.NodeUserControls
{
  public partial class TextNodeEditorControl : UserControl
  {
    /// <summary>
    /// These fields hold the popup size from OpenFileDialog_Loaded until selectFileButton_Click
    /// restores it after the dialog.
    /// </summary>
    private double memPopupWidth;
    private double memPopupHeight;
    public TextNode TextNode { get; }
    public TextNodeEditorControl(TextNode textNode)
    {
      InitializeComponent();
      TextNode = textNode;
      DataContext = TextNode;
      openFileImage.Source = SvgHelpers.GetDrawingImageInThemesColor(SvgImageKind.FolderOpen);
      importCancelProgressControl.cancelButton.Click += CancelButton_Click;
    }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Telerik.Windows.Controls.RadWindow.Confirm
            (
             new Telerik.Windows.Controls.DialogParameters()
             {
                 Header = Localization.Translations.Confirm,
                 Content = Localization.Translations.AreYouSure,
                 Closed = OnClosed,
                 Owner = this
             }
            );
        }
        private void OnClosed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            // Only an explicit confirmation (true) cancels the job. A null or false result leaves
            // it running.
            if (e.DialogResult == true)
                TextNode.Cancel(TextNode.JobCopyTableName);
        }

        private void selectFileButton_Click(object sender, RoutedEventArgs e)
    {
      var rootElement = WpfHelper.FindRootOrSelf(this);
      // The dialog opens only when the root element's logical parent is a Popup. Otherwise the
      // click does nothing.
      if (LogicalTreeHelper.GetParent(rootElement) is Popup popup)
      {
        var window = Window.GetWindow(popup);
        // This is the popup's top-left corner in the coordinates of its window, and it is used to
        // place the dialog.
        var topLeft = popup.TransformToAncestor(window).Transform(new Point(0, 0));
        // StaysOpen is set to true so the popup does not close when focus moves into the dialog.
        popup.StaysOpen = true;
        if (rootElement != null)
        {
          var openFileDialog = new RadOpenFileDialog();
          StyleManager.SetTheme(openFileDialog, ThemesViewModel.GetTheme());
          openFileDialog.Loaded += OpenFileDialog_Loaded;
          openFileDialog.Owner = this;
          openFileDialog.DialogStartupLocation = WindowStartupLocation.Manual;
          // Negative coordinates are clamped to 0. For example, topLeft (-20, 15) with
          // PlacementRectangle.Top 30 gives Left 0 and Top 45.
          openFileDialog.Left = System.Math.Max(0, topLeft.X);
          openFileDialog.Top = System.Math.Max(0, topLeft.Y + popup.PlacementRectangle.Top);
          openFileDialog.ShowDialog();
          if (openFileDialog.DialogResult == true)
          {
            TextNode.FileName = openFileDialog.FileName;
          }
          // The size is restored whether the user picked a file or cancelled, which undoes the
          // zero size set in OpenFileDialog_Loaded.
          popup.Width = memPopupWidth;
          popup.Height = memPopupHeight;
          // The popup closes again when focus leaves it, as before the dialog.
          popup.StaysOpen = false;
        }
      }
    }

    /// <summary>
    /// This runs once the dialog is loaded. It saves the popup's size and shrinks the popup to
    /// nothing, so the popup stays open but does not show around the dialog.
    /// </summary>
    private void OpenFileDialog_Loaded(object sender, RoutedEventArgs e)
    {
      var root = WpfHelper.FindRootOrSelf(this);
      if (LogicalTreeHelper.GetParent(root) is Popup popup)
      {
        memPopupWidth = popup.Width;
        memPopupHeight = popup.Height;
        popup.Width = 0;
        popup.Height = 0;
      }
    }
  }
}
