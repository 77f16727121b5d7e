/*
 * Starts the stub SQL server as a child process, waits for it to report its port, and points
 * AnaForm's static connection settings at it. The forms under test and this class's Query, Column
 * and Execute then reach the same server. Connect reads those statics on every call, so queries
 * depend on Start having set them. Dispose releases pooled connections, stops the process and
 * deletes the temporary data folder.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using VeltaFen._2_MirotecGlassProgram.Forms;

namespace MirotecGlassProgram.Tests
{
    /// The database stand-in (stubs/SqlServerStub) started on a free port with db/schema.sql and a
    /// test's own rows; AnaForm's connection settings point at it while it runs.
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Computed once, when the type initializes; the stub binary and schema paths are built
        /// from it.
        /// </summary>
        public static readonly string Root = FindRoot();
        private readonly Process process;
        private readonly string folder;

        private StandIn(Process process, string folder)
        {
            this.process = process;
            this.folder = folder;
        }

        public static StandIn Start(string rowsSql = null)
        {
            // One folder for the test's rows and the catalogs' files, removed with the stand-in.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string rowsFile = Path.Combine(folder, "rows.sql");
            Directory.CreateDirectory(folder);
            // A null rowsSql still writes an empty file, so the server always receives a rows
            // argument.
            File.WriteAllText(rowsFile, rowsSql ?? "");
            // Port 0 leaves the choice of a free port to the server; the chosen port is learned
            // from its output below.
            var psi = new ProcessStartInfo("dotnet",
                "\"" + Path.Combine(Root, "stubs/SqlServerStub/bin/Debug/net10.0/SqlServerStub.dll") + "\" --port 0 --data \"" + folder + "\" \"" +
                Path.Combine(Root, "db/schema.sql") + "\" \"" + rowsFile + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            var process = Process.Start(psi);
            string line;
            // Blocks until the listening line appears; if output ends first, ReadLine returns null
            // and Start throws.
            while ((line = process.StandardOutput.ReadLine()) != null)
            {
                var m = Regex.Match(line, @"^listening on 127\.0\.0\.1:(\d+)");
                if (m.Success)
                {
                    AnaForm.DATABASENAME = "127.0.0.1," + m.Groups[1].Value;
                    AnaForm.DATABASEID = "mirotec";
                    AnaForm.DATABASEPW = "mirotec";
                    AnaForm.DATABASEPROSESID = "proses";
                    AnaForm.DATABASEPROSESPW = "proses";
                    // Resets these flags so each test starts without admin rights or a
                    // confirmation.
                    AnaForm.activeadmin = false;
                    AnaForm.IsConfirmed = false;
                    return new StandIn(process, folder);
                }
            }
            throw new InvalidOperationException("the database stand-in did not start");
        }

        public DataTable Query(string catalog, string sql, params SqlParameter[] parameters)
        {
            using (var connection = Connect(catalog))
            {
                var command = new SqlCommand(sql, connection);
                command.Parameters.AddRange(parameters);
                var table = new DataTable();
                // Fill opens and closes the connection itself, which is why there is no Open here,
                // unlike in Execute.
                new SqlDataAdapter(command).Fill(table);
                return table;
            }
        }

        /// The rows of a query on the factory catalog as strings, a row's values joined by "|".
        public string[] Column(string sql)
        {
            // A row holding 3 and "A" becomes "3|A".
            return Query("Mirotec Glass Factory", sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        public int Execute(string catalog, string sql, params SqlParameter[] parameters)
        {
            using (var connection = Connect(catalog))
            {
                var command = new SqlCommand(sql, connection);
                command.Parameters.AddRange(parameters);
                // ExecuteNonQuery needs an open connection; it returns the number of affected
                // rows.
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        private static SqlConnection Connect(string catalog)
        {
            return new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=" + catalog +
                                     ";Integrated Security=false;User ID=" + AnaForm.DATABASEID + ";Password=" + AnaForm.DATABASEPW);
        }

        public void Dispose()
        {
            // Releases pooled connections to this server before the process is stopped.
            SqlConnection.ClearAllPools();
            if (!process.HasExited) process.Kill();
            // Waits for the process to end before its data folder is deleted.
            process.WaitForExit();
            process.Dispose();
            Directory.Delete(folder, true);
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "MirotecGlassProgram.csproj"))) dir = dir.Parent;
            return dir.FullName;
        }
    }
}
