/*
 * Edits a SQL Server connection node that serves as the data context. Handlers copy the typed
 * server name and the password into the node. The database list is loaded the first time its combo
 * box gets focus. The cancel button asks for confirmation before the node cancels its copy job.
 */
using cymetix.talviza.Localization;
using cymetix.talviza.ViewModel;
using cymetix.talviza.ViewModel.Project;
using System.Windows;
using System.Windows.Input;

namespace cymetix.talviza.View.NodeUserControls
{
  public partial class SqlServerNodeEditorControl
  {
        public SqlServerNode SqlServerNode { get; }

    public SqlServerNodeEditorControl(SqlServerNode sqlServerNode)
    {
      // The DataContext is set before InitializeComponent, so XAML bindings resolve against the
      // node as soon as the elements are created.
      SqlServerNode = sqlServerNode;
      DataContext = SqlServerNode;
      InitializeComponent();
      // When there is exactly one table object, it is preselected so the user does not have to
      // pick it.
      if (sqlServerNode.TableObjects.Count == 1)
            databaseObjectsComboBox.SelectedIndex = 0;
      HorizontalAlignment = HorizontalAlignment.Stretch;
      VerticalAlignment = VerticalAlignment.Stretch;
      refreshServerImage.Source = Images.Refresh;
      refreshDatabaseImage.Source = Images.Refresh;
      importImage.Source = Images.Download;
      cancelImage.Source = Images.Cancel;

      // Each key release copies the combo box text into ServerName, so a server typed by hand
      // reaches the node even when it is not in the list.
      availableServersComboBox.KeyUp += AvailableServersComboBox_KeyUp;
    }

        private void AvailableServersComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            SqlServerNode.ServerName = availableServersComboBox.Text;
        }

        /// <summary>
        /// PasswordBox.Password is not a dependency property and cannot be bound, so it is copied
        /// into the node on each change.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
    {
      SqlServerNode.Password = passwordBox.Password;
    }

    private void DatabaseComboBox_GotFocus(object sender, RoutedEventArgs e)
    {
            // The databases load only while the list is empty, so later focus changes do not
            // reload them.
            if (SqlServerNode.DatabaseList.Count == 0)
            {
                SqlServerNode.RefreshDatabases(null);
            }
    }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Telerik.Windows.Controls.RadWindow.Confirm
            (
             new Telerik.Windows.Controls.DialogParameters()
             {
                 Header = Translations.Confirm,
                 Content = Translations.AreYouSure,
                 Closed = OnClosed,
                 Owner = this
             }
            );
        }

        private void OnClosed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            // DialogResult is a nullable bool, and only an explicit confirmation (true) cancels
            // the job. False or null leaves it running.
            if (e.DialogResult==true)
                SqlServerNode.Cancel(SqlServerNode.JobCopyTableName);
        }
    }
}
