/*
 * Serves a Telerik virtual grid view from a paging delegate, so only the rows being displayed are
 * fetched. The constructor fetches one record to learn the total row count and the column names,
 * then sizes the view. When the view raises ItemsLoading, each row is requested through GetRowAt.
 * That call fetches a PAGE_SIZE block around a row that is not cached, stores the block by
 * absolute row index, and trims cached rows far from the new block. RowCount, the column names and
 * the cache are updated on every fetch.
 */
using cymetix.talviza.Helpers;
using IO.Swagger.Model;
using Telerik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using cymetix.talviza.ViewModel.Project;

namespace cymetix.talviza.ServiceClient.GridHelpers
{
    public class VirtualData
    {
        /// <summary>
        /// VirtualItemCount is capped at this value, so rows past it cannot be reached through
        /// View. IsTelerikLimitReached reports when that happens.
        /// </summary>
        public const int TELERIK_LIMITATIONS_ROWS_COUNT = 1048576;

        public bool IsTelerikLimitReached { get; private set; }

        public int ColCount { get; private set; }

        public int RowCount
        {
            get { return rowCount; }
            private set { rowCount = value; }
        }

        /// <summary>
        /// Returns count records starting at fromRecord, plus the total number of records through
        /// totalCount.
        /// </summary>
        public delegate RecordsRange GetRecordsRangeDelegate(int fromRecord, int count, out int totalCount);

        /// <summary>
        /// The constructor overwrites this with loadSize, so the page size used for fetches matches
        /// the view's LoadSize.
        /// </summary>
        int PAGE_SIZE = 128;

        //current data is loaded into the view, here we only load data when we need to scroll down/up
        public VirtualQueryableCollectionView View { get; set; }

        string[] columnNames;

        /// <summary>
        /// Rows keyed by row index
        /// </summary>
        Dictionary<int, DynamicDataRow> dataRows = new Dictionary<int, DynamicDataRow>();
        DynamicDataRow currentRowData;
        int rowCount;
        /// <summary>
        /// A reusable buffer, because keys cannot be removed from dataRows while it is being
        /// enumerated.
        /// </summary>
        List<int> keysToRemove = new List<int>();

        /// <summary>
        /// -1 means no row has been selected yet. Asking for the same row twice in a row skips the
        /// cache lookup entirely.
        /// </summary>
        private int lastUsedRowIndex = -1;

        public VirtualData(GetRecordsRangeDelegate onGetRecordsRange, int loadSize = 128)
        {
            OnGetRecordsRange = onGetRecordsRange;
            PAGE_SIZE = loadSize;

            // This must run before the view is built, because RowCount decides VirtualItemCount.
            startReading();

            int virtItemCount;
            if (RowCount > TELERIK_LIMITATIONS_ROWS_COUNT)
            {
                virtItemCount = TELERIK_LIMITATIONS_ROWS_COUNT;
                IsTelerikLimitReached = true;
            }
            else
            {
                virtItemCount = RowCount;
                IsTelerikLimitReached = false;
            }

            View = new VirtualQueryableCollectionView<DynamicDataRow>
            {
                LoadSize = loadSize,
                VirtualItemCount = virtItemCount,
            };

            View.ItemsLoading += View_ItemsLoading;
        }

        private void View_ItemsLoading(object sender, VirtualQueryableCollectionViewItemsLoadingEventArgs e)
        {
            VirtualQueryableCollectionView collectionView = sender as VirtualQueryableCollectionView;

            var items = new List<DynamicDataRow>();
            for (int i = 0; i < e.ItemCount; i++)
            {
                int index = e.StartIndex + i;

                // Stops at the real end of the data. For example, with RowCount 100, StartIndex 96
                // and ItemCount 10, only 4 rows are loaded.
                if (index >= RowCount)
                    break;

                items.Add(GetRowAt(index));
            }

            collectionView.Load(e.StartIndex, items);
        }

        public GetRecordsRangeDelegate OnGetRecordsRange { get; }

        void startReading()
        {
            // Asks for a single record to get the total count and the column names. The converted
            // row is thrown away.
            getData(0, 1, out int rowCount);
            ColCount = columnNames.Length;

            RowCount = rowCount;
        }

        private List<DynamicDataRow> getData(int fromRecord, int count, out int totalCount)
        {
            var records = OnGetRecordsRange(fromRecord, count, out totalCount);
            columnNames = records.ColumnNames.ToArray();
            ColCount = columnNames.Length;

            return Response2DynamicObjects.Convert(records);
        }

        public DynamicDataRow GetRowAt(int rowIndex)
        {
            DynamicDataRow result = null;

            if (rowIndex >= 0 && rowIndex < RowCount)
            {
                setCurrentRow(rowIndex);

                result = currentRowData;
            }

            return result;
        }

        void setCurrentRow(int rowIndex)
        {
            if (rowIndex != lastUsedRowIndex)
            {
                if (!dataRows.ContainsKey(rowIndex))
                {
                    try
                    {
                        int fromRow = rowIndex;

                        // Near the end of the data, the start of the block is pulled back so the
                        // block ends at the last rows. For example, with RowCount 1000 and
                        // PAGE_SIZE 128, rowIndex 950 starts the fetch at 873. A rowIndex of 128
                        // or less is used as the start unchanged.
                        if (fromRow > PAGE_SIZE)
                        {
                            if (fromRow > 0 && fromRow > (RowCount - PAGE_SIZE + 1))
                            {
                                fromRow = RowCount - PAGE_SIZE + 1;
                            }
                        }

                        int totalRecords;
                        var data = getData(fromRow, PAGE_SIZE, out totalRecords);
                        // This replaces RowCount with the service total.
                        RowCount = totalRecords;

                        // Trimming happens before the new rows are stored, and it is measured
                        // around fromRow.
                        cleanCache(fromRow);

                        int relativeIndex = 0;
                        foreach (var item in data)
                        {
                            int absoluteIndex = fromRow + relativeIndex;

                            // Cache keys are absolute row numbers: the i-th returned row goes in
                            // at fromRow + i.
                            dataRows[absoluteIndex] = item;
                            relativeIndex++;
                        }

                    }
                    catch (Exception ex)
                    {
                        // The message is written to the console, and the same exception is
                        // rethrown to the caller.
                        Console.WriteLine(ex.Message);
                        throw;
                    }
                }

                currentRowData = dataRows[rowIndex];
                lastUsedRowIndex = rowIndex;
            }
        }

        public void Refresh()
        {
            dataRows.Clear();
            // Clearing lastUsedRowIndex forces setCurrentRow to fetch again, reloading the block
            // around the last viewed row (or row 0).
            int row = (lastUsedRowIndex > 0) ? lastUsedRowIndex : 0;
            lastUsedRowIndex = -1;
            setCurrentRow(row);
        }

        void cleanCache(int startIndex)
        {
            // No rows are removed while the new block starts within the first page.
            if (startIndex <= PAGE_SIZE)
                return;

            var minIndex = startIndex - PAGE_SIZE;
            var maxIndex = startIndex + PAGE_SIZE;

            keysToRemove.Clear();
            foreach (var item in dataRows)
            {
                // The first and last PAGE_SIZE rows are never removed. Of the other rows, only
                // those within PAGE_SIZE of startIndex stay; for example, with PAGE_SIZE 128 and
                // startIndex 1000, rows 872 to 1128 are kept.
                if (item.Key <= PAGE_SIZE || item.Key >= RowCount - PAGE_SIZE)
                    continue;

                if (item.Key < minIndex || item.Key > maxIndex)
                    keysToRemove.Add(item.Key);
            }

            foreach (var keyToRemove in keysToRemove)
            {
                dataRows.Remove(keyToRemove);
            }
        }

        public string GetColName(int colIndex)
        {
            string result = "";
            // An index outside the known columns gives an empty string rather than throwing.
            if (colIndex >= 0 && colIndex < columnNames.Length)
            {
                result = columnNames[colIndex];
            }

            return result;
        }
    }
}
