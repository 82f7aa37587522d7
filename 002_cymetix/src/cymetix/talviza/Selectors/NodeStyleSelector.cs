/*
 * Picks the style for each project diagram node from its view model's runtime type, using one
 * settable Style property per kind of node. The checks run in a fixed order and the first match
 * wins. An item that matches none of the listed types gets the base selector's result.
 */
using System.Windows;
using System.Windows.Controls;
using cymetix.talviza.ViewModel.Project;
using cymetix.talviza.ViewModel.Project.Matching;
using cymetix.talviza.ViewModel.Project.Profiler;
using cymetix.talviza.ViewModel.Project.Transformations;

namespace cymetix.talviza.Selectors
{
    public class NodeStyleSelector : StyleSelector
    {
        public Style TextNodeStyle { get; set; }
        public Style ExcelNodeStyle { get; set; }
        public Style SqlServerNodeStyle { get; set; }
        public Style PostgreSqlServerNodeStyle { get; set; }
        public Style OracleServerNodeStyle { get; set; }
        public Style CaseNodeStyle { get; set; }
        public Style MergeNodeStyle { get; set; }
        public Style RegexNodeStyle { get; set; }
        public Style PersonNodeStyle { get; set; }
        public Style NomenclatorNodeStyle { get; set; }

        public Style AddressNodeStyle { get; set; }

        public Style EntryNodeStyle { get; set; }
        public Style TransformationFieldSelectorStyle { get; set; }
        public Style ProfilerNodeStyle { get; set; }
        public Style MatchNodeStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            // Each branch returns its property as it stands, so a style that was never assigned
            // comes back as null for that node type.
            if (item is TextNode)
            {
                return TextNodeStyle;
            }
            else if (item is ExcelNode)
            {
                return ExcelNodeStyle;
            }
            else if (item is SqlServerNode)
            {
                return SqlServerNodeStyle;
            }
            else if (item is PostgreSqlNode)
            {
                return PostgreSqlServerNodeStyle;
            }
            else if (item is OracleNode)
            {
                return OracleServerNodeStyle;
            }
            else if (item is CaseNode)
            {
                return CaseNodeStyle;
            }
            else if(item is MergeNode)
            {
                return MergeNodeStyle;
            }
            else if (item is RegexNode)
            {
                return RegexNodeStyle;
            }
            else if (item is PersonNode)
            {
                return PersonNodeStyle;
            }
            else if (item is NomenclatorNode)
            {
                return NomenclatorNodeStyle;
            }
            else if (item is AddressBaseNode)
            {
                return AddressNodeStyle;
            }
            else if (item is ImportedColumnsPostSelectorNode)
            {
                return TransformationFieldSelectorStyle;
            }
            else if (item is EntryNode)
            {
                return EntryNodeStyle;
            }
            else if (item is ProfilerNode)
            {
                return ProfilerNodeStyle;
            }
            else if (item is MatchNode)
            {
                return MatchNodeStyle;
            }

            // Covers items that match none of the types above, including null.
            return base.SelectStyle(item, container);
        }
    }
}
