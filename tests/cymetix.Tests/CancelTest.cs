/*
 * Drives the worker process through its standard input to check cancelling and idling. The first
 * test copies a 200,000-row CSV into SQLite and waits for the "phase: Copying data" line. It then
 * sends "cancel" and expects a last line of "canceled" with no table left behind. The second test
 * holds an exclusive SQLite transaction so the copy blocks, and closes the worker's input. It
 * checks that the worker uses little CPU while it waits, then commits and expects "finished".
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Data.Sqlite;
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
            // 200,000 rows keep the copy running long enough for the cancel line to arrive
            // mid-copy.
            File.WriteAllLines(source, new[] { "id,name" }.Concat(Enumerable.Range(1, 200000).Select(i => i + ",name" + i)));
            string db = Path.Combine(dir, "project.db");

            using (var process = Worker.Start("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + source + @";Has Headers=true"",""source_cmd"":""*"",
                ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + db + @""",""dest_table_name"":""big""}"))
            {
                // Reading stops at the copy phase, or at the end of output if the worker exits
                // first.
                for (string line = Worker.ReadLine(process); line != null && line != "phase: Copying data"; line = Worker.ReadLine(process))
                {
                }
                process.StandardInput.WriteLine("cancel");
                process.StandardInput.Flush();
                Assert.Equal("canceled", Worker.ReadToEnd(process).Last());
            }
            Assert.Empty(Worker.Query(db, "select name from sqlite_master where name = 'big'"));
        }

        [Fact]
        public void AWorkerWhoseInputHasEndedIdlesWhileItWaitsForTheDatabase()
        {
            string dir = Worker.TempDir();
            string source = Path.Combine(dir, "a.csv");
            File.WriteAllText(source, "id\n1\n");
            string db = Path.Combine(dir, "project.db");

            using (var conn = new SqliteConnection("Data Source=" + db))
            {
                conn.Open();
                new SqliteCommand("begin exclusive", conn).ExecuteNonQuery();
                using (var process = Worker.Start("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + source + @";Has Headers=true"",""source_cmd"":""*"",
                    ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + db + @""",""dest_table_name"":""t""}"))
                {
                    process.StandardInput.Close();
                    // Up to the copy's first "progress: 0", after which the worker waits for the locked database.
                    for (int i = 0; i < 3; i++)
                    {
                        Worker.ReadLine(process);
                    }
                    // A short pause lets the worker settle. After that, less than 300 ms of CPU
                    // time over two seconds shows it is not spinning on its ended input.
                    Thread.Sleep(500);
                    var cpu = process.TotalProcessorTime;
                    Thread.Sleep(2000);
                    Assert.True(process.TotalProcessorTime - cpu < TimeSpan.FromMilliseconds(300));
                    new SqliteCommand("commit", conn).ExecuteNonQuery();
                    Assert.Equal("finished", Worker.ReadToEnd(process).Last());
                }
            }
        }
    }
}
