/*
 * Describes one golden record column: its name, plus two lists kept in step by index,
 * AllDataSources with source names and PossibleDataSources with a flag for each source. The
 * constructor marks every given source as possible, and Refresh replaces both lists from saved
 * PossibleDataSource entries.
 */
using System;
using System.Collections.Generic;
using IO.Swagger.Model;
using Telerik.Windows.Controls;
using Telerik.Windows.Diagrams.Core;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class GoldenRecordCommon : ViewModelBase
    {
        public const string VALUE_CHOOSER = "Value Chooser";
        public const string COLUMN_NAME = "Column Name";
        public const string POSSIBLE_DATA_SOURCES = "Possible Data Sources";

        private string columnName = "";

        public List<bool> PossibleDataSources { get; } = new List<bool>();
        public List<string> AllDataSources { get; } = new List<string>();

        public GoldenRecordCommon(List<IInputData> inputDataList)
        {
            foreach (IInputData inputData in inputDataList)
            {
                AllDataSources.Add(inputData.ImportTableName);
                PossibleDataSources.Add(true);
            }
        }

        /// <summary>
        /// Clears and refills the lists in place without raising a property change. Possible is
        /// read with Value, which throws when it is null.
        /// </summary>
        public void Refresh(List<PossibleDataSource> possibleDataSources)
        {
            AllDataSources.Clear();
            PossibleDataSources.Clear();
            foreach (PossibleDataSource possibleDataSource in possibleDataSources)
            {
                AllDataSources.Add(possibleDataSource.Name);
                PossibleDataSources.Add(possibleDataSource.Possible.Value);
            }
        }

        public string ColumnName
        {
            get
            {
                return columnName;
            }
            set
            {
                // The comparison is ordinal, so a change in letter case alone still counts as a
                // change and raises the notification.
                if (String.Equals(columnName, value, StringComparison.Ordinal)) return;
                columnName = value;
                RaisePropertyChanged("ColumnName");
            }
        }
    }
}
