using System.ComponentModel;

namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// One source column of a data source: whether it is imported and under which name.
    /// </summary>
    public class ImportColumnsSelector : INotifyPropertyChanged
    {
        private string name;
        private bool import;
        private string rename;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The column's name in the source.
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                if (name == value)
                    return;
                name = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// The source name that a copy selects, which is Name.
        /// </summary>
        public string OriginalName => Name;

        public bool Import
        {
            get => import;
            set
            {
                if (import == value)
                    return;
                import = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Import"));
            }
        }

        /// <summary>
        /// The name the column gets in the project.
        /// </summary>
        public string Rename
        {
            get => rename;
            set
            {
                if (rename == value)
                    return;
                rename = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Rename"));
            }
        }
    }
}
