/*
 * Backs a matching screen with two grids of DynamicDataRow. DataLinks is a square matrix with one
 * row per data source. Each row holds a boolean cell per source, keyed by import table name, and a
 * header cell naming the row's own source; GetDatasourceMatchLinks and SetDatasourceMatchLinks
 * turn its true cells into DatasourceMatchLink pairs and back. MappedColumns has one row per
 * output position, with an include tick and, per source, the input column index feeding that
 * position, or -1. The column-link methods edit each source's MatchColumnLinkModel list,
 * RemapColumnsForGui rebuilds MappedColumns from those lists, and syncGuiWithModel copies the
 * ticks back before export.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using cymetix.talviza.ServiceClient.GridHelpers;
using IO.Swagger.Model;
using Telerik.Windows.Controls;
using Telerik.Windows.Diagrams.Core;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class DatasourceMatchLinksModel : ViewModelBase
    {
        /// <summary>
        /// Key of the include tick cell in MappedColumns rows; syncGuiWithModel reads it as a bool
        /// and addEmptyRow sets it to true.
        /// </summary>
        public const string INCLUDE_FIELD_NAME = "include_field_name";
        /// <summary>
        /// Key of the cell that holds a DataLinks row's own source name; RemoveDataSource searches
        /// on it and SetDatasourceMatchLinks skips it.
        /// </summary>
        public const string DATA_SOURCE_NAME_HEADER = "_";

        private DelegateCommand betweenCommand;
        private DelegateCommand insideCommand;
        private DelegateCommand fullCommand;
        private DelegateCommand clearCommand;

        private ObservableCollection<DynamicDataRow> mappedColumns = new ObservableCollection<DynamicDataRow>();
        private ObservableCollection<DynamicDataRow> dataLinks = new ObservableCollection<DynamicDataRow>();

        public DatasourceMatchLinksModel(MatchNode matchNode)
        {
            // All four commands share CanMark, which returns true, so they are always enabled.
            BetweenCommand = new DelegateCommand(between, CanMark);
            InsideCommand = new DelegateCommand(inside, CanMark);                                                                        
            FullCommand = new DelegateCommand(full, CanMark);
            ClearCommand = new DelegateCommand(clear, CanMark);
            // RemoveDataSource reads this node's InputDataList to decide when to empty
            // MappedColumns.
            MatchNode = matchNode;
        }

        public DelegateCommand BetweenCommand
        {
            get
            {
                return betweenCommand;
            }
            set
            {
                if (Equals(betweenCommand, value)) return;
                betweenCommand = value;
                OnPropertyChanged("BetweenCommand");
            }
        }

        public DelegateCommand InsideCommand
        {
            get
            {
                return insideCommand;
            }
            set
            {
                if (Equals(insideCommand, value)) return;
                insideCommand = value;
                OnPropertyChanged("InsideCommand");
            }
        }
        
        public DelegateCommand FullCommand
        {
            get
            {
                return fullCommand;
            }
            set
            {
                if (Equals(fullCommand, value)) return;
                fullCommand = value;
                OnPropertyChanged("FullCommand");
            }
        }

        public DelegateCommand ClearCommand
        {
            get
            {
                return clearCommand;
            }
            set
            {
                if (Equals(clearCommand, value)) return;
                clearCommand = value;
                OnPropertyChanged("ClearCommand");
            }
        }

        public ObservableCollection<DynamicDataRow> MappedColumns
        {
            get
            {
                return mappedColumns;
            }
            set
            {
                if (Equals(MappedColumns, value)) return;
                mappedColumns = value;
                OnPropertyChanged("MappedColumns");
            }
        }

        public ObservableCollection<DynamicDataRow> DataLinks
        {
            get
            {
                return dataLinks;
            }
            set
            {
                if (Equals(DataLinks, value)) return;
                dataLinks = value;
                OnPropertyChanged("DataLinks");
            }
        }

        public MatchNode MatchNode { get; }

        private enum MarkKind
        {
            Between,
            Inside,
            Full,
            Clear
        }

        private void between(object parameter)
        {
            markLinks(MarkKind.Between);
        }

        private void inside(object parameter)
        {
            markLinks(MarkKind.Inside);
        }

        private void full(object parameter)
        {
            markLinks(MarkKind.Full);
        }

        private void clear(object parameter)
        {
            markLinks(MarkKind.Clear);
        }

        /// <summary>
        /// Fills the boolean cells of each DataLinks row i by comparing i with the column position
        /// j: Between sets j &lt; i, Inside only j == i, Full j &lt;= i, and Clear sets every cell
        /// false. For example, with three sources, row 2 under Between becomes true, true, false.
        /// Column positions come from the order of the row's member names.
        /// </summary>
        private void markLinks(MarkKind markKind)
        {
            for (int i = 0; i < DataLinks.Count; i++)
            {
                DynamicDataRow row = DataLinks[i];
                List<string> memberNames = row.GetDynamicMemberNames().ToList();

                // n is one less than the member count, so the last member name is never written;
                // GenerateDataSourcesMatrix sets the name header after the source cells, and this
                // depends on the header coming last in the name list.
                for (int j = 0, n = memberNames.Count - 1; j < n; j++)
                {
                    string memberName = memberNames[j];
                    switch (markKind)
                    {
                        case MarkKind.Between:
                        {
                            row[memberName] = j < i;
                            break;
                        }
                        case MarkKind.Inside:
                        {
                            row[memberName] = j == i;
                            break;
                        }
                        case MarkKind.Full:
                        {
                            row[memberName] = j <= i;
                            break;
                        }
                        case MarkKind.Clear:
                        {
                            row[memberName] = false;
                            break;
                        }
                    }
                }
            }
        }

        private bool CanMark(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Replaces the source's links with an identity mapping, one included link per output
        /// column with output and input index both equal to its position, so three columns give
        /// (0,0), (1,1), (2,2). A null source is ignored.
        /// </summary>
        public void InitColumnLinks(IInputData inputData, MatchNode matchNode)
        {
            if (inputData == null)
                return;
            inputData.MatchColumnLinks.Clear();
            int cnt = 0;
            foreach (ImportedColumnsPostSelector column in inputData.OutputColumns)
            {
                MatchColumnLinkModel model = new MatchColumnLinkModel(cnt, cnt, inputData, true, matchNode);
                cnt++;
                inputData.MatchColumnLinks.Add(model);
            }
        }

        /// <summary>
        /// Rebuilds DataLinks as a lower-triangular matrix: cell (i, j) is true when i &gt;= j, the
        /// same pattern Full produces. With sources A and B, row A is A=true, B=false and row B is
        /// true in both cells. Each row passes its PropertyChanged events to the given handler.
        /// Cells are keyed by import table name, so two sources with the same name share one cell,
        /// and the later source's value wins.
        /// </summary>
        public void GenerateDataSourcesMatrix(List<IInputData> inputDataList,
            System.ComponentModel.PropertyChangedEventHandler onPropertyChanged)
        {
            DataLinks.Clear();

            for (int i = 0; i < inputDataList.Count; i++)
            {
                var dynamicDataRow = new DynamicDataRow();
                dynamicDataRow.PropertyChanged += onPropertyChanged;
                DataLinks.Add(dynamicDataRow);
                for (int j = 0; j < inputDataList.Count; j++)
                {
                    IInputData columnInputData = inputDataList[j];
                    bool isIncluded = i >= j;
                    dynamicDataRow[columnInputData.ImportTableName] = isIncluded;
                }

                IInputData rowInputData = inputDataList[i];
                dynamicDataRow[DATA_SOURCE_NAME_HEADER] = rowInputData.ImportTableName;
            }
        }

        /// <summary>
        /// Drops the first DataLinks row whose header matches the source's name, then removes that
        /// source's column from every DataLinks and MappedColumns row; when no row matches, nothing
        /// is removed.
        /// </summary>
        public void RemoveDataSource(IInputData inputData)
        {
            if (DataLinks.Count == 0)
                return;

            int deleteIndex = 0;
            bool found = false;

            string importTableName = inputData.ImportTableName;
            foreach (DynamicDataRow item in DataLinks)
            {
                if (item[DATA_SOURCE_NAME_HEADER] == importTableName)
                {
                    found = true;
                    break;
                }
                deleteIndex++;
            }

            if (found)
            {
                DataLinks.RemoveAt(deleteIndex);

                foreach (DynamicDataRow row in DataLinks)
                {
                    row.RemoveField(importTableName);
                }
            
                foreach (DynamicDataRow row in MappedColumns)
                {
                    row.RemoveField(importTableName);
                }
            }

            // This check runs whether or not a row was found; once the node has no inputs, the
            // column grid is emptied.
            if (MatchNode.InputDataList.Count == 0)
            {
                MappedColumns.Clear();
            }
        }

        /// <summary>
        /// Copies the include tick of MappedColumns row k into every link whose OutputIndex is k,
        /// across all sources, so the grid's ticks reach the model before export. The include cell
        /// must hold a bool for the cast.
        /// </summary>
        private void syncGuiWithModel(List<IInputData> inputDataList)
        {
            if (inputDataList.Count() == 0)
                return;
            foreach (IInputData inputData in inputDataList)
            {
                foreach (MatchColumnLinkModel matchColumnLinkModel in inputData.MatchColumnLinks)
                {
                    // Each link takes the tick of its own row; a link outside the rows is left as it is.
                    if (matchColumnLinkModel.OutputIndex >= 0 && matchColumnLinkModel.OutputIndex < MappedColumns.Count)
                        matchColumnLinkModel.Include = (bool) MappedColumns[matchColumnLinkModel.OutputIndex][INCLUDE_FIELD_NAME];
                }
            }
        }

        /// <summary>
        /// Turns every true cell of DataLinks into a link from the row's source to the column's
        /// source, after the ticks are synced from the grid. Row i is named from inputDataList[i],
        /// so DataLinks rows must follow the list's order and must not outnumber it. With the
        /// default matrix for A and B, this yields A-A, B-A and B-B.
        /// </summary>
        public List<DatasourceMatchLink> GetDatasourceMatchLinks(List<IInputData> inputDataList)
        {
            //transfer Gui model to data model
            syncGuiWithModel(inputDataList);

            List<DatasourceMatchLink> links = new List<DatasourceMatchLink>();

            for (int i = 0; i < DataLinks.Count; i++)
            {
                DynamicDataRow row = DataLinks[i];
                for (int j = 0; j < inputDataList.Count; j++)
                {
                    IInputData inputData = inputDataList[j];
                    object field = row[inputData.ImportTableName];
                    bool linkValue = false;
                    // A null cell counts as no link; a non-null cell must be a bool.
                    if (field != null)
                        linkValue = (bool) row[inputData.ImportTableName];

                    if (linkValue)
                    {
                        DatasourceMatchLink datasourceMatchLink = new DatasourceMatchLink(inputDataList[i].ImportTableName,
                            inputData.ImportTableName);
                        links.Add(datasourceMatchLink);
                    }
                }
            }
            return links;
        }

        /// <summary>
        /// Loads the matrix from saved parameters. The cell in row R and column C becomes true only
        /// if DataSourceLinks holds a link with A equal to R and B equal to C, so links are
        /// directional and (A, B) does not set (B, A).
        /// </summary>
        public void SetDatasourceMatchLinks(MatchingParameters matchingParameters, List<IInputData> inputDataList)
        {
            //first set all links to true
            for (int i = 0; i < DataLinks.Count; i++)
            {
                DynamicDataRow row = DataLinks[i];
                List<string> memberNames = row.GetDynamicMemberNames().ToList();
                for (int j = 0; j < memberNames.Count; j++)
                {
                    string memberName = memberNames[j];
                    if (memberName == DATA_SOURCE_NAME_HEADER)
                        continue;
                    row[memberName] = true;
                }
            }

            //set each link according to the matching parameters
            for (int i = 0; i < inputDataList.Count; i++)
            {
                // The first pass only survives in cells this pass never reaches: rows past
                // inputDataList.Count, and columns named after sources missing from the list.
                // Every index i here must also exist in DataLinks.
                DynamicDataRow row = DataLinks[i];

                string dataSourceRowName = inputDataList[i].ImportTableName;

                for (int j = 0; j < inputDataList.Count; j++)
                {
                    string dataSourceColumnName = inputDataList[j].ImportTableName;

                    bool linkSet = false;
                    //search for link and set to true if found
                    foreach(DatasourceMatchLink datasourceMatchLink in matchingParameters.DataSourceLinks)
                    {
                        if (datasourceMatchLink.DatasourceAId == dataSourceRowName &&
                            datasourceMatchLink.DatasourceBId == dataSourceColumnName)
                        {
                            linkSet = true;
                            break;
                        }
                    }

                    row[dataSourceColumnName] = linkSet;
                }
            }
        }

        /// <summary>
        /// Exports each input's links in node order, one DataSourceMatchColumnsLinkInfo per input,
        /// with each link converted through ToMatchColumnLink so names and indexes reflect the
        /// current state. It reads the matchNode argument, not the MatchNode property.
        /// </summary>
        public NodeMatchColumnsLinkInfo GetDataSourceMatchColumnsLinkInfo(MatchNode matchNode)
        {
            List<DataSourceMatchColumnsLinkInfo> dataSourceMatchColumnsLinkInfoList =
                new List<DataSourceMatchColumnsLinkInfo>();

            foreach (IInputData inputData in matchNode.InputDataList)
            {
                List<MatchColumnLink> matchColumnLinks = new List<MatchColumnLink>();
                foreach(MatchColumnLinkModel matchColumnLinkModel in inputData.MatchColumnLinks)
                {
                    var matchColumnLink = matchColumnLinkModel.ToMatchColumnLink();
                    matchColumnLinks.Add(matchColumnLink);
                }

                DataSourceMatchColumnsLinkInfo dataSourceMatchColumnsLinkInfo = new DataSourceMatchColumnsLinkInfo(matchColumnLinks);

                dataSourceMatchColumnsLinkInfoList.Add(dataSourceMatchColumnsLinkInfo);
            }

            return new NodeMatchColumnsLinkInfo(dataSourceMatchColumnsLinkInfoList);
        }


        /// <summary>
        /// Restores links by position: the node's i-th input gets the links of the i-th saved
        /// entry, so saved entries must be in the same order and at least as many. Each nullable
        /// field is read with Value, which throws when it is missing. The grid is then rebuilt from
        /// the restored links.
        /// </summary>
        public void SetDataSourceMatchColumnsLinkInfo(NodeMatchColumnsLinkInfo nodeMatchColumnsLinkInfo, MatchNode matchNode)
        {
            for (int i = 0; i < matchNode.InputDataList.Count(); i++)
            {
                IInputData inputData = matchNode.InputDataList[i];
                inputData.MatchColumnLinks.Clear();
                foreach (MatchColumnLink matchColumnLinkInfo in nodeMatchColumnsLinkInfo.DataSourceMatchColumnsLinks[i].Links)
                {
                    MatchColumnLinkModel matchColumnLinkModel = new MatchColumnLinkModel(
                        matchColumnLinkInfo.OutputIndex.Value, matchColumnLinkInfo.InputIndex.Value, inputData,
                        matchColumnLinkInfo.Include.Value, matchNode);
                    inputData.MatchColumnLinks.Add(matchColumnLinkModel);
                }
            }

            RemapColumnsForGui(matchNode.InputDataList, matchNode.Node_PropertyChanged);
        }

        /// <summary>
        /// Applies a choice made in row outputIndex for one source: selectedIndex is the chosen
        /// input column, and a negative value clears the row. changed reports whether any link
        /// moved.
        /// </summary>
        public void ColumnOrdinalChanged(IInputData inputData, int outputIndex, int selectedIndex, out bool changed)
        {
            changed = false;
            if (selectedIndex < 0)
            {
                // Clearing unmaps the first link placed on that row; outputIndex is bounded by the
                // link count, so a row at or past that count is left alone.
                if (outputIndex >= 0 && outputIndex < inputData.MatchColumnLinks.Count)
                {
                    foreach (MatchColumnLinkModel matchColumnLinkModel in inputData.MatchColumnLinks)
                    {
                        if (matchColumnLinkModel.OutputIndex == outputIndex)
                        {
                            matchColumnLinkModel.OutputIndex = -1;
                            changed = true;
                            break;
                        }
                    }
                }
                return;
            }
            //first search if the chosen index is part of any link
            //if it is part of a link, just replace its output index

            int oldInputIndex = -1;

            // Moves the link for the chosen input column to this row. If that link already sits
            // here, or no link uses that input column, nothing changes and changed stays false.
            foreach (MatchColumnLinkModel matchColumnLinkModel in inputData.MatchColumnLinks)
            {
                //search if already exists
                if (matchColumnLinkModel.InputIndex == selectedIndex && matchColumnLinkModel.OutputIndex != outputIndex)
                {
                    matchColumnLinkModel.OutputIndex = outputIndex;
                    changed = true;
                    oldInputIndex = selectedIndex;
                    break;
                }
            }

            if (changed)
            {
                // Any other link of this source that sat on the row is unmapped, so a row holds
                // one link per source. Example: links (input 0, row 0) and (input 1, row 1);
                // choosing input 1 on row 0 moves that link there and sets input 0's link to -1.
                foreach (MatchColumnLinkModel matchColumnLinkModel in inputData.MatchColumnLinks)
                {
                    //update the old index to unused
                    if (matchColumnLinkModel.InputIndex != oldInputIndex && matchColumnLinkModel.OutputIndex == outputIndex)
                    {
                        matchColumnLinkModel.OutputIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps each input column on at most one link: every other link of the source with the
        /// same InputIndex is reset to -1. Links are compared by reference.
        /// </summary>
        public void UpdateMappedColumn(IInputData inputData, MatchColumnLinkModel matchColumnLinkModel)
        {
            foreach (MatchColumnLinkModel item in inputData.MatchColumnLinks)
            {
                if(item != matchColumnLinkModel && matchColumnLinkModel.InputIndex == item.InputIndex)
                {
                    item.InputIndex = -1;
                }
            }
        }

        /// <summary>
        /// Rebuilds MappedColumns from every source's links. Each link with a non-negative output
        /// index writes its include tick and its input index into that row, and a later source
        /// overwrites the shared tick. Every other row gets -1 for that source, and one empty row
        /// is kept at the end.
        /// </summary>
        public void RemapColumnsForGui(List<IInputData> inputDataList, PropertyChangedEventHandler onPropertyChanged)
        {
            // maxRowInd ends as the largest link count or output index over all sources.
            int maxRowInd = 0;
            foreach (IInputData inputData in inputDataList)
            {
                maxRowInd = Math.Max(maxRowInd, inputData.MatchColumnLinks.Count);
                foreach (MatchColumnLinkModel matchColumnLinkModel in inputData.MatchColumnLinks)
                {
                    maxRowInd = Math.Max(maxRowInd, matchColumnLinkModel.OutputIndex);
                }
            }

            // The two loops leave exactly maxRowInd rows: the first grows the grid past that
            // number and the second trims it back. For example, link counts of 3 and 2 with a top
            // output index of 4 give four rows, and the link on index 4 adds the fifth below.
            // Trimming drops rows from the end along with their cells.
            while (MappedColumns.Count <= maxRowInd)
            {
                addEmptyRow(onPropertyChanged);
            }

            while (MappedColumns.Count > maxRowInd)
            {
                MappedColumns.RemoveLast();
            }
            foreach (IInputData inputData in inputDataList)
            {
                var setOfIndexes = new HashSet<int>();

                foreach (MatchColumnLinkModel matchColumnLinkModel in inputData.MatchColumnLinks)
                {
                    if (matchColumnLinkModel.OutputIndex >= 0)
                    {
                        setOfIndexes.Add(matchColumnLinkModel.OutputIndex);

                        while (MappedColumns.Count <= matchColumnLinkModel.OutputIndex)
                        {
                            addEmptyRow(onPropertyChanged);
                        }
                        MappedColumns[matchColumnLinkModel.OutputIndex][INCLUDE_FIELD_NAME] = matchColumnLinkModel.Include;
                        MappedColumns[matchColumnLinkModel.OutputIndex][inputData.ImportTableName] = matchColumnLinkModel.InputIndex;
                    }
                }

                for (int rowInd = 0; rowInd < MappedColumns.Count; rowInd++)
                {
                    if (!setOfIndexes.Contains(rowInd))
                    {
                        // Rows this source has no link on are set to -1, which clears indexes left
                        // by an earlier mapping.
                        MappedColumns[rowInd][inputData.ImportTableName] = -1;
                    }
                }

                // This runs once per source inside the loop, so a row added here is also marked -1
                // by the next source's pass.
                ensureOneEmptyRowAtTheEnd(onPropertyChanged, inputDataList);
            }
        }

        /// <summary>
        /// Builds a row with the same keys as the first grid row, with include ticked and every
        /// source cell set to -1; for an empty grid the row has only the include cell. The handler
        /// is attached after the cells are filled.
        /// </summary>
        private void addEmptyRow(PropertyChangedEventHandler onPropertyChanged)
        {
            var dynamicDataRow = new DynamicDataRow();
            dynamicDataRow[INCLUDE_FIELD_NAME] = true;
            foreach (String inputDataName in MappedColumns.Count > 0 ? MappedColumns[0].GetDynamicMemberNames(): dynamicDataRow.GetDynamicMemberNames())
            {
                if (inputDataName == INCLUDE_FIELD_NAME)
                    dynamicDataRow[inputDataName] = true;
                else
                    dynamicDataRow[inputDataName] = -1;
            }
            dynamicDataRow.PropertyChanged += onPropertyChanged;
            MappedColumns.Add(dynamicDataRow);
        }

        /// <summary>
        /// A row counts as empty when every cell except the include tick is null or the int -1.
        /// </summary>
        private bool isMappedColEmpty(DynamicDataRow dynamicDataRow)
        {
            var empty = true;
            foreach(var name in dynamicDataRow.GetDynamicMemberNames())
            {
                if(name == INCLUDE_FIELD_NAME)
                    continue;
                var v = dynamicDataRow[name];
                if(null != v && !v.Equals(-1))
                {
                    empty = false;
                    break;
                }
            }
            return empty;
        }

        /// <summary>
        /// Counts consecutive empty rows from the end and stops at the first non-empty one; an
        /// empty grid gives 0.
        /// </summary>
        private int getEmptyRowsAtEndCount()
        {
            var emptyCount = 0;
            if (MappedColumns.Count > 0)
            {
                for(var i = MappedColumns.Count-1; i >= 0; --i)
                {
                    if(!isMappedColEmpty(MappedColumns[i]))
                        break;
                    ++emptyCount;
                }
            }
            return emptyCount;
        }

        /// <summary>
        /// Leaves exactly one trailing empty row: three trailing empty rows lose two, and a grid
        /// with none gets one added. The grid then has at least one row, so the last row read below
        /// exists.
        /// </summary>
        private void ensureOneEmptyRowAtTheEnd(PropertyChangedEventHandler onPropertyChanged, List<IInputData> inputDataList)
        {
            var count = getEmptyRowsAtEndCount();
            if (count > 1)
            {
                for(var i = 0; i < count-1; ++i)
                {
                    MappedColumns.RemoveLast();
                }
            }
            else if (count == 0)
            {
                addEmptyRow(onPropertyChanged);
            }

            var endRow = MappedColumns[MappedColumns.Count-1];
            // Sets each listed source's cell in the last row to -1, which also adds cells for
            // sources that row 0 lacked when the row was built.
            foreach(var inputData in inputDataList)
            {
                endRow[inputData.ImportTableName] = -1;
            }
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
