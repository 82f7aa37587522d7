using System.IO;
using System.Linq;
using Xunit;

namespace cymetix.Tests
{
    public class CancelTest
    {
        [Fact]
        public void ACancelLineDuringACopyAnswersCanceledAndLeavesNoRows()
        {
            string dir = Worker.TempDir();
            string source = Path.Combine(dir, "big.csv");
            File.WriteAllLines(source, new[] { "id,name" }.Concat(Enumerable.Range(1, 200000).Select(i => i + ",name" + i)));
            string db = Path.Combine(dir, "project.db");

            using (var process = Worker.Start("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + source + @";Has Headers=true"",""source_cmd"":""*"",
                ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + db + @""",""dest_table_name"":""big""}"))
            {
                while (Worker.ReadLine(process) != "phase: Copying data")
                {
                }
                process.StandardInput.WriteLine("cancel");
                process.StandardInput.Flush();
                string last = null;
                for (string line = Worker.ReadLine(process); line != null; line = Worker.ReadLine(process))
                {
                    last = line;
                }
                Assert.Equal("canceled", last);
            }
            Assert.Empty(Worker.Query(db, "select name from sqlite_master where name = 'big'"));
        }
    }
}
