using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace cymetix.Tests
{
    public class CsvSqliteJobsTest
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own directory.
        /// </summary>
        readonly string dir = Worker.TempDir();

        string csv(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        string copyCsvToSqlite(string db)
        {
            // Decimal commas, and the chosen fields in another order than the source's columns.
            string source = csv("people.csv", "id;name;score\n1;Alice;3,5\n2;Bob;4\n");
            // The semicolon delimiter is detected, the name column is dropped, and "3,5" must come
            // through as 3.5.
            var lines = Worker.Run("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + source + @";Has Headers=true"",""source_cmd"":""*"",
                ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + db + @""",""dest_table_name"":""people"",
                ""dest_field_names"":[{""name"":""score"",""rename"":""Points""},{""name"":""id"",""rename"":""Id""}]}");
            Assert.DoesNotContain(lines, l => l.StartsWith("error: ") || l.StartsWith("warning: "));
            // The last progress line counts the two data rows.
            Assert.Equal("progress: 2", lines.Last(l => l.StartsWith("progress: ")));
            Assert.Equal("finished", lines.Last());
            return db;
        }

        [Fact]
        public void CopyTableFromCsvToSqliteChoosesAndRenamesColumnsAndFillsTheSideTables()
        {
            string db = copyCsvToSqlite(Path.Combine(dir, "project.db"));

            var rows = Worker.Query(db, "select * from people order by Id");
            // The values are stored as text: "3,5" becomes "3.5" and "4" becomes "4.0". select *
            // gives Id before Points, even though the field list names score first.
            Assert.Equal(new[] { new object[] { "1", "3.5" }, new object[] { "2", "4.0" } }, rows);
            // Both columns must be recorded in the side tables, with type "String" and origin "7".
            var columns = Worker.Query(db, "select c.column_id, c.column_name, c.data_type, o.origin from sys__db__columns c join sys__db__tables_origin o on c.table_id = o.table_id order by c.column_id");
            Assert.Equal(new[] { new object[] { 0L, "Id", "String", "7" }, new object[] { 1L, "Points", "String", "7" } }, columns);
            // No field of the source is blank, so neither column takes nulls.
            Assert.Equal(new[] { new object[] { 1L }, new object[] { 1L } }, Worker.Query(db, @"select ""notnull"" from pragma_table_info('people')"));
        }

        /// <summary>
        /// Every call writes the same out.csv, so each call replaces the previous result.
        /// </summary>
        string copySqliteToCsv(string db, string sql)
        {
            string dest = Path.Combine(dir, "out.csv");
            var lines = Worker.Run("copy_table", @"{""source_db_kind"":""sqlite"",""source_connection_string"":""Data Source=" + db + @""",""source_cmd"":""" + sql + @""",
                ""dest_db_kind"":""csv"",""dest_connection_string"":""Data Source=" + dest + @";Has Headers=true"",""dest_table_name"":""out""}");
            Assert.DoesNotContain(lines, l => l.StartsWith("error: "));
            Assert.Equal("finished", lines.Last());
            return File.ReadAllText(dest);
        }

        [Fact]
        public void CopyTableFromSqliteToCsvWritesTheQueriedRows()
        {
            string db = copyCsvToSqlite(Path.Combine(dir, "project.db"));
            // Rows follow the query's order (4.0 before 3.5), and the header uses the renamed
            // columns.
            Assert.Equal("Id,Points\n2,4.0\n1,3.5\n", copySqliteToCsv(db, "select * from people order by Points desc"));
        }

        [Fact]
        public void CopyTableFromASqliteFileWithoutTheSideTablesWritesTheQueriedRows()
        {
            // A database made without the worker, so its side tables don't exist.
            string db = Path.Combine(dir, "plain.db");
            using (var conn = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "create table t (id integer, name text); insert into t values (1, 'a'), (2, 'b')";
                cmd.ExecuteNonQuery();
            }
            Assert.Equal("id,name\n1,a\n2,b\n", copySqliteToCsv(db, "select * from t"));
        }

        [Fact]
        public void CopyTableFromASqliteCountWritesIt()
        {
            string db = copyCsvToSqlite(Path.Combine(dir, "project.db"));
            // The alias of the computed column becomes the CSV header.
            Assert.Equal("n\n2\n", copySqliteToCsv(db, "select count(*) as n from people"));
        }

        [Fact]
        public void CopyTableFromASqliteUnionTakesTheSavedSizesOfItsOwnTable()
        {
            // Table a, the first, has rootpage 2 and a longer name than table b.
            string db = Path.Combine(dir, "project.db");
            // a's name field is 20 characters long and b's is 1.
            foreach (var (table, name) in new[] { ("a", "abcdefghijklmnopqrst"), ("b", "x") })
            {
                Worker.Run("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + csv(table + ".csv", "id,name\n1," + name + "\n") + @";Has Headers=true"",""source_cmd"":""*"",
                    ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + db + @""",""dest_table_name"":""" + table + @"""}");
            }

            string dest = Path.Combine(dir, "out.db");
            Worker.Run("copy_table", @"{""source_db_kind"":""sqlite"",""source_connection_string"":""Data Source=" + db + @""",""source_cmd"":""select id, name from b union select id, name from b"",
                ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + dest + @""",""dest_table_name"":""c""}");

            // Both columns of c get size 10, so the size is not fitted to a's 20-character field,
            // though a comes first.
            Assert.Equal(new[] { new object[] { 10L }, new object[] { 10L } }, Worker.Query(dest, "select size from sys__db__columns order by column_id"));
        }

        [Fact]
        public void DetermineFieldsListsTheCsvHeader()
        {
            string source = csv("a.csv", "id;name;city\n1;x;y\n");

            var lines = Worker.Run("determine_fields", @"{""db_kind"":""csv"",""connection_string"":""Data Source=" + source + @";Has Headers=true"",""cmd"":""*""}");

            Assert.Equal(@"[""id"",""name"",""city""]", Worker.Json(lines));
        }

        [Fact]
        public void AHasHeadersValueThatIsNotABooleanCountsAsTrue()
        {
            string source = csv("a.csv", "id;name\n1;x\n");

            // "yes" is not a boolean, yet the first line is still read as the header.
            var lines = Worker.Run("determine_fields", @"{""db_kind"":""csv"",""connection_string"":""Data Source=" + source + @";Has Headers=yes"",""cmd"":""*""}");

            Assert.Equal(@"[""id"",""name""]", Worker.Json(lines));
        }

        [Fact]
        public void CheckFieldsReportsTheExpectedFieldThatIsMissing()
        {
            // "Name" matches the expected "name", so field matching ignores case and only email is
            // reported.
            string source = csv("a.csv", "id,Name\n1,x\n");

            var lines = Worker.Run("check_fields", @"{""job_name"":""j"",""db_kind"":""csv"",""connection_string"":""Data Source=" + source + @";Has Headers=true"",""cmd"":""*"",
                ""expected_fields"":[{""name"":""name""},{""name"":""email""}]}");

            Assert.Contains(@"""missing_fields"":[{""name"":""email""}]", Worker.Json(lines));
        }

        [Fact]
        public void DetermineDbObjectsOfACsvFileIsAnEmptyList()
        {
            string source = csv("a.csv", "id\n1\n");

            var lines = Worker.Run("determine_db_objects", @"{""db_kind"":""csv"",""connection_string"":""Data Source=" + source + @";Has Headers=true""}");

            Assert.Equal("[]", Worker.Json(lines));
        }

        [Fact]
        public void CopyTableFromAMissingFileAnswersError()
        {
            // The connection string has no Has Headers part, and the worker must still end with
            // "finished" after the error.
            var lines = Worker.Run("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + Path.Combine(dir, "none.csv") + @""",""source_cmd"":""*"",
                ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + Path.Combine(dir, "p.db") + @""",""dest_table_name"":""t""}");

            Assert.Contains(lines, l => l.StartsWith("error: ") && l.Contains("none.csv"));
            Assert.Equal("finished", lines.Last());
        }

        [Fact]
        public void ARowThatCannotBeCopiedIsSkippedAndReportedByItsNumber()
        {
            // The row "2" has one field; its number, 2, counts data rows from 1 and leaves out the
            // header.
            string source = csv("short.csv", "id,name\n1,a\n2\n3,c\n");
            string db = Path.Combine(dir, "p.db");

            var lines = Worker.Run("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + source + @";Has Headers=true"",""source_cmd"":""*"",
                ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + db + @""",""dest_table_name"":""t""}");

            Assert.Contains("phase: warning: 1 rows skiped! (2)", lines);
            // Only the short row is lost; rows 1 and 3 are still copied.
            Assert.Equal(new[] { new object[] { 1L, "a" }, new object[] { 3L, "c" } }, Worker.Query(db, "select * from t"));
        }

        [Fact]
        public void CopyTableFromCsvToCsvWritesTheChosenFieldsInTheChosenEncodingQuotingTheFieldsThatNeedIt()
        {
            // The note field holds a comma and quotes, so it must be written back quoted, with its
            // quotes doubled.
            string source = csv("in.csv", "id,city,note\n1,Oslo,\"a, \"\"b\"\"\"\n2,Rome,plain\n");
            string dest = Path.Combine(dir, "out.csv");

            Worker.Run("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + source + @";Has Headers=true"",""source_cmd"":""*"",
                ""dest_db_kind"":""csv"",""dest_connection_string"":""Data Source=" + dest + @";Has Headers=true;Encoding=Unicode"",""dest_table_name"":""out"",
                ""dest_field_names"":[{""name"":""id"",""rename"":""id""},{""name"":""note"",""rename"":""note""}]}");

            // The UTF-16 output starts with its byte order mark, the city field is dropped, and
            // "plain" is written without quotes.
            var expected = Encoding.Unicode.GetPreamble().Concat(Encoding.Unicode.GetBytes("id,note\n1,\"a, \"\"b\"\"\"\n2,plain\n"));
            Assert.Equal(expected, File.ReadAllBytes(dest));
        }
    }
}
