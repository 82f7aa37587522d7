/*
 * Wraps one column matching rule so the matching editor can edit it, and converts it back to the
 * service model with Convert2Swagger. The second constructor copies a rule from the service, pairs
 * each column name with an input of the given MatchNode to find column indexes, and keeps that
 * node. Only a model built that way holds a node. On such a model, setting CrossColumnType also
 * updates the other column rules in the node's active rule set.
 */
using cymetix.talviza.ViewModel.Project;
using IO.Swagger.Model;
using System.Collections.Generic;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class ColumnMatchingRuleModel
    {
        /// <summary>
        /// Backing value for FuzzyLevel; every write through the property passes through
        /// PercentAdapter.NormalizeInput first.
        /// </summary>
        private decimal fuzzyLevel;
        /// <summary>
        /// Backing value of CrossColumnType; writing this field directly skips the update of
        /// sibling rules that the property setter performs.
        /// </summary>
        public string crossColumnType;
        public List<string> ColumnNameList { get; set; } = new List<string>();
        public List<int> ColumnIndexList { get; set; } = new List<int>();
        public bool UseFrequency { get; set; } = true;

        public bool EmptyScore { get; set; } = true;
        public ColumnMatchingRule.FuzzyAlgorithmEnum FuzzyAlgorithm { get; set; } = ColumnMatchingRule.FuzzyAlgorithmEnum.Jaro;

        public ColumnMatchingRuleModel()
        {
        }

        public ColumnMatchingRuleModel(ColumnMatchingRule columnMatchingRule, MatchNode matchNode)
        {
            // Inputs are consumed in order: the first name is looked up in the first input, the
            // second in the second, and so on. Names beyond the input count get no index, so
            // ColumnIndexList can be shorter than ColumnNameList.
            int inputIndex = 0;
            // The node is stored before the properties below are set, so the CrossColumnType
            // assignment at the end can reach the node's active rule set.
            this.matchNode = matchNode;

            foreach (string columnName in columnMatchingRule.ColumnNameList)
            {
                if (inputIndex < matchNode.InputDataList.Count)
                {
                    int columnIndex = MatchNode.GetInputColumnIndex(matchNode.InputDataList[inputIndex++], columnName);
                    ColumnIndexList.Add(columnIndex);
                }
            }

            ColumnNameList = columnMatchingRule.ColumnNameList;

            // Each .Value on a nullable flag throws InvalidOperationException when the service
            // rule leaves that flag null.
            Mandatory = columnMatchingRule.Mandatory.Value;
            Numeric = columnMatchingRule.Numeric.Value;
            UseFrequency = columnMatchingRule.UseFrequency.Value;
            FuzzyLevel = columnMatchingRule.FuzzyLevel.Value;
            EmptyScore = columnMatchingRule.EmptyScore.Value;
            FuzzyAlgorithm = columnMatchingRule.FuzzyAlgorithm;
            BoostCommonPrefix = columnMatchingRule.BoostCommonPrefix.Value;
            WordsOrder = columnMatchingRule.WordsOrder.Value;
            AddOnly = columnMatchingRule.AddOnly.Value;
            // CrossColumnId is assigned before CrossColumnType because the setter compares every
            // sibling rule against this rule's current id.
            CrossColumnId = columnMatchingRule.CrossColumnId;
            CrossColumnType = columnMatchingRule.CrossColumnType;
        }

        public bool Mandatory { get; set; }
        public bool Numeric { get; set; }

        public decimal FuzzyLevel
        {
            get
            {
                return fuzzyLevel;
            }
            set
            {
                fuzzyLevel = PercentAdapter.NormalizeInput(value);
            }
        }

        public int? CrossColumnId { get; set; }

        public string CrossColumnType
        {
            get { return crossColumnType; }
            set
            {
                crossColumnType = value;
                // The active index must lie in range. For example, with 3 rule sets an index of 3
                // or -1 skips the whole update and only stores the value.
                if (matchNode?.MatchingRuleSetList?.MatchingRuleSetModels?.Count > 0 &&
                    matchNode?.MatchingRuleSetList?.MatchingRuleSetModels?.Count > matchNode?.MatchingRuleSetList?.ActiveRuleSetIndex &&
                    matchNode?.MatchingRuleSetList?.ActiveRuleSetIndex >= 0)
                {
                    foreach (ColumnMatchingRuleModel columnMatchingRuleModel in matchNode.MatchingRuleSetList.MatchingRuleSetModels[matchNode.MatchingRuleSetList.ActiveRuleSetIndex].ColumnMatchingRulesModelList)
                    {
                        // This normalises every rule in the active set, not only the ones that
                        // share this id. A rule without a cross id has its type cleared, and a
                        // rule with an id but no type gets "All".
                        if (!columnMatchingRuleModel.CrossColumnId.HasValue)
                        {
                            if (columnMatchingRuleModel.CrossColumnType != null)
                                columnMatchingRuleModel.CrossColumnType = null;
                        }
                        else if (columnMatchingRuleModel.CrossColumnType == null)
                        {
                            columnMatchingRuleModel.CrossColumnType = "All";
                        }

                        // Rules that share this rule's cross id are given this rule's type. Those
                        // assignments go through the same setter on the other models, so each one
                        // that holds a node repeats this walk.
                        if (columnMatchingRuleModel.CrossColumnId == CrossColumnId && columnMatchingRuleModel.CrossColumnType != CrossColumnType)
                        {
                            columnMatchingRuleModel.CrossColumnType = CrossColumnType;
                        }
                    }
                }
            }
        }

        public bool BoostCommonPrefix { get; set; }
        public bool WordsOrder { get; set; }
        public bool AddOnly { get; set; }
        
        /// <summary>
        /// Null for models built with the parameterless constructor, so on those the
        /// CrossColumnType setter only stores the value.
        /// </summary>
        private MatchNode matchNode { get; set; }

        public ColumnMatchingRule Convert2Swagger()
        {
            // FuzzyLevel is sent in its normalised form, because the setter already passed it
            // through PercentAdapter.
            return new ColumnMatchingRule(
                ColumnNameList,
                Mandatory,
                Numeric,
                UseFrequency,
                FuzzyLevel,
                FuzzyAlgorithm,
                EmptyScore,
                BoostCommonPrefix,
                WordsOrder,
                AddOnly,
                CrossColumnId,
                CrossColumnType
                );
        }
    }
}
