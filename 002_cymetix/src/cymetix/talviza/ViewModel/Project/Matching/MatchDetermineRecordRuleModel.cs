/*
 * Keeps the golden-record rule grid for a match node: one row per output column, each row holding
 * a value chooser and one yes/no flag per data source. MatchDetermineRecordRuleListModel builds
 * its rows from the column links, either fresh with the Longest chooser or from saved
 * MatchDetermineRecordRule objects, and reads them back into rules. MatchDetermineRecordRuleModel
 * sits in between: it loads a rule or a grid row into its own fields and writes them out in either
 * form. Every conversion is built from the InputDataList held at that moment, so the rows and that
 * list must stay in step.
 */
using IO.Swagger.Model;
using cymetix.talviza.ServiceClient.GridHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class MatchDetermineRecordRuleListModel
    {
        /// <summary>
        /// Grid rows; each holds a COLUMN_NAME field, a VALUE_CHOOSER field and one bool field per
        /// data-source title, as written by Convert2DynamicDataRow.
        /// </summary>
        public ObservableCollection<DynamicDataRow> RecordRules { get; } = new ObservableCollection<DynamicDataRow>();
        /// <summary>
        /// This is the same list object the caller passes to InitOrRefresh, not a copy, so
        /// RemoveInputData also removes the item from the caller's list.
        /// </summary>
        public List<IInputData> InputDataList { get; private set; } = new List<IInputData>();

        public MatchDetermineRecordRuleListModel()
        {
        }

        public PropertyChangedEventHandler OnPropertyChanged { get; private set; }

        /// <summary>
        /// Collects the names of included links and deduplicates them by InputIndex rather than by
        /// name, so the first included link seen for each index names that output column. Example:
        /// source A links (0, Name) and (1, City), and source B links (0, FullName) and (2, Zip)
        /// with Include false; the result is Name, City. A null Include or InputIndex throws when
        /// cast.
        /// </summary>
        public static List<string> GetOutputColumnNames(NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo)
        {
            List<string> columnNamesList = new List<string>();
            HashSet<int> inputIndexesSet = new HashSet<int>();
            foreach (DataSourceMatchColumnsLinkInfo columnsLinkInfo in nodeMatchColumnsLinkInfo.DataSourceMatchColumnsLinks)
            {
                foreach (MatchColumnLink link in columnsLinkInfo.Links)
                {
                    if ((bool)link.Include)
                    {
                        int inputIndex = (int)link.InputIndex;
                        if (!inputIndexesSet.Contains(inputIndex))
                        {
                            inputIndexesSet.Add(inputIndex);
                            columnNamesList.Add(link.ColumnName);
                        }
                    }
                }
            }
            return columnNamesList;
        }

        /// <summary>
        /// Rows are rebuilt only when the column count changes or a column has no row. This keeps
        /// the user's edits on a plain refresh, but a reorder of the same columns leaves the old
        /// rows in place.
        /// </summary>
        public void InitOrRefresh(NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo, MatchResultsExistence matchResultsExistence, List<IInputData> inputDataList, PropertyChangedEventHandler onPropertyChanged)
        {
            InputDataList = inputDataList;
            List<string> columnNamesList = GetOutputColumnNames(nodeMatchColumnsLinkInfo);

            // Example: with rows Name, City and output City, Name, the rows are kept. With output
            // Name, City, Zip, the count differs, so all rows are rebuilt and every edit is
            // dropped.
            if (RecordRules.Count != columnNamesList.Count || columnNamesList.Any(name => !RecordRules.Any(row => row[GoldenRecordCommon.COLUMN_NAME] as string == name)))
            {
                RecordRules.Clear();
                foreach (string columnName in columnNamesList)
                {
                    // New rows start with the Longest chooser, and their data-source flags come
                    // from the base model built on InputDataList.
                    MatchDetermineRecordRuleModel determineRecordRuleRow = new MatchDetermineRecordRuleModel(InputDataList);
                    determineRecordRuleRow.ValueChooser = MatchDetermineRecordRule.ValueChooserEnum.Longest;
                    determineRecordRuleRow.ColumnName = columnName;
                    RecordRules.Add(determineRecordRuleRow.Convert2DynamicDataRow());
                }
            }
            OnPropertyChanged = onPropertyChanged;
        }

        public void RemoveInputData(NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo, IInputData inputData)
        {
            // The shared list is changed first so that the rows built below carry the reduced set
            // of data sources.
            InputDataList.Remove(inputData);

            List<string> columnNamesList = GetOutputColumnNames(nodeMatchColumnsLinkInfo);

            // Unlike InitOrRefresh, this always rebuilds, because the set of data-source fields in
            // every row changes; user edits to choosers and flags are lost.
            RecordRules.Clear();
            foreach (string columnName in columnNamesList)
            {
                MatchDetermineRecordRuleModel determineRecordRuleRow = new MatchDetermineRecordRuleModel(InputDataList);
                determineRecordRuleRow.ValueChooser = MatchDetermineRecordRule.ValueChooserEnum.Longest;
                determineRecordRuleRow.ColumnName = columnName;
                RecordRules.Add(determineRecordRuleRow.Convert2DynamicDataRow());
            }
        }

        /// <summary>
        /// Gets the determine record rules from the grid rows
        /// </summary>
        /// <returns>The determine record rules.</returns>
        public List<MatchDetermineRecordRule> GetDetermineRecordRules()
        {
            List<MatchDetermineRecordRule> determineRecordRules = new List<MatchDetermineRecordRule>();
            foreach (var recordRule in RecordRules)
            {
                // Each row is read back through the row constructor, so a data source missing from
                // the row comes out false.
                MatchDetermineRecordRuleModel drr = new MatchDetermineRecordRuleModel(InputDataList, recordRule);
                determineRecordRules.Add(drr.Convert2MatchDetermineRecordRule());
            }
            return determineRecordRules;
        }

        public void SetDetermineRecordRuleList(List<MatchDetermineRecordRule> determineRecordRules)
        {
            // Replaces all rows; the order of the given rules becomes the grid order.
            RecordRules.Clear();

            foreach (MatchDetermineRecordRule drr in determineRecordRules)
            {
                MatchDetermineRecordRuleModel drrRow = new MatchDetermineRecordRuleModel(InputDataList, drr);
                DynamicDataRow row = drrRow.Convert2DynamicDataRow();
                RecordRules.Add(row);
            }
        }
    }

    /// <summary>
    /// One rule row. The column name, data-source titles and flags come from GoldenRecordCommon;
    /// this class adds the value chooser and the conversions to and from a rule and a grid row.
    /// </summary>
    public class MatchDetermineRecordRuleModel : GoldenRecordCommon
    {
        private MatchDetermineRecordRule.ValueChooserEnum valueChooser = MatchDetermineRecordRule.ValueChooserEnum.Longest; // Longest is default
        /// <summary>
        /// Built on the first call to GetDetermineRecordLookupList and then shared by all
        /// instances.
        /// </summary>
        private static List<ValueChooserLookup> determineRecordLookupList = null;

        public MatchDetermineRecordRuleModel(List<IInputData> inputDataList) : base(inputDataList)
        {
        }

        public MatchDetermineRecordRuleModel(List<IInputData> inputDataList, MatchDetermineRecordRule matchDetermineRecordRule) : this(inputDataList)
        {
            // The chooser is copied from the saved rule, and Refresh receives the rule's
            // PossibleDataSources to fill the flags before the column name is set.
            ValueChooser = matchDetermineRecordRule.ValueChooser;
            Refresh(matchDetermineRecordRule.PossibleDataSources);
            ColumnName = matchDetermineRecordRule.ColumnName;
        }

        public MatchDetermineRecordRuleModel(List<IInputData> inputDataList, DynamicDataRow dynamicDataRow) : this(inputDataList)
        {
            // The row holds the chooser as the int written by Convert2DynamicDataRow, and it is
            // cast straight back to the enum here.
            ValueChooser = (MatchDetermineRecordRule.ValueChooserEnum)dynamicDataRow[VALUE_CHOOSER];
            ColumnName = dynamicDataRow[COLUMN_NAME] as string;
            for (int i = 0; i < AllDataSources.Count; i++)
            {
                string title = AllDataSources[i];
                if (dynamicDataRow.ContainsField(title))
                {
                    // A field that is present but holds null or a non-bool value throws on this
                    // cast.
                    bool value = (bool)dynamicDataRow[title];
                    PossibleDataSources[i] = value;
                }
                else
                    PossibleDataSources[i] = false; // Data sources missing from the row are not possible
            }
        }

        public MatchDetermineRecordRule.ValueChooserEnum ValueChooser
        {
            get
            {
                return valueChooser;
            }
            set
            {
                // Change notification is raised only when the value really changes.
                if (valueChooser == value) return;
                valueChooser = value;
                RaisePropertyChanged("ValueChooser");
            }
        }

        public MatchDetermineRecordRule Convert2MatchDetermineRecordRule()
        {
            List<PossibleDataSource> determineRecordList = new List<PossibleDataSource>();

            // Each title is paired with the flag at the same index, so PossibleDataSources must be
            // at least as long as AllDataSources.
            for (int i = 0; i < AllDataSources.Count; i++)
            {
                string title = AllDataSources[i];
                bool newValue = PossibleDataSources[i];
                PossibleDataSource pds = new PossibleDataSource(title, newValue);
                determineRecordList.Add(pds);
            }
            return new MatchDetermineRecordRule(ColumnName, determineRecordList, valueChooser);
        }

        /// <summary>
        /// Converts to a dynamic data row that will be represented by a grid row
        /// </summary>
        /// <returns>The row.</returns>
        public DynamicDataRow Convert2DynamicDataRow()
        {
            DynamicDataRow row = new DynamicDataRow();
            row[COLUMN_NAME] = ColumnName;
            // Stored as an int so that it equals the Id of the matching entry from
            // GetDetermineRecordLookupList.
            row[VALUE_CHOOSER] = (int)ValueChooser;
            for (int i = 0; i < AllDataSources.Count; i++)
            {
                string title = AllDataSources[i];
                bool value = PossibleDataSources[i];
                row[title] = value;
            }
            return row;
        }

        /// <summary>
        /// Lists every enum value as Id (its int value) and Name (its ToString text), in
        /// Enum.GetValues order, which is ascending by value.
        /// </summary>
        public static List<ValueChooserLookup> GetDetermineRecordLookupList()
        {
            if (determineRecordLookupList == null)
            {
                determineRecordLookupList = new List<ValueChooserLookup>();
                foreach (var enumValue in Enum.GetValues(typeof(MatchDetermineRecordRule.ValueChooserEnum)))
                {
                    ValueChooserLookup lookup = new ValueChooserLookup()
                    {
                        Id = (int)enumValue,
                        Name = enumValue.ToString()
                    };
                    determineRecordLookupList.Add(lookup);
                }
            }
            return determineRecordLookupList;
        }
    }

    /// <summary>
    /// Id and display name for one value-chooser choice.
    /// </summary>
    public class ValueChooserLookup
    {
        public string Name { get; set; }
        public int Id { get; set; }
    }
}
