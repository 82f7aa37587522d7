using cymetix.talviza.ViewModel.Project.Transformations;
using IO.Swagger.Model;
using System;
using System.Linq;
using System.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// Editor of a nomenclator step: phrase length, separators, result limit and the rules.
    /// </summary>
    public partial class NomenclatorNodeEditorControl : UserControl
    {
        public NomenclatorNode NomenclatorNode { get; }

        public NomenclatorNodeEditorControl(NomenclatorNode nomenclatorNode)
        {
            NomenclatorNode = nomenclatorNode;
            DataContext = NomenclatorNode;
            InitializeComponent();
            rulesTextBox.Text = string.Join(Environment.NewLine, NomenclatorNode.Rules?.Rules ?? Enumerable.Empty<string>());
            // Hung on after the text is filled, so opening the editor does not save the rules.
            rulesTextBox.TextChanged += RulesTextBox_TextChanged;
        }

        /// <summary>
        /// Each non-empty line is a rule; the node's setter refreshes the rules and saves them.
        /// </summary>
        private void RulesTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            NomenclatorNode.Rules = new NomenclatorRuleList(rulesTextBox.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).ToList());
        }
    }
}
