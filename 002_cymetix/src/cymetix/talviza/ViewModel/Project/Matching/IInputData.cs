using System.Collections.ObjectModel;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    /// <summary>
    /// A node whose output table can feed a match node: a data source or a transformation.
    /// ImportTableName is its key in the match node's rows and links.
    /// </summary>
    public interface IInputData
    {
        string ImportTableName { get; }

        ObservableCollection<ImportedColumnsPostSelector> OutputColumns { get; }

        ObservableCollection<MatchColumnLinkModel> MatchColumnLinks { get; }

        bool IsDataReady { get; }

        bool IsMetaDataReady { get; }
    }
}
