using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using Telerik.Windows.Controls;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    // class MatchingRuleSetListModel is used for saving settings into json file.
    // also enables us to display the MatchingRuleSet in UI
    public class MatchingRuleSetListModel : ViewModelBase
    {
        /// <summary>
        /// Starts at 0, which points at the rule set the constructor always adds, so a fresh list
        /// never has an active index past its end.
        /// </summary>
        private int activeRuleSetIndex;
        
        private ObservableCollection<MatchingRuleSetModel> matchingRuleSetModels = new ObservableCollection<MatchingRuleSetModel>();
        public MatchingRuleSetListModel(MatchNode matchNode)
        {
            this.MatchNode = matchNode;
            // Every list starts with one set named "rule 1", so the UI always has at least one tab
            // to show.
            AddNewEmptyRuleSet();
        }

        // index od current activeRuleSet
        public int ActiveRuleSetIndex
        {
            get => activeRuleSetIndex;
            set
            {
                if (this.activeRuleSetIndex == value)
                {
                    return;
                }

                this.activeRuleSetIndex = value;

                this.RaisePropertyChanged(nameof(this.ActiveRuleSetIndex));
            }
        }

        // list of matchingRuleSetModels
        public ObservableCollection<MatchingRuleSetModel> MatchingRuleSetModels
        {
            get => matchingRuleSetModels;
            set
            {
                if (Object.Equals(this.MatchingRuleSetModels, value))
                {
                    return;
                }

                this.matchingRuleSetModels = value;

                this.RaisePropertyChanged(nameof(this.MatchingRuleSetModels));
            }
        }

        // matchNode
        public MatchNode MatchNode { get; }

        
        // add new empty rule set and sets its name to "rule x" where x is one based number of rule set
        // e.g. rule 1, rule 2, ...
        public MatchingRuleSetModel AddNewEmptyRuleSet()
        {
            MatchingRuleSetModel m = new MatchingRuleSetModel(this.MatchNode);
            this.MatchingRuleSetModels.Add(m);

            // update names of all added.
            int cnt = 1;
            foreach (MatchingRuleSetModel o in this.MatchingRuleSetModels)
            {
                // Headers are renumbered from 1 in list order on every add, so existing sets keep
                // matching their position, e.g. three sets read "rule 1", "rule 2", "rule 3".
                o.Header = "rule " + cnt.ToString();
                cnt++;
            }

            return m;
        }

        public void RemoveActiveRuleSet()
        {
            // Only a negative index is caught here; an index at or past Count would make RemoveAt
            // throw.
            if (this.ActiveRuleSetIndex < 0)
            {
                return;
            }

            int removedIndex = this.ActiveRuleSetIndex;
            this.MatchingRuleSetModels.RemoveAt(this.ActiveRuleSetIndex);
            // The previous set becomes active; after removing the first set the new first one does.
            this.ActiveRuleSetIndex = Math.Max(removedIndex - 1, 0);
        }

        public void RemoveEmptyRuleSets()
        {
            List<MatchingRuleSetModel> removeList = new List<MatchingRuleSetModel>();
            bool removed = false;
            foreach (MatchingRuleSetModel m in this.MatchingRuleSetModels)
            {
                // A set counts as empty when it has no column rules, whatever its thresholds are.
                if (m.ColumnMatchingRulesModelList.Count == 0)
                {
                    removeList.Add(m);
                }
            }

            foreach (MatchingRuleSetModel m in removeList)
            {
                // The last remaining set is kept even if empty, so removal stops once only one is
                // left.
                if (this.MatchingRuleSetModels.Count == 1)
                {
                    // if there is only one rule set, we do not delete it despite it was empty.
                    break;
                }
                this.MatchingRuleSetModels.Remove(m);
                removed = true;
            }

            if (removed)
            {
                // Removals shift the positions of later sets, so the active index is reset to the
                // first set rather than kept.
                this.ActiveRuleSetIndex = 0;
            }
        }

        // convert from internal format to swagger rules' definition
        public List<MatchingRules> GetMatchingRulesList()
        {
            List<MatchingRules> swaggerMatchingRulesList = new List<MatchingRules>();
            foreach (MatchingRuleSetModel m in this.MatchingRuleSetModels)
            {
                // Grid edits live only in RulesForGui until synced, so each set is synced before
                // its column rules are converted.
                m.SyncGuiWithModel();
                // convert MatchingRuleSetModels to json
                List<ColumnMatchingRule> swaggerRules = new List<ColumnMatchingRule>();
                foreach (ColumnMatchingRuleModel cmr in m.ColumnMatchingRulesModelList)
                {
                    ColumnMatchingRule swaggerRule = cmr.Convert2Swagger();
                    swaggerRules.Add(swaggerRule);
                }
                // The order of arguments here must match the MatchingRules constructor.
                MatchingRules matchingRule = new MatchingRules(m.BlockingLevel, m.FinalLevel, m.MaxZeroScores, m.MaxEmptyColCount, m.EmptyScoreWeight, swaggerRules);
                swaggerMatchingRulesList.Add(matchingRule);
            }
            return swaggerMatchingRulesList;
        }

        public void SetMatchingRulesList(List<MatchingRules> matchingRulesList)
        {
            // Replaces all sets; ActiveRuleSetIndex is not touched here, so callers must reset it
            // if the new list is shorter.
            this.MatchingRuleSetModels.Clear();
            int cnt = 1;
            foreach (MatchingRules m in matchingRulesList)
            {
                MatchingRuleSetModel ruleSetModel = new MatchingRuleSetModel(this.MatchNode, m);
                ruleSetModel.Header = "rule " + cnt.ToString();
                foreach (var columnRule in ruleSetModel.ColumnMatchingRulesModelList)
                {
                    // The set's constructor fills only ColumnMatchingRulesModelList, so grid rows
                    // are built here to match it one to one.
                    ruleSetModel.AddGuiRule(columnRule);
                }
                ruleSetModel.RestoreLevels(m);
                cnt++;
                this.MatchingRuleSetModels.Add(ruleSetModel);
            }
        }

        // forward the updated column link to the active rule set
        public void SingleRuleUpdatedInActiveRulesSet(MatchColumnLinkModel matchColumnLinkModel)
        {
            if (this.ActiveRuleSetIndex >= 0)
            {
                this.MatchingRuleSetModels[this.ActiveRuleSetIndex].SingleRuleUpdatedInActiveRulesSet(matchColumnLinkModel);
            }
        }

        // update the RulesForGui
        public void RefreshForGui()
        {
            // With no inputs there are no columns to map, so every rule is cleared before the
            // round trip below.
            if (this.MatchNode.InputDataList.Count == 0)
            {
                // remove all
                foreach (MatchingRuleSetModel sm in this.MatchingRuleSetModels)
                {
                    sm.ColumnMatchingRulesModelList.Clear();
                    sm.RulesForGui.Clear();
                }
            }
            // A round trip through the service format rebuilds every set and grid row from current
            // settings.
            List<MatchingRules>  matchingRulesList = GetMatchingRulesList();
            SetMatchingRulesList(matchingRulesList);
            this.ActiveRuleSetIndex = 0;
        }
    }
}
