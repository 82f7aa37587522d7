using cymetix.talviza.ViewModel.Project;
using System.Windows;
using System.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Editor of a PostgreSQL or an Oracle node: server, port, login, database, table and columns,
    /// as the SQL Server editor shows them.
    /// </summary>
    public partial class DbServerNodeEditorControl : UserControl
    {
        public DbServerNode DbServerNode { get; }

        public DbServerNodeEditorControl(DbServerNode dbServerNode)
        {
            DbServerNode = dbServerNode;
            // Set before InitializeComponent so the XAML bindings resolve against the node from the
            // start.
            DataContext = DbServerNode;
            InitializeComponent();
            // With exactly one table object it is selected up front.
            if (dbServerNode.TableObjects.Count == 1)
                databaseObjectsComboBox.SelectedIndex = 0;
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // PasswordBox.Password cannot be bound, so the node is updated on every change.
            DbServerNode.Password = passwordBox.Password;
        }

        private void DatabaseComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Databases are fetched the first time the combo gets focus; a non-empty list is kept.
            if (DbServerNode.DatabaseList.Count == 0)
            {
                DbServerNode.RefreshDatabases(null);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            JobCancelConfirmation.Ask(this, () => DbServerNode.Cancel(DbServerNode.JobCopyTableName));
        }
    }
}
