/*
 * Holds one matching rule set in two parallel forms: a list of ColumnMatchingRuleModel objects and
 * an observable collection of DynamicColumnsMatchingRule rows shown in a grid, paired by index.
 * AddGuiRule turns a model into a row with one column index per MatchNode input (keyed by
 * ImportTableName) plus the rule flags, and SyncGuiWithModel copies edited rows back into the
 * models. Removing a row removes the first model whose column indices match it. Each change to the
 * row collection recomputes MaxZeroScores and MaxEmptyColCount from the rule count and asks the
 * MatchNode for a delayed save. Those two counts only accept values below the number of rules, so
 * saved values must be restored after the rules are added.
 */
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;


namespace cymetix.talviza.ViewModel.Project.Matching
{
    // class MatchingRuleSetModel is used for saving settings into json file.
    // also enables us to display the MatchingRuleSet in UI
    public class MatchingRuleSetModel : ViewModelBase
    {
        /// <summary>
        /// String keys used as member names of each dynamic grid row;
        /// dynamicDataRow2ColumnMatchingRule reads and columnMatchingRule2DynamicDataRow writes
        /// through these same keys, so changing one changes the row column both sides use.
        /// </summary>
        public const string MANDATORY  = "mandatory";
        public const string NUMERIC    = "numeric";
        public const string USE_FREQUENCY = "confidence";
        public const string FUZZY_LEVEL= "fuzzy level";
        public const string EMPTY_SCORE= "empty score";

        public const string CROSS_COLUMN_ID = "cross id";
        public const string CROSS_COLUMN_TYPE = "cross type";

        public const string FUZZY_ALGORITHM = "fuzzy algo";
        public const string BOOST_COMMON_PREFIX = "boost common prefix";
        public const string WORDS_ORDER = "words order";
        public const string ADD_ONLY = "add only";

        /// <summary>
        /// Display names for the fuzzy algorithm choices, assigned per enum value in
        /// AvailableAlgorithms.
        /// </summary>
        public const string JARO = "Jaro";
        public const string LEVENSHTEIN = "Levenshtein";
        public const string LEVENSHTEIN_SHIFTED = "Levenshtein *";
        public const string DAMERAU_LEVENSHTEIN = "Damerau Levenshtein";
        public const string DAMERAU_LEVENSHTEIN_SHIFTED = "Damerau Levenshtein *";
        public const string ALL_MAX = "All Max";

        /// <summary>
        /// Names of the two cross column choices, given Id 0 and Id 1 in AvailableCrossColumnTypes.
        /// </summary>
        public const string CROSS_COLUMN_TYPE_ALL  = "All";
        public const string CROSS_COLUMN_TYPE_ANY = "Any";


        /// <summary>
        /// Both levels start at 0.9 for a new set; later values pass through
        /// PercentAdapter.NormalizeInput in the setters.
        /// </summary>
        private decimal blockingLevel = 0.9M;
        private decimal finalLevel = 0.9M;
        private int maxZeroScores;
        private int maxEmptyColCount;

        /// <summary>
        /// A set built empty starts with Finallevel, while RestoreLevels falls back to Zero when a
        /// loaded set has no weight.
        /// </summary>
        private MatchingRules.EmptyScoreWeightEnum emptyScoreWeight = MatchingRules.EmptyScoreWeightEnum.Finallevel;

        /// <summary>
        /// Static caches shared by every instance and filled on first read of the matching
        /// property; an empty list marks "not built yet".
        /// </summary>
        private static List<CustomItem> availableAlgorithms = new List<CustomItem>();
        private static List<CustomItem> availableCrossColumnTypes = new List<CustomItem>();


        // to display Dynamic Rows into RadGridView
        private ObservableCollection<DynamicColumnsMatchingRule> rulesForGui = new ObservableCollection<DynamicColumnsMatchingRule>();
        /// <summary>
        /// Entry i here pairs with RulesForGui[i]; SyncGuiWithModel copies by that index.
        /// </summary>
        private List<ColumnMatchingRuleModel> columnMatchingRulesModelList = new List<ColumnMatchingRuleModel>();
        private string header;

        private MatchingRuleSetModel()
        {
            // Subscribed in the private constructor so both public constructors get it; the
            // handler runs for adds as well as removes.
            this.RulesForGui.CollectionChanged += rulesForGui_CollectionChanged;
        }
        public MatchingRuleSetModel(MatchNode matchNode) : this()
        {
            this.MatchNode = matchNode;
        }

        /// <summary>
        /// Copies only the two levels and the column rule models; the grid rows are added later by
        /// AddGuiRule, and the counts and weight by RestoreLevels.
        /// </summary>
        public MatchingRuleSetModel(MatchNode matchNode, MatchingRules matchingRules) : this()
        {
            this.MatchNode = matchNode;

            this.BlockingLevel = (decimal)(matchingRules.BlockingLevel);
            this.FinalLevel = (decimal)(matchingRules.FinalLevel);

            foreach (ColumnMatchingRule r in matchingRules.ColumnRules)
            {
                ColumnMatchingRuleModel m = new ColumnMatchingRuleModel(r, this.MatchNode);
                this.ColumnMatchingRulesModelList.Add(m);
            }
        }

        /// <summary>
        /// Restores the saved levels once the rules are in, both in the model and in the grid: the
        /// range checks need the rules, and adding a grid row resets the levels to defaults. An
        /// absent MaxEmptyColCount means 0, an absent EmptyScoreWeight means zero.
        /// </summary>
        public void RestoreLevels(MatchingRules matchingRules)
        {
            // Example: with 3 rules MaxZeroScores accepts 0 to 2, so a saved 3 is dropped and the
            // value computed when the rows were added (3 / 2 = 1) remains.
            this.MaxZeroScores = (int)(matchingRules.MaxZeroScores);
            this.MaxEmptyColCount = matchingRules.MaxEmptyColCount ?? 0;
            this.EmptyScoreWeight = matchingRules.EmptyScoreWeight ?? MatchingRules.EmptyScoreWeightEnum.Zero;
        }

        public static List<CustomItem> AvailableAlgorithms
        {
            get
            {
                if (availableAlgorithms.Count == 0)
                {
                    // One item per FuzzyAlgorithmEnum value, with Id set to the numeric enum
                    // value, which is the same int that columnMatchingRule2DynamicDataRow stores
                    // under FUZZY_ALGORITHM.
                    foreach (Object o in Enum.GetValues(typeof(ColumnMatchingRule.FuzzyAlgorithmEnum)))
                    {
                        CustomItem ci = new CustomItem();
                        ci.Id = (int)o;
                        if (o is ColumnMatchingRule.FuzzyAlgorithmEnum)
                        {
                            switch ((ColumnMatchingRule.FuzzyAlgorithmEnum)o)
                            {
                                case ColumnMatchingRule.FuzzyAlgorithmEnum.Jaro: ci.Name = JARO; break;
                                case ColumnMatchingRule.FuzzyAlgorithmEnum.Levenshtein: ci.Name = LEVENSHTEIN; break;
                                case ColumnMatchingRule.FuzzyAlgorithmEnum.Levenshteinshifted: ci.Name = LEVENSHTEIN_SHIFTED; break;
                                case ColumnMatchingRule.FuzzyAlgorithmEnum.Dameraulevenshtein: ci.Name = DAMERAU_LEVENSHTEIN; break;
                                case ColumnMatchingRule.FuzzyAlgorithmEnum.Dameraulevenshteinshifted: ci.Name = DAMERAU_LEVENSHTEIN_SHIFTED; break;
                                case ColumnMatchingRule.FuzzyAlgorithmEnum.Allmax: ci.Name = ALL_MAX; break;
                                // Enum values without a display constant get a generic name
                                // instead of being left out.
                                default: ci.Name = "Undefined algorithm"; break;
                            }
                        }
                        availableAlgorithms.Add(ci);
                    }
                }
                return availableAlgorithms;
            }
        }

        public static List<CustomItem> AvailableCrossColumnTypes
        {
            get
            {
                if (availableCrossColumnTypes.Count == 0)
                {
                    // Id 0 is the value columnMatchingRule2DynamicDataRow writes when a rule has
                    // no cross column type.
                    availableCrossColumnTypes.Add(new CustomItem() { Id = 0, Name = CROSS_COLUMN_TYPE_ALL });
                    availableCrossColumnTypes.Add(new CustomItem() { Id = 1, Name = CROSS_COLUMN_TYPE_ANY });
                }
                return availableCrossColumnTypes;
            }
        }

        public decimal BlockingLevel
        {
            get => this.blockingLevel;
            set
            {
                // The comparison uses the raw input, so a value that differs but normalizes to the
                // stored one is still assigned and still raises the change.
                if (decimal.Equals(this.blockingLevel, value))
                {
                    return;
                }

                this.blockingLevel = PercentAdapter.NormalizeInput(value);

                this.OnPropertyChanged(nameof(this.BlockingLevel));
            }
        }

        public decimal FinalLevel
        {
            get => this.finalLevel;
            set
            {
                if (decimal.Equals(this.finalLevel, value))
                {
                    return;
                }

                this.finalLevel = PercentAdapter.NormalizeInput(value);

                this.OnPropertyChanged(nameof(this.FinalLevel));
            }
        }

        public int MaxZeroScores
        {
            get => this.maxZeroScores;
            set
            {
                if (this.maxZeroScores == value)
                {
                    return;
                }

                // Only 0 to Count - 1 is accepted and anything else is ignored without error,
                // keeping the old value; e.g. 4 rules allow 0 to 3, and with no rules no new value
                // can be set.
                if (value < 0 || value >= this.ColumnMatchingRulesModelList.Count())
                {
                    // value out of range
                    return;
                }

                this.maxZeroScores = value;

                this.OnPropertyChanged(nameof(this.MaxZeroScores));
            }
        }

        public int MaxEmptyColCount
        {
            get => this.maxEmptyColCount;
            set
            {
                if (this.maxEmptyColCount == value)
                {
                    return;
                }

                // Same range rule as MaxZeroScores: below the number of column rules and not
                // negative.
                if (value < 0 || value >= this.ColumnMatchingRulesModelList.Count())
                {
                    // value out of range
                    return;
                }

                this.maxEmptyColCount = value;

                this.OnPropertyChanged(nameof(this.MaxEmptyColCount));
            }
        }

        public MatchingRules.EmptyScoreWeightEnum EmptyScoreWeight
        {
            get => this.emptyScoreWeight;
            set
            {
                if (this.emptyScoreWeight == value)
                {
                    return;
                }

                this.emptyScoreWeight = value;

                this.OnPropertyChanged(nameof(this.EmptyScoreWeight));
            }
        }

        public string Header
        {
            get => header;
            set
            {
                // Ordinal comparison, so a change of letter case alone counts as a new header.
                if (string.Equals(this.header, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.header = value;

                this.OnPropertyChanged(nameof(this.Header));
            }
        }

        // to display Dynamic Rows into RadGridView
        public ObservableCollection<DynamicColumnsMatchingRule> RulesForGui
        {
            get => rulesForGui;
            set
            {
                if (Object.Equals(this.RulesForGui, value))
                {
                    return;
                }

                this.rulesForGui = value;

                this.OnPropertyChanged(nameof(this.RulesForGui));
            }
        }

        public List<ColumnMatchingRuleModel> ColumnMatchingRulesModelList
        {
            get => columnMatchingRulesModelList;
            set
            {
                if (Object.Equals(this.ColumnMatchingRulesModelList, value))
                {
                    return;
                }

                this.columnMatchingRulesModelList = value;

                this.OnPropertyChanged(nameof(this.ColumnMatchingRulesModelList));
            }
        }

        public MatchNode MatchNode { get; }

        // cmp dyn val with all enabled in ColumnMatchingRule
        private bool compareDynamicDataRow2ColumnMatchingRule(DynamicColumnsMatchingRule dynamicDataRow, ColumnMatchingRuleModel columnMatchingRule)
        {
            bool ret = true;
            // Position i of the member names is compared with ColumnIndexList[i], which relies on
            // the row listing its input-table keys first and in InputDataList order, as AddGuiRule
            // inserts them; with no inputs every model matches.
            List<string> memberNames = dynamicDataRow.GetDynamicMemberNames().ToList<string>();

            for (int i = 0; i < this.MatchNode.InputDataList.Count(); i++)
            {
                string name = memberNames[i];
                if ((int)(dynamicDataRow[name]) != columnMatchingRule.ColumnIndexList[i])
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        private void removeItemFromColumnMatchingRulesModelList(DynamicColumnsMatchingRule dynamicDataRow)
        {
            // Only the first matching model is removed, so one removed row takes out at most one
            // model even when several share the same indices; -1 means none matched.
            int ix = -1;
            for (int i = 0; i < this.ColumnMatchingRulesModelList.Count(); i++)
            {
                ColumnMatchingRuleModel columnMatchingRule = this.ColumnMatchingRulesModelList[i];
                if (this.compareDynamicDataRow2ColumnMatchingRule(dynamicDataRow, columnMatchingRule))
                {
                    ix = i;
                    break;
                }
            }

            if (ix != -1)
            {
                this.ColumnMatchingRulesModelList.RemoveAt(ix);
            }
        }

        private void rulesForGui_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Remove is mirrored into the model list; callers add the model themselves before
            // AddGuiRule, and a Clear (Reset) leaves the model list as it is.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (Object o in e.OldItems)
                {
                    removeItemFromColumnMatchingRulesModelList(o as DynamicColumnsMatchingRule);
                }
            }
            // Defaults follow the rule count after every change; e.g. 5 rules give MaxZeroScores 2
            // and MaxEmptyColCount 1, and the range checks drop any result not below the count.
            MaxZeroScores = ColumnMatchingRulesModelList.Count() / 2;
            MaxEmptyColCount = ColumnMatchingRulesModelList.Count() / 3;
            this.MatchNode.SaveWithDelay();
        }

        public void SingleRuleUpdatedInActiveRulesSet(MatchColumnLinkModel matchColumnLinkModel)
        {
        }

        // synchronize changes in RulesForGui with ColumnMatchingRulesModelList
        public void SyncGuiWithModel()
        {
            // Rows and models pair by position, so on a count mismatch nothing is copied and the
            // models keep their last values.
            if (this.RulesForGui.Count() != this.ColumnMatchingRulesModelList.Count())
            {
                return;
            }
            for (int i = 0; i < this.RulesForGui.Count(); i++)
            {
                DynamicColumnsMatchingRule dynamicDataRow = this.RulesForGui[i];
                ColumnMatchingRuleModel columnMatchingRule = this.ColumnMatchingRulesModelList[i];
                dynamicDataRow2ColumnMatchingRule(dynamicDataRow, columnMatchingRule);
            }
        }

        // synchronize changes in RulesForGui with ColumnMatchingRulesModelList
        private void dynamicDataRow2ColumnMatchingRule(DynamicColumnsMatchingRule dynamicDataRow, ColumnMatchingRuleModel columnMatchingRuleModel)
        {
            // These direct casts need the flags present as bool; the fuzzy level is parsed from
            // its text, and a failed parse stores 0.
            columnMatchingRuleModel.Mandatory = (bool)dynamicDataRow[MANDATORY];
            columnMatchingRuleModel.Numeric = (bool)dynamicDataRow[NUMERIC];
            columnMatchingRuleModel.UseFrequency = (bool)dynamicDataRow[USE_FREQUENCY];
            decimal fuzzyLevel;
            decimal.TryParse(dynamicDataRow[FUZZY_LEVEL].ToString(), out fuzzyLevel);
            columnMatchingRuleModel.FuzzyLevel = fuzzyLevel;

            columnMatchingRuleModel.EmptyScore = (bool)dynamicDataRow[EMPTY_SCORE];
            // Optional members are copied only when present, otherwise the model keeps its value;
            // cross id and type are instead cleared to null when absent, and an unparsable id
            // leaves the model's id unchanged.
            if (dynamicDataRow[FUZZY_ALGORITHM] != null)
            {
                columnMatchingRuleModel.FuzzyAlgorithm = (ColumnMatchingRule.FuzzyAlgorithmEnum)dynamicDataRow[FUZZY_ALGORITHM];
            }
            if (dynamicDataRow[BOOST_COMMON_PREFIX] != null)
            {
                columnMatchingRuleModel.BoostCommonPrefix = (bool)dynamicDataRow[BOOST_COMMON_PREFIX];
            }
            if (dynamicDataRow[WORDS_ORDER] != null)
            {
                columnMatchingRuleModel.WordsOrder = (bool)dynamicDataRow[WORDS_ORDER];
            }
            if (dynamicDataRow[ADD_ONLY] != null)
            {
                columnMatchingRuleModel.AddOnly = (bool)dynamicDataRow[ADD_ONLY];
            }
            int crossColumnId;
            if (dynamicDataRow[CROSS_COLUMN_ID] != null)
            {
                if (int.TryParse(dynamicDataRow[CROSS_COLUMN_ID].ToString(), out crossColumnId))
                {
                    columnMatchingRuleModel.CrossColumnId = crossColumnId;
                }
            }
            else
            {
                columnMatchingRuleModel.CrossColumnId = null;
            }

            if (dynamicDataRow[CROSS_COLUMN_TYPE] != null)
            {
                columnMatchingRuleModel.CrossColumnType = dynamicDataRow[CROSS_COLUMN_TYPE].ToString();
            }
            else
            {
                columnMatchingRuleModel.CrossColumnType = null;
            }

            // Column lists are rebuilt with one entry per input in InputDataList order; e.g.
            // inputs A and B with A = 2 and B unset give indices [2, -1] and names [name of A's
            // output column 2, ""].
            columnMatchingRuleModel.ColumnIndexList.Clear();
            columnMatchingRuleModel.ColumnNameList.Clear();

            
            foreach (IInputData inputData in this.MatchNode.InputDataList)
            {
                int columnIx = -1;
                if (dynamicDataRow[inputData.ImportTableName] != null)
                {
                    columnIx = (int)(dynamicDataRow[inputData.ImportTableName]);
                }

                string columnName = "";
                if (columnIx >= 0)
                {
                    columnName = inputData.OutputColumns[columnIx].Name;
                }

                columnMatchingRuleModel.ColumnIndexList.Add(columnIx);
                columnMatchingRuleModel.ColumnNameList.Add(columnName);
            }
        }

        // update datarow from matching rule
        // this method is used when we add/update all rules from matching rule set
        private void columnMatchingRule2DynamicDataRow(ColumnMatchingRuleModel columnMatchingRuleModel, DynamicColumnsMatchingRule dynamicDataRow)
        {
            // we ignore columnIndices
            dynamicDataRow[MANDATORY] = columnMatchingRuleModel.Mandatory;
            // Copies the model's flags into the row under the shared keys.
            dynamicDataRow[NUMERIC] = columnMatchingRuleModel.Numeric;
            dynamicDataRow[USE_FREQUENCY] = columnMatchingRuleModel.UseFrequency;
            dynamicDataRow[FUZZY_LEVEL] = columnMatchingRuleModel.FuzzyLevel;
            dynamicDataRow[EMPTY_SCORE] = columnMatchingRuleModel.EmptyScore;
            // A null cross id is stored as null, which dynamicDataRow2ColumnMatchingRule reads
            // back as null.
            dynamicDataRow[CROSS_COLUMN_ID] = columnMatchingRuleModel.CrossColumnId;

            if (columnMatchingRuleModel.CrossColumnType == null)
            {
                // 0 is the Id of the "All" entry in AvailableCrossColumnTypes.
                dynamicDataRow[CROSS_COLUMN_TYPE] = 0;
            }
            else
            {
                dynamicDataRow[CROSS_COLUMN_TYPE] = columnMatchingRuleModel.CrossColumnType.ToString();
            }

            // Stored as an int to match the CustomItem Id used for the algorithm choice; reading
            // it back casts it to the enum again.
            dynamicDataRow[FUZZY_ALGORITHM] = (int)(columnMatchingRuleModel.FuzzyAlgorithm);
            dynamicDataRow[BOOST_COMMON_PREFIX] = columnMatchingRuleModel.BoostCommonPrefix;
            dynamicDataRow[WORDS_ORDER] = columnMatchingRuleModel.WordsOrder;
            dynamicDataRow[ADD_ONLY] = columnMatchingRuleModel.AddOnly;
        }

        public void AddGuiRule(ColumnMatchingRuleModel columnMatchingRule) 
        {
            // Throws when the rule has fewer column names than there are inputs; extra entries are
            // allowed and ignored.
            if (this.MatchNode.InputDataList.Count() > columnMatchingRule.ColumnNameList.Count())
            {
                throw new Exception("void addGuiRule(List<IInputData> inputDataList, ColumnMatchingRule columnMatchingRule): parameters count problem!");
            }

            DynamicColumnsMatchingRule dynamicDataRow = new DynamicColumnsMatchingRule();
            // Edits in the row are forwarded to the MatchNode's property-changed handler.
            dynamicDataRow.PropertyChanged += this.MatchNode.Node_PropertyChanged;
            for (int i = 0; i < this.MatchNode.InputDataList.Count(); i++)
            {
                IInputData inputData = this.MatchNode.InputDataList[i];
                // The input-table keys are added before the flag members so they come first in the
                // row, which compareDynamicDataRow2ColumnMatchingRule relies on.
                dynamicDataRow[inputData.ImportTableName] = columnMatchingRule.ColumnIndexList[i];
            }
            columnMatchingRule2DynamicDataRow(columnMatchingRule, dynamicDataRow);
            // Adding the row fires rulesForGui_CollectionChanged, which resets the two counts and
            // schedules a save.
            this.RulesForGui.Add(dynamicDataRow);
        }


        public void AddNewRule(List<string> columnNameList, List<int> columnIndexList)
        {
            // The model is added before the grid row so the collection-changed handler already
            // sees the new count; e.g. going from 3 to 4 rules sets MaxZeroScores to 2 and
            // MaxEmptyColCount to 1.
            ColumnMatchingRuleModel model = new ColumnMatchingRuleModel();
            model.ColumnNameList = columnNameList;
            model.ColumnIndexList = columnIndexList;
            this.ColumnMatchingRulesModelList.Add(model);
           
            this.AddGuiRule(model);
            // Saved at once here, in addition to the delayed save triggered by the row being
            // added.
            this.MatchNode.SaveSettings();
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
        }
    }

    /// <summary>
    /// Pairs a numeric id with a display name for the algorithm and cross column type choices.
    /// </summary>
    public class CustomItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
