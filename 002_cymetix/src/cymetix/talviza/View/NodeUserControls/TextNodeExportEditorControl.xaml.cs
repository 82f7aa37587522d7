/*
 * Edits a text export node that serves as the data context. The save button opens a themed
 * save-file dialog centered on this control. A confirmed path is stored as ExportTableName and the
 * export starts right away. The progress control's cancel button asks for confirmation before the
 * node's copy job is cancelled.
 */
using cymetix.talviza.Localization;
using cymetix.talviza.ViewModel;
using cymetix.talviza.ViewModel.Project;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
  public partial class TextNodeExportEditorControl
  {
    public TextNode TextNode { get; }
    public TextNodeExportEditorControl(TextNode textNode)
    {
      InitializeComponent();
      TextNode = textNode;
      DataContext = TextNode;
      openFileImage.Source = Helpers.SvgHelpers.GetDrawingImageInThemesColor(Helpers.SvgImageKind.FolderOpen);
      importCancelProgressControl.cancelButton.Click += CancelButton_Click;
    }
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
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
            // Only a true result cancels the job. Dismissing the dialog any other way leaves it
            // running.
            if (e.DialogResult == true)
                TextNode.Cancel(TextNode.JobCopyTableName);
        }

        private void saveFileButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      var saveFileDialog = new RadSaveFileDialog();
      StyleManager.SetTheme(saveFileDialog, ThemesViewModel.GetTheme());
      saveFileDialog.Owner = this;
      saveFileDialog.DialogStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
      saveFileDialog.ShowDialog();
      // A cancelled dialog leaves ExportTableName unchanged and starts no export.
      if (saveFileDialog.DialogResult == true)
      {
        TextNode.ExportTableName = saveFileDialog.FileName;
                // Export is called only after ExportTableName has been set to the path the user
                // just chose.
                TextNode.Export();
      }
    }
  }
}
