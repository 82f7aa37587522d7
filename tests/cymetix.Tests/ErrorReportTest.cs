/*
 * Starts service.dll on port 8081, runs a failing worker job, and checks both the worker's lines
 * and the error report the service prints. Each test waits for the "Listening on" line before
 * starting the worker, so the listener is up before any report is posted. The service is killed in
 * a finally block, so it ends even when an assertion fails. Its remaining output is read after the
 * kill.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace cymetix.Tests
{
    public class ErrorReportTest
    {
        [Fact]
        public void CopyTableFromAnUnsupportedSourceKindReportsTheUnhandledErrorToTheService()
        {
            using (var service = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "service.dll") + "\" 8081") { RedirectStandardOutput = true }))
            {
                try
                {
                    Assert.Equal("Listening on http://localhost:8081/", service.StandardOutput.ReadLine());
                    var lines = Worker.Run("copy_table", @"{""source_db_kind"":""dbf"",""source_connection_string"":""Data Source=a.dbf"",""source_cmd"":""*"",
                        ""dest_db_kind"":""sqlite"",""dest_connection_string"":""Data Source=p.db"",""dest_table_name"":""t""}");
                    // A dbf source fails after the first progress line, so only these two lines
                    // come out and the failure shows only in the report.
                    Assert.Equal(new[] { "phase: copy_table", "progress: 0" }, lines);
                }
                finally
                {
                    service.Kill();
                }
                string report = service.StandardOutput.ReadToEnd();
                Assert.Contains(@"""app"":""dataworker""", report);
                // In the verbatim string, \n stays a backslash and an n, which is the JSON escape
                // of a newline inside the description.
                Assert.Contains(@"""description"":""message\nDbf not yet supported", report);
                Assert.Contains("at cymetix.Data.CopyTableUsingFactory.Program.Main", report);
            }
        }

        [Fact]
        public void DetermineFieldsOfAMissingFileAnswersErrorAndReportsItToTheService()
        {
            using (var service = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "service.dll") + "\" 8081") { RedirectStandardOutput = true }))
            {
                try
                {
                    Assert.Equal("Listening on http://localhost:8081/", service.StandardOutput.ReadLine());
                    var lines = Worker.Run("determine_fields", @"{""db_kind"":""csv"",""connection_string"":""Data Source=none.csv;Has Headers=true"",""cmd"":""*""}");
                    Assert.Contains(lines, l => l.StartsWith("error: ") && l.Contains("none.csv"));
                }
                finally
                {
                    service.Kill();
                }
                string report = service.StandardOutput.ReadToEnd();
                Assert.Contains(@"""app"":""dataworker""", report);
                Assert.Contains("none.csv", report);
            }
        }
    }
}
