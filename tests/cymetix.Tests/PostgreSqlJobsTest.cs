using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Npgsql;
using Xunit;

namespace cymetix.Tests
{
    /// <summary>
    /// Runs against the PostgreSQL database whose connection string tests/run puts in
    /// CYMETIX_TEST_POSTGRESQL.
    /// </summary>
    public class PostgreSqlJobsTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own directory.
        /// </summary>
        readonly string dir = Worker.TempDir();
        /// <summary>
        /// Failing here stops every test before it touches a database.
        /// </summary>
        readonly string connectionString = Environment.GetEnvironmentVariable("CYMETIX_TEST_POSTGRESQL")
            ?? throw new InvalidOperationException("CYMETIX_TEST_POSTGRESQL is not set: run the tests with tests/run");

        /// <summary>
        /// destFieldNames is spliced into the JSON right after dest_table_name, so it is either
        /// empty or starts with a comma.
        /// </summary>
        void copyCsvToPostgreSql(string destFieldNames = "")
        {
            string source = Path.Combine(dir, "people.csv");
            File.WriteAllText(source, "id,name,score\n1,Alice,3.5\n2,Bob,4\n");
            var lines = Worker.Run("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + source + @";Has Headers=true"",""source_cmd"":""*"",
                ""dest_db_kind"":""postgresql"",""dest_connection_string"":""" + connectionString + @""",""dest_table_name"":""people""" + destFieldNames + "}");
            // A warning fails the copy here just as an error does.
            Assert.DoesNotContain(lines, l => l.StartsWith("error: ") || l.StartsWith("warning: "));
            Assert.Equal("finished", lines.Last());
        }

        [Fact]
        public void CopyTableFromCsvToPostgreSqlCreatesTheTableOfTheChosenFieldsWithTheProfiledTypes()
        {
            // Score is listed before id and name is left out, yet the table keeps the source
            // order: id, then Score.
            copyCsvToPostgreSql(@",""dest_field_names"":[{""name"":""score"",""rename"":""Score""},{""name"":""id"",""rename"":""id""}]");

            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                var rows = new List<object[]>();
                using (var reader = new NpgsqlCommand("select * from people order by id", conn).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(new object[] { reader.GetName(0), reader.GetValue(0), reader.GetName(1), reader.GetValue(1) });
                    }
                }
                // The profiled types come back as int for id and a 4-byte float for score.
                Assert.Equal(new[] { new object[] { "id", 1, "Score", 3.5f }, new object[] { "id", 2, "Score", 4f } }, rows);
            }
        }

        [Fact]
        public void CopyTableFromPostgreSqlToSqliteWritesTheQueriedRows()
        {
            // Both tests rebuild the people table. xUnit runs the tests of one class one at a
            // time, so they do not overlap.
            copyCsvToPostgreSql();
            string db = Path.Combine(dir, "project.db");

            var lines = Worker.Run("copy_table", @"{""source_db_kind"":""postgresql"",""source_connection_string"":""" + connectionString + @""",""source_cmd"":""select * from people order by id"",
                ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + db + @""",""dest_table_name"":""people""}");

            Assert.Equal("finished", lines.Last());
            // SQLite hands integers back as long and reals as double.
            Assert.Equal(new[] { new object[] { 1L, "Alice", 3.5 }, new object[] { 2L, "Bob", 4.0 } }, Worker.Query(db, "select * from people"));
            // The source's own type names reach the side table.
            Assert.Equal(new[] { new object[] { "integer" }, new object[] { "text" }, new object[] { "real" } },
                Worker.Query(db, "select db_data_type from sys__db__columns order by column_id"));
        }

        [Fact]
        public void CopyTableFromPostgreSqlToPostgreSqlKeepsTheValuesOfEachType()
        {
            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                // Dropping the table first lets the test run again against the same database.
                new NpgsqlCommand(@"drop table if exists typed; create table typed (d timestamp, t interval, n numeric(12,4), b bytea, u uuid, f boolean, z timetz);
                    insert into typed values ('2024-05-06 07:08:09', '1 day 02:03:04', 12345678.1234, '\x0102', 'a0eebc99-9c0b-4ef8-bb6d-6bb9bd380a11', true, '10:00+02')", conn).ExecuteNonQuery();

                var lines = Worker.Run("copy_table", @"{""source_db_kind"":""postgresql"",""source_connection_string"":""" + connectionString + @""",""source_cmd"":""select * from typed"",
                    ""dest_db_kind"":""postgresql"",""dest_connection_string"":""" + connectionString + @""",""dest_table_name"":""typed_copy""}");

                Assert.DoesNotContain(lines, l => l.StartsWith("error: ") || l.StartsWith("warning: "));
                var row = new object[7];
                using (var reader = new NpgsqlCommand("select * from typed_copy", conn).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    reader.GetValues(row);
                }
                // true comes back as 1. The timetz value 10:00+02 comes back as 08:00, its UTC
                // time, on the second day of year 1.
                Assert.Equal(new object[] { new DateTime(2024, 5, 6, 7, 8, 9), new TimeSpan(1, 2, 3, 4), 12345678.1234m, new byte[] { 1, 2 },
                    new Guid("a0eebc99-9c0b-4ef8-bb6d-6bb9bd380a11"), 1, new DateTime(1, 1, 2, 8, 0, 0) }, row);
            }
        }

        [Fact]
        public void ARowThatPostgreSqlRejectsIsSkippedAndTheOtherRowsAreKept()
        {
            // 1e39 is beyond the range of the real column a double takes.
            string source = Path.Combine(dir, "big.csv");
            File.WriteAllText(source, "id,score\n1,3.5\n2,1e39\n3,4\n");
            var lines = Worker.Run("copy_table", @"{""source_db_kind"":""csv"",""source_connection_string"":""Data Source=" + source + @";Has Headers=true"",""source_cmd"":""*"",
                ""dest_db_kind"":""postgresql"",""dest_connection_string"":""" + connectionString + @""",""dest_table_name"":""big""}");

            // The text, spelling included, must match exactly; row 2 holds 1e39.
            Assert.Contains("phase: warning: 1 rows skiped! (2)", lines);
            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                // Only row 2 is missing.
                Assert.Equal("1,3", new NpgsqlCommand("select string_agg(id::text, ',' order by id) from big", conn).ExecuteScalar());
            }
        }

        [Fact]
        public void CopyTableFromPostgreSqlThatLosesItsConnectionAnswersErrorAndKeepsNoRows()
        {
            string db = Path.Combine(dir, "project.db");
            // Application Name tags this source connection so that it alone can be ended. Ten
            // million rows keep the copy running long enough.
            using (var process = Worker.Start("copy_table", @"{""source_db_kind"":""postgresql"",""source_connection_string"":""" + connectionString + @";Application Name=lost"",""source_cmd"":""select g from generate_series(1, 10000000) g"",
                ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=" + db + @""",""dest_table_name"":""t""}"))
            {
                // Waits until copying has begun. A null line means the process ended first, and
                // the loop stops.
                for (string line = Worker.ReadLine(process); line != null && line != "phase: Copying data"; line = Worker.ReadLine(process))
                {
                }
                using (var conn = new NpgsqlConnection(connectionString))
                {
                    conn.Open();
                    new NpgsqlCommand("select pg_terminate_backend(pid) from pg_stat_activity where application_name = 'lost'", conn).ExecuteNonQuery();
                }
                Assert.Contains(Worker.ReadToEnd(process), l => l.StartsWith("error: "));
            }
            // The failed copy leaves no table t behind.
            Assert.Empty(Worker.Query(db, "select name from sqlite_master where name = 't'"));
        }
    }
}
