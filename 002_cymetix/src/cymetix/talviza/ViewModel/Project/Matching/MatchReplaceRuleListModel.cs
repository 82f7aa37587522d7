/*
 * Keeps the grid rows for each output column's replace rule, plus the list of columns that have
 * their own rule, which other rows point at by row index. InitOrRefresh and RemoveInputData build
 * one default row per column, each through a MatchReplaceRuleModel that stays subscribed to its
 * row. GetMatchReplaceRulesList turns rows back into API rules, and SetReplaceRuleList loads API
 * rules into rows. ColumnsWithOwnRules is the shared state: row models update it when rows are
 * edited, and it turns borrowed row indexes back into column names.
 */
using IO.Swagger.Model;
using cymetix.talviza.ServiceClient.GridHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class MatchReplaceRuleListModel
    {
        private static List<ValueChooserLookup> determineRecordLookupList;

        /// <summary>
        /// One row per output column; a row's USE_OTHER_COLUMN_RULE field holds another row's index
        /// here, or -1 when the column uses its own rule.
        /// </summary>
        public ObservableCollection<DynamicDataRow> ReplaceRules { get; set; } = new ObservableCollection<DynamicDataRow>();
        public List<IInputData> InputDataList { get; private set; } = new List<IInputData>();
        /// <summary>
        /// Lookups whose Id is a row index in ReplaceRules; row edits append to it, so its order
        /// can differ from row order.
        /// </summary>
        public ObservableCollection<ValueChooserLookup> ColumnsWithOwnRules { get; set; } = new ObservableCollection<ValueChooserLookup>();
        public PropertyChangedEventHandler OnPropertyChanged { get; private set; }
        /// <summary>
        /// Rows are rebuilt only when the column count differs from the current rule count or a
        /// column has no row, so a refresh with the same columns keeps any edited rules. Nothing is
        /// rebuilt when there are no inputs.
        /// </summary>
        public void InitOrRefresh(NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo, List<IInputData> inputDataList, PropertyChangedEventHandler onPropertyChanged)
        {
            InputDataList = inputDataList;
            // The order of these names sets the row indexes that borrowed rules refer to.
            List<string> columnNameList = MatchDetermineRecordRuleListModel.GetOutputColumnNames(nodeMatchColumnsLinkInfo);
            if(inputDataList.Count > 0)
            {
                // A renamed column with an unchanged total has no row of its own name.
                if (ReplaceRules.Count != columnNameList.Count || columnNameList.Any(name => !ReplaceRules.Any(row => row[GoldenRecordCommon.COLUMN_NAME] as string == name)))
                {
                    ReplaceRules.Clear();
                    foreach (var columnName in columnNameList)
                    {
                        MatchReplaceRuleModel replaceRuleModel = new MatchReplaceRuleModel(columnName, InputDataList, this);
                        // New rows use the Longest chooser, never replace, do not replace if the
                        // source is empty, and borrow nothing (-1).
                        replaceRuleModel.ValueChooser = MatchReplaceRule.ValueChooserEnum.Longest;
                        replaceRuleModel.ReplaceValueRule = MatchReplaceRule.ReplaceValueRuleEnum.Never;
                        replaceRuleModel.NotReplaceValueRule = MatchReplaceRule.NotReplaceValueRuleEnum.Ifsourceisempty;
                        ReplaceRules.Add(replaceRuleModel.Convert2DynamicDataRow());
                    }
                }
            }
            // Runs even when rows were kept or there are no inputs, and it runs before the handler
            // is stored.
            buildColumnsWithOwnRules();
            OnPropertyChanged = onPropertyChanged;
        }
        public void RemoveInputData(NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo, IInputData inputData)
        {
            // InputDataList is the list instance passed to InitOrRefresh, so the caller's list
            // loses the entry too.
            InputDataList.Remove(inputData);
            List<string> columnNameList = MatchDetermineRecordRuleListModel.GetOutputColumnNames(nodeMatchColumnsLinkInfo);
            {
                // Unlike InitOrRefresh, this always rebuilds, so any edited rules go back to the
                // defaults.
                ReplaceRules.Clear();

                foreach (var columnName in columnNameList)
                {
                    MatchReplaceRuleModel replaceRuleModel = new MatchReplaceRuleModel(columnName, InputDataList, this);
                    replaceRuleModel.ValueChooser = MatchReplaceRule.ValueChooserEnum.Longest;
                    replaceRuleModel.ReplaceValueRule = MatchReplaceRule.ReplaceValueRuleEnum.Never;
                    replaceRuleModel.NotReplaceValueRule = MatchReplaceRule.NotReplaceValueRuleEnum.Ifsourceisempty;
                    ReplaceRules.Add(replaceRuleModel.Convert2DynamicDataRow());
                }
            }
        }
        /// <summary>
        /// Ids are row indexes, as the borrowing rows hold them. With rows A (own), B (borrows), C
        /// (own), A gets Id 0 and C gets Id 2. The rows are read before the list is emptied, so
        /// their borrowed Ids still resolve.
        /// </summary>
        private void buildColumnsWithOwnRules()
        {
            var resultList = GetMatchReplaceRulesList();
            ColumnsWithOwnRules.Clear();
            int index = 0;
            foreach (var rule in resultList)
            {
                if (string.IsNullOrEmpty(rule.UseOtherColumnRule))
                {
                    ValueChooserLookup lookup = new ValueChooserLookup
                    {
                        Id = index,
                        Name = rule.ColumnName
                    };
                    ColumnsWithOwnRules.Add(lookup);
                }
                index++;
            }
        }
        public List<MatchReplaceRule> GetMatchReplaceRulesList()
        {
            List<MatchReplaceRule> result = new List<MatchReplaceRule>();
            // Each row gets a fresh model that is not subscribed to it. Borrowed indexes become
            // names through ColumnsWithOwnRules: row B holding 0 with lookup {0, "A"} yields "A",
            // and an index with no lookup yields null, which means an own rule.
            foreach (DynamicDataRow row in ReplaceRules) {
                MatchReplaceRuleModel ruleModel = new MatchReplaceRuleModel(InputDataList, row, this);
                result.Add(ruleModel.Convert2MatchReplaceRule(ColumnsWithOwnRules));
            }
            
            return result;
        }
        public void SetReplaceRuleList(List<MatchReplaceRule> matchReplaceRuleList)
        {
            // Each constructor resolves a borrowed name only against rows already added, so a rule
            // must come after the column it borrows from: [A, B→A] gives B index 0, while [B→A, A]
            // leaves B at -1.
            ReplaceRules.Clear();
            foreach (var matchReplaceRule in matchReplaceRuleList)
            {
                MatchReplaceRuleModel ruleModel = new MatchReplaceRuleModel(InputDataList, matchReplaceRule,this);
                DynamicDataRow row = ruleModel.Convert2DynamicDataRow();
                ReplaceRules.Add(row);
            }
        }

        

    }
}
