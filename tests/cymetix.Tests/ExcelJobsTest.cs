/*
 * Checks the worker's Excel jobs against a workbook built with ClosedXML. The "people" sheet has
 * an id,name header row and two rows; the "cities" sheet holds only a header cell. The jobs copy a
 * sheet into SQLite, list the sheets and name a sheet's fields.
 */
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Xunit;

namespace cymetix.Tests
{
    public class ExcelJobsTest
    {
        readonly string book = Path.Combine(Worker.TempDir(), "book.xlsx");

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own workbook in a fresh
        /// temporary directory.
        /// </summary>
        public ExcelJobsTest()
        {
            using (var workbook = new XLWorkbook())
            {
                var people = workbook.AddWorksheet("people");
                people.Cell("A1").InsertData(new[] { new object[] { "id", "name" }, new object[] { 1, "Alice" }, new object[] { 2, "Bob" } });
                workbook.AddWorksheet("cities").Cell("A1").Value = "city";
                workbook.SaveAs(book);
            }
        }

        [Fact]
        public void CopyTableFromASheetWithHeadersToSqliteLeavesTheHeaderRowOut()
        {
            string db = Path.Combine(Path.GetDirectoryName(book), "project.db");

            var lines = Worker.Run("copy_table", @"{""source_db_kind"":""excel"",""source_connection_string"":""Data Source=" + book + @";Sheet Name=people;Has Headers=true"",""source_cmd"":""*"",
                ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + db + @""",""dest_table_name"":""people""}");

            Assert.DoesNotContain(lines, l => l.StartsWith("error: ") || l.StartsWith("warning: "));
            Assert.Equal("finished", lines.Last());
            // The ids come back as 1.0 and 2.0 because the numbers read from the sheet land in
            // SQLite as reals.
            Assert.Equal(new[] { new object[] { 1.0, "Alice" }, new object[] { 2.0, "Bob" } }, Worker.Query(db, "select id, name from people order by id"));
        }

        [Fact]
        public void DetermineDbObjectsListsTheSheets()
        {
            var lines = Worker.Run("determine_db_objects", @"{""db_kind"":""excel"",""connection_string"":""Data Source=" + book + @";Has Headers=true""}");

            // Sheets are listed in workbook order, and the cities sheet, which holds only a
            // header, is included.
            Assert.Equal(@"[""people"",""cities""]", Worker.Json(lines));
        }

        [Fact]
        public void DetermineFieldsNamesTheFieldsOfTheSheetFromItsHeaderRow()
        {
            var lines = Worker.Run("determine_fields", @"{""db_kind"":""excel"",""connection_string"":""Data Source=" + book + @";Sheet Name=people;Has Headers=true"",""cmd"":""*""}");

            Assert.Equal(@"[""id"",""name""]", Worker.Json(lines));
        }
    }
}
