using System.ComponentModel;
using PropertyChanged;

namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// One source column of a data source: whether it is imported and under which name.
    /// PropertyChanged.Fody raises PropertyChanged from the setters.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ImportColumnsSelector : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The column's name in the source.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The source name that a copy selects, which is Name.
        /// </summary>
        public string OriginalName => Name;

        public bool Import { get; set; }

        /// <summary>
        /// The name the column gets in the project.
        /// </summary>
        public string Rename { get; set; }
    }
}
