/*
 * Models one column link of a data source: which of its output columns (InputIndex) feeds which
 * row of the mapped grid (OutputIndex), and whether that row is included. The grid code sets an
 * index to -1 to unmap it. ToMatchColumnLink converts the link to the service model and adds the
 * column's name.
 */
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class MatchColumnLinkModel
    {
        private List<string> columnNames = new List<string>();

        public MatchColumnLinkModel(int outputIndex, int inputIndex, IInputData inputData, bool include, MatchNode matchNode)
        {
            InputIndex = inputIndex;
            OutputIndex = outputIndex;
            InputData = inputData;
            this.MatchNode = matchNode;
            this.Include = include;

            // Column names are trimmed and copied once here, so later changes to the source's
            // columns do not show up in ColumnName.
            foreach (ImportedColumnsPostSelector outputColumn in inputData.OutputColumns)
            {
                columnNames.Add(outputColumn.Name.Trim());
            }
        }

        public string ColumnName
        {
            get
            {
                // An out-of-range InputIndex, such as -1 on an unmapped link, gives an empty name.
                string ret = "";
                if (InputIndex >= 0 && InputIndex < columnNames.Count())
                {
                    ret = columnNames[InputIndex];
                }

                return ret;
            }
        }

        public int InputIndex { get; set; }

        public int OutputIndex { get; set; }

        public IInputData InputData { get; }

        public bool Include { get; set; }

        public MatchNode MatchNode { get; }

        public MatchColumnLink ToMatchColumnLink()
        {
            return new MatchColumnLink(ColumnName, InputIndex, OutputIndex, Include);
        }
    }
}
