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
                for (string line = Worker.ReadLine(process); line != null && line != "phase: Copying data"; line = Worker.ReadLine(process))
                {
                }
                process.StandardInput.WriteLine("cancel");
                process.StandardInput.Flush();
                Assert.Equal("canceled", Worker.ReadToEnd(process).Last());
            }
            Assert.Empty(Worker.Query(db, "select name from sqlite_master where name = 'big'"));
        }
    }
}
