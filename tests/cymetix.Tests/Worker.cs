using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

// One test at a time: while the error-report test runs the service's stand-in, a worker of another
// test that reports an error would reach it, and its posting thread ends that worker early.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace cymetix.Tests
{
    /// <summary>
    /// Runs the worker as its users do: a command line, then the parameters as one Base64 UTF-8 JSON
    /// line on standard input; the Base64 lines it writes are decoded.
    /// </summary>
    static class Worker
    {
        public static readonly string Dll = typeof(cymetix.Data.DbProviderHelper).Assembly.Location;

        public static Process Start(string cmd, string json)
        {
            var process = Process.Start(new ProcessStartInfo("dotnet", "\"" + Dll + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            });
            process.StandardInput.WriteLine(cmd);
            process.StandardInput.WriteLine(Convert.ToBase64String(Encoding.UTF8.GetBytes(json)));
            process.StandardInput.Flush();
            return process;
        }

        public static string ReadLine(Process process)
        {
            string line = process.StandardOutput.ReadLine();
            return line == null ? null : Encoding.UTF8.GetString(Convert.FromBase64String(line));
        }

        public static List<string> Run(string cmd, string json)
        {
            using (var process = Start(cmd, json))
            {
                return ReadToEnd(process);
            }
        }

        public static List<string> ReadToEnd(Process process)
        {
            var lines = new List<string>();
            for (string line = ReadLine(process); line != null; line = ReadLine(process))
            {
                lines.Add(line);
            }
            process.WaitForExit();
            return lines;
        }

        public static string Json(List<string> lines)
        {
            return lines.Single(l => l.StartsWith("json: ")).Substring("json: ".Length);
        }

        public static List<object[]> Query(string db, string sql)
        {
            using (var conn = new SqliteConnection("Data Source=" + db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                var rows = new List<object[]>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cymetix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
