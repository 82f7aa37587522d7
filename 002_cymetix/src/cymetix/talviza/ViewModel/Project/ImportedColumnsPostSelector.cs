/*
 * A bindable row describing one imported column: its source column name, display name, position,
 * whether it is kept, and which entry of the shared column-type list is chosen. Each setter
 * returns early when the value is unchanged, so bound views get a change notification only on a
 * real change.
 */
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;

namespace cymetix.talviza.ViewModel.Project
{
    public class ImportedColumnsPostSelector : ViewModelBase
    {
        private string columnName;

        private string name;

        private int index;

        /// <summary>
        /// Starts true, so each newly created column is included until a user or caller clears it.
        /// </summary>
        private bool selected = true;

        private ObservableCollection<ColumnType> columnTypes;

        private ColumnType selectedColumnType;

        private string selectedId;

        /// <summary>
        /// ColumnTypes is assigned here from the static ColumnType.Types, and its private setter
        /// means no outside code can replace the list afterwards.
        /// </summary>
        public ImportedColumnsPostSelector() => ColumnTypes = ColumnType.Types;

        public string ColumnName
        {
            get => columnName;
            set
            {
                // The ordinal comparison treats two nulls as equal, so assigning null to an
                // already null name raises nothing.
                if (string.Equals(columnName, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                columnName = value;
                RaisePropertyChanged("ColumnName");
            }
        }

        public string Name
        {
            get => name;
            set
            {
                if (string.Equals(name, value, System.StringComparison.Ordinal))
                {
                       return;
                }

                name = value;
                RaisePropertyChanged("Name");
            }
        }

        public int Index
        {
            get => index;
            set
            {
                if (index == value)
                {
                    return;
                }

                index = value;
                RaisePropertyChanged("Index");
            }
        }

        public bool Selected { get => selected; set
            {
                if(selected != value)
                {
                    selected = value;
                    RaisePropertyChanged("Selected");
                    // Notification is raised twice for this one change, once by name and once
                    // through the lambda form, so handlers of Selected run twice per change.
                    this.OnPropertyChanged(() => Selected);
                }
            }
        }

        public ObservableCollection<ColumnType> ColumnTypes
        {
            get => columnTypes;
            private set
            {
                if (Equals(ColumnTypes, value))
                {
                    return;
                }

                columnTypes = value;
                RaisePropertyChanged("ColumnTypes");
            }
        }

        public ColumnType SelectedColumnType
        {
            get => selectedColumnType;
            set
            {
                // The comparison uses the != operator of ColumnType, so whether two distinct
                // instances count as equal depends on that type.
                if (selectedColumnType != value)
                {
                    selectedColumnType = value;
                    RaisePropertyChanged("SelectedColumnType");
                    this.OnPropertyChanged(() => SelectedColumnType);
                }
            }
        }

        public string SelectedId
        {
            get => selectedId;
            set
            {
                // String != compares by value, so assigning an equal but distinct string raises
                // nothing.
                if (selectedId != value)
                {
                    selectedId = value;
                    RaisePropertyChanged("SelectedId");
                    this.OnPropertyChanged(() => SelectedId);
                }
            }
        }
    }
}
