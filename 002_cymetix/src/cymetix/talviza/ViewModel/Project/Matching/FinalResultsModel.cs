/*
 * Holds the final-results settings of a matching step: one result kind and a list of data sources,
 * each ticked or not. The kind is stored once in FinalResultsKindEnum, and five boolean properties
 * each read and write that value, so only one of them can read true at a time. The constructor
 * loads saved settings, InitOrRefresh rebuilds the source list from the current input tables and
 * keeps existing ticks by name, and GetSettings turns the ticked names and the kind back into a
 * MatchFinalResultsSettings.
 */
using PropertyChanged;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using IO.Swagger.Model;
using System.ComponentModel;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    [AddINotifyPropertyChangedInterface]
    public class FinalResultsModel
    {
        /// <summary>
        /// Whether a source that is not yet listed starts ticked on the next refresh.
        /// </summary>
        private bool newDataSourcesTicked = true;

        public FinalResultsModel()
        {
        }

        /// <summary>
        /// Restores saved settings: the kind, and the saved sources, which were the ticked ones. Once
        /// any source was saved, the next refresh adds the node's other sources unticked.
        /// </summary>
        public FinalResultsModel(MatchFinalResultsSettings matchFinalResultsSettings)
        {
            // A missing kind object or kind value falls back to None.
            FinalResultsKindEnum = matchFinalResultsSettings.Kind?.Kind ?? FinalResultsKind.KindEnum.None;
            foreach (string dataSource in matchFinalResultsSettings.Datasources ?? new List<string>())
            {
                PossibleDataSources.Add(new Element()
                {
                    Name = dataSource,
                    ToUse = true
                });
            }
            // Example: a saved list of ["A"] sets the flag to false, so a refresh with tables A
            // and B ticks A and leaves B unticked. A null or empty list sets it to true, and every
            // table starts ticked.
            newDataSourcesTicked = PossibleDataSources.Count == 0;
        }

        public ObservableCollection<Element> PossibleDataSources { get; private set; } = new ObservableCollection<Element>();

        public FinalResultsKind.KindEnum FinalResultsKindEnum { get; set; } = FinalResultsKind.KindEnum.None;

        /// <summary>
        /// Stays null until InitOrRefresh stores the handler; this class only stores it.
        /// </summary>
        public PropertyChangedEventHandler OnPropertyChanged { get; private set; }

        public bool IsKindNone
        {
            get => FinalResultsKindEnum == FinalResultsKind.KindEnum.None;
            set
            {
                if (IsKindNone == value) return;

                // Setting false never changes the kind. It moves away only when another of these
                // properties is set to true.
                if (value) FinalResultsKindEnum = FinalResultsKind.KindEnum.None;
            }
        }

        public bool IsKindAll
        {
            get => FinalResultsKindEnum == FinalResultsKind.KindEnum.All;
            set
            {
                if (IsKindAll == value) return;

                if (value) FinalResultsKindEnum = FinalResultsKind.KindEnum.All;
            }
        }

        public bool IsKindUnique
        {
            get => FinalResultsKindEnum == FinalResultsKind.KindEnum.Unique;
            set
            {
                if (IsKindUnique == value) return;

                if (value) FinalResultsKindEnum = FinalResultsKind.KindEnum.Unique;
            }
        }

        public bool IsKindUniqueandgolden
        {
            get => FinalResultsKindEnum == FinalResultsKind.KindEnum.Uniqueandgolden;
            set
            {
                if (IsKindUniqueandgolden == value) return;

                if (value) FinalResultsKindEnum = FinalResultsKind.KindEnum.Uniqueandgolden;
            }
        }

        public bool IsKindGolden
        {
            get => FinalResultsKindEnum == FinalResultsKind.KindEnum.Golden;
            set
            {
                if (IsKindGolden == value) return;

                if (value) FinalResultsKindEnum = FinalResultsKind.KindEnum.Golden;
            }
        }

        public void InitOrRefresh(List<IInputData> inputDataList, PropertyChangedEventHandler onPropertyChanged)
        {
            // Cleared first so that repeated refreshes do not duplicate tables. Each table keeps its
            // tick across a refresh; a new one starts ticked.
            List<Element> previousDataSources = new List<Element>(PossibleDataSources);
            PossibleDataSources.Clear();
            foreach (IInputData inputData in inputDataList)
            {
                // Sources are matched by name, and the matched Element object is reused along with
                // its tick. Saved sources with no matching input table are dropped. Two inputs
                // with the same table name add the same Element twice.
                PossibleDataSources.Add(previousDataSources.Find(e => e.Name == inputData.ImportTableName) ?? new Element()
                {
                    Name = inputData.ImportTableName,
                    ToUse = newDataSourcesTicked
                });
            }
            // The unticked default applies only to the first refresh after restoring saved
            // sources.
            newDataSourcesTicked = true;

            OnPropertyChanged = onPropertyChanged;
        }

        public MatchFinalResultsSettings GetSettings()
        {
            List<string> datasources = new List<string>();
            // The saved names follow the input table order from the last refresh.
            foreach (var dataSource in PossibleDataSources)
            {
                if (dataSource.ToUse)
                    datasources.Add(dataSource.Name);
            }
            return new MatchFinalResultsSettings(datasources, new FinalResultsKind(FinalResultsKindEnum));
        }
    }
}
