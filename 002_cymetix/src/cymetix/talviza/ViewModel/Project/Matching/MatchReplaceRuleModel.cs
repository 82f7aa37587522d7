/*
 * Holds one column's replace rule and converts it between the API MatchReplaceRule, which names a
 * borrowed column, and a grid DynamicDataRow, which holds that column's row index in the owning
 * list model. Each constructor fills the rule settings and one possible flag per entry of the
 * inherited AllDataSources. A row made by Convert2DynamicDataRow stays wired to the model that
 * made it. On each row change, that model copies its borrowed index from the owner's rows and adds
 * or removes its column in the owner's ColumnsWithOwnRules. Static methods build cached lookup
 * lists of enum values for the grid's choosers.
 */
using IO.Swagger.Model;
using cymetix.talviza.ServiceClient.GridHelpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class MatchReplaceRuleModel : GoldenRecordCommon
    {
        /// <summary>
        /// Row field keys, used next to the inherited COLUMN_NAME and VALUE_CHOOSER keys.
        /// </summary>
        public const string REPLACE_VALUE_RULE = "Replace Rule Value";
        public const string NOT_REPLACE_VALUE_RULE = "Not Replace Rule Value";
        public const string USE_OTHER_COLUMN_RULE = "Use Other Column Rule";

        private static List<ValueChooserLookup> replaceRuleLookupList;
        private static List<ValueChooserLookup> notReplaceRuleLookupList;
        private static List<ValueChooserLookup> determineRecordLookupList;

        private MatchReplaceRule.ValueChooserEnum valueChooser = MatchReplaceRule.ValueChooserEnum.Longest;
        /// <summary>
        /// These are the defaults when a model is built from a column name alone; the list model
        /// sets the replace rule to Never instead.
        /// </summary>
        private MatchReplaceRule.ReplaceValueRuleEnum replaceValueRule = MatchReplaceRule.ReplaceValueRuleEnum.Always;
        private MatchReplaceRule.NotReplaceValueRuleEnum notReplaceValueRule = MatchReplaceRule.NotReplaceValueRuleEnum.Ifsourceisempty;
        /// <summary>
        /// -1 means the column uses its own rule; zero or more is a row index in
        /// Owner.ReplaceRules.
        /// </summary>
        private int useOtherColumnRule = -1;

        public MatchReplaceRuleModel(string columnName, List<IInputData> inputDataList, MatchReplaceRuleListModel owner)
            : base(inputDataList)
        {
            this.ColumnName = columnName;

            InputDataList = inputDataList;
            this.Owner = owner;
        }

        public MatchReplaceRuleModel(List<IInputData> inputDataList, MatchReplaceRule matchReplaceRule, MatchReplaceRuleListModel owner)
            : this(matchReplaceRule.ColumnName, inputDataList, owner)
        {
            this.ValueChooser = matchReplaceRule.ValueChooser;
            // The search looks for the borrowed column's row and stops at the first match; if
            // nothing matches the value stays -1.
            if (!string.IsNullOrEmpty(matchReplaceRule.UseOtherColumnRule))
            {
                for (int i = 0; i < owner.ReplaceRules.Count; i++)
                {
                    if (owner.ReplaceRules[i][COLUMN_NAME].ToString() == matchReplaceRule.UseOtherColumnRule)
                    {
                        UseOtherColumnRule = i;
                        break;
                    }
                }
            }
            this.ReplaceValueRule = matchReplaceRule.ReplaceValueRule;
            this.NotReplaceValueRule = matchReplaceRule.NotReplaceValueRule;
            // Each known data source takes its flag from the API entry with the same name. A later
            // duplicate overwrites an earlier one, names outside AllDataSources are ignored, and
            // sources with no entry keep their current value.
            for(int i = 0; i < AllDataSources.Count; i++)
            {
                string dataSource = AllDataSources[i];
                foreach(PossibleDataSource possibleDataSource in matchReplaceRule.PossibleDataSources)
                {
                    if(possibleDataSource.Name == dataSource)
                    {
                        PossibleDataSources[i] = possibleDataSource.Possible.Value;
                    }
                }
            }
        }

        public MatchReplaceRuleModel(List<IInputData> inputDataList, DynamicDataRow dynamicDataRow, MatchReplaceRuleListModel owner) : this(dynamicDataRow["Column Name"] as string, inputDataList, owner)
        {
            // Each rule field must already be in the row, holding the boxed value
            // Convert2DynamicDataRow stored; the casts unbox it directly.
            this.ValueChooser = (MatchReplaceRule.ValueChooserEnum)dynamicDataRow[VALUE_CHOOSER];
            this.ReplaceValueRule = (MatchReplaceRule.ReplaceValueRuleEnum)dynamicDataRow[REPLACE_VALUE_RULE];
            this.NotReplaceValueRule = (MatchReplaceRule.NotReplaceValueRuleEnum)dynamicDataRow[NOT_REPLACE_VALUE_RULE];
            this.UseOtherColumnRule = (int)dynamicDataRow[USE_OTHER_COLUMN_RULE];

            for (int i = 0; i < AllDataSources.Count; i++)
            {
                string dataSource = AllDataSources[i];
                // A data source with no field in the row is treated as not possible.
                if (dynamicDataRow.ContainsField(dataSource))
                {
                    bool possible = (bool)dynamicDataRow[dataSource];
                    PossibleDataSources[i] = possible;
                }
                else
                {
                    PossibleDataSources[i] = false;
                }
            }
           
        }

        public MatchReplaceRule.ValueChooserEnum ValueChooser 
        {
            get
            {
                return valueChooser;
            }
            set
            {
                // An equal value returns early, so setting the same value again raises no change
                // notification; the other three setters work the same way.
                if (valueChooser == value)
                {
                    return;
                }
                valueChooser = value;
                RaisePropertyChanged("ValueChooser");
            }
        }
        public MatchReplaceRule.ReplaceValueRuleEnum ReplaceValueRule
        {
            get
            {
                return replaceValueRule;
            }
            set
            {
                if(replaceValueRule == value)
                {
                    return;
                }
                replaceValueRule = value;
                RaisePropertyChanged("ReplaceValueRule");
            }
        }
        public MatchReplaceRule.NotReplaceValueRuleEnum NotReplaceValueRule
        {
            get
            {
                return notReplaceValueRule;
            }
            set
            {
                if (notReplaceValueRule == value)
                {
                    return;
                }
                notReplaceValueRule = value;
                RaisePropertyChanged("NotReplaceValueRule");
            }
        }
        public int UseOtherColumnRule
        {
            get
            {
                return useOtherColumnRule;
            }
            set
            {
                if(useOtherColumnRule == value)
                {
                    return;
                }
                useOtherColumnRule = value;
                RaisePropertyChanged("UseOtherColumnRule");
            }
        }
       

        public List<IInputData> InputDataList { get; }
        public MatchReplaceRuleListModel Owner { get; }

        public MatchReplaceRule Convert2MatchReplaceRule(ObservableCollection<ValueChooserLookup> columnsWithOwnRules)
        {
            string useOtherColumnName = null;

            // The loop does not stop at a match, so with duplicate Ids the last lookup wins. With
            // UseOtherColumnRule 2 and lookups {0,"A"}, {2,"C"}, the name is "C". For -1, or an
            // index with no lookup, it stays null, which means an own rule.
            foreach (ValueChooserLookup lookup in columnsWithOwnRules)
            {
                if (lookup.Id == UseOtherColumnRule)
                {
                    useOtherColumnName = lookup.Name;
                }
            }

            List<PossibleDataSource> possibleDataSources = new List<PossibleDataSource>();
            // One entry per data source, in AllDataSources order, with its current flag.
            for (int i = 0; i < AllDataSources.Count; i++) {
                string dataSource = AllDataSources[i];
                bool possible = PossibleDataSources[i];
                PossibleDataSource possibleDataSource = new PossibleDataSource(dataSource, possible);
                possibleDataSources.Add(possibleDataSource);
            }
            

            return new MatchReplaceRule(ColumnName, possibleDataSources, ValueChooser, ReplaceValueRule, NotReplaceValueRule, useOtherColumnName);
        }
        public DynamicDataRow Convert2DynamicDataRow()
        {
            DynamicDataRow result = new DynamicDataRow();
            // Subscribing keeps this model reachable through the row, so it handles later edits of
            // that row. Models built from a row or from an API rule get no such link.
            result.PropertyChanged += result_PropertyChanged;

            result[COLUMN_NAME] = ColumnName;
            // Enums are stored as ints so they match the lookup Ids, which are the enum values
            // cast to int.
            result[VALUE_CHOOSER] = (int)ValueChooser;
            for(int i = 0; i < AllDataSources.Count; i++)
            {
                string dataSource = AllDataSources[i];
                bool possible = PossibleDataSources[i];
                result[dataSource] = possible;
            }
            result[REPLACE_VALUE_RULE] = (int)ReplaceValueRule;
            result[NOT_REPLACE_VALUE_RULE] = (int)NotReplaceValueRule;
            result[USE_OTHER_COLUMN_RULE] = UseOtherColumnRule;

            return result;
        }

        void result_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The row is found by column name in the owner's rows rather than through sender, and
            // its borrowed index is copied into this model. If no row with this name is in
            // Owner.ReplaceRules yet, the model keeps its own value. The handler runs on any field
            // change, not only on a change of the borrowed index.
            foreach (DynamicDataRow row in Owner.ReplaceRules)
            {
                if (row[COLUMN_NAME].ToString() == ColumnName)
                {
                    if ((int)(row[USE_OTHER_COLUMN_RULE]) == UseOtherColumnRule)
                    {
                        break;
                    }
                    else
                    {
                        UseOtherColumnRule = (int)(row[USE_OTHER_COLUMN_RULE]);
                       
                        break;
                    }
                }
            }
            // This column's position in ColumnsWithOwnRules, or -1 if it is not listed.
            int ownColumnWithOwnRuleIndex = -1;
            for (int index = 0; index < Owner.ColumnsWithOwnRules.Count; index++)
            {
                if (Owner.ColumnsWithOwnRules[index].Name == ColumnName)
                {
                    ownColumnWithOwnRuleIndex = index;
                    break;
                }
            }
            // A column that now uses its own rule is added to the lookups if missing, and one that
            // now borrows is removed, so rows can only borrow from columns with their own rule.
            // With rows A, B and C all own, setting B to 0 removes B. Setting it back to -1
            // appends B with Id 1, after C.
            if (UseOtherColumnRule < 0)
            {
                if (ownColumnWithOwnRuleIndex == -1)
                {
                    // Re-added with its row position as Id, as buildColumnsWithOwnRules numbers
                    // them.
                    var resultList = Owner.GetMatchReplaceRulesList();
                    int index = 0;
                    foreach (var rule in resultList)
                    {
                        if (rule.ColumnName == ColumnName)
                        {
                            ValueChooserLookup lookup = new ValueChooserLookup
                            {
                                Id = index,
                                Name = ColumnName
                            };
                            Owner.ColumnsWithOwnRules.Add(lookup);
                        }
                        index++;
                    }
                }
            }
            else
            {
                if (ownColumnWithOwnRuleIndex >= 0)
                {
                    Owner.ColumnsWithOwnRules.RemoveAt(ownColumnWithOwnRuleIndex);
                }
            }
        }
        


       


        public static List<ValueChooserLookup> GetReplaceRuleLookupList()
        {
            // Built on the first call and cached in a static field, so every caller shares one
            // list instance, and a change made by any caller is seen by all later ones.
            if (replaceRuleLookupList == null)
            {
                replaceRuleLookupList = new List<ValueChooserLookup>();
                // Enum.GetValues is reached through the enum type; any value with no case in the
                // switch keeps a null Name.
                foreach (var replaceRule in MatchReplaceRule.ReplaceValueRuleEnum.GetValues(typeof(MatchReplaceRule.ReplaceValueRuleEnum)))
                {
                    ValueChooserLookup lookupListElem = new ValueChooserLookup() { Id = (int)replaceRule };
                    switch ((MatchReplaceRule.ReplaceValueRuleEnum)replaceRule)
                    {
                        case MatchReplaceRule.ReplaceValueRuleEnum.Never: lookupListElem.Name = "Never"; break;
                        case MatchReplaceRule.ReplaceValueRuleEnum.Always: lookupListElem.Name = "Always"; break;
                        case MatchReplaceRule.ReplaceValueRuleEnum. Iftargetisempty: lookupListElem.Name = "If target is empty"; break;
                        case MatchReplaceRule.ReplaceValueRuleEnum.Iftargetisnotempty: lookupListElem.Name = "If target is not empty"; break;
                    }
                    replaceRuleLookupList.Add(lookupListElem);
                }
            }
            

            

            return replaceRuleLookupList;

        }
        public static List<ValueChooserLookup> GetNotReplaceRuleLookupList()
        {
            if (notReplaceRuleLookupList == null)
            {
                notReplaceRuleLookupList = new List<ValueChooserLookup>();
                foreach (var notReplaceRule in MatchReplaceRule.NotReplaceValueRuleEnum.GetValues(typeof(MatchReplaceRule.NotReplaceValueRuleEnum)))
                {
                    ValueChooserLookup lookupListElem = new ValueChooserLookup { Id = (int)notReplaceRule };
                    switch ((MatchReplaceRule.NotReplaceValueRuleEnum)notReplaceRule)
                    {
                        case MatchReplaceRule.NotReplaceValueRuleEnum.Always: lookupListElem.Name = "Always"; break;
                        case MatchReplaceRule.NotReplaceValueRuleEnum.Ifsourceisempty: lookupListElem.Name = "If source is empty"; break;
                        case MatchReplaceRule.NotReplaceValueRuleEnum.Ifsourceisnotempty: lookupListElem.Name = "If source is not empty"; break;
                    }
                    notReplaceRuleLookupList.Add(lookupListElem);
                }
            }
            return notReplaceRuleLookupList;

        }
        /// <summary>
        /// The fifth entry is removed once, when the list is built.
        /// </summary>
        public static List<ValueChooserLookup> GetDetermineRecordLookupList()
        {
            if (determineRecordLookupList == null)
            {
                determineRecordLookupList = new List<ValueChooserLookup>();
                foreach (var enumValue in MatchReplaceRule.ValueChooserEnum.GetValues(typeof(MatchReplaceRule.ValueChooserEnum)))
                {

                    // Names are the enum member names as written, unlike the spaced names in the
                    // other two lists. Ids stay the enum values, so after the removal below they
                    // have a gap: values 0 to 5 would give Ids 0, 1, 2, 3, 5.
                    ValueChooserLookup lookupListElem = new ValueChooserLookup { Id = (int)enumValue, Name = enumValue.ToString() };
   
                    determineRecordLookupList.Add(lookupListElem);
                }
                // The count check keeps a list of fewer than five values from throwing on
                // RemoveAt.
                if (determineRecordLookupList.Count >= 5)
                {
                    determineRecordLookupList.RemoveAt(4);
                }
            }
            return determineRecordLookupList;
        }
    }
}
