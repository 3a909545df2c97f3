// Starts the SQL Server stand-in (stubs/SqlServer) once per test run on port 14331 (App.config points
// DbHelperSQL there) with a fresh database made from ElneVel.DAL/ElneVel.sql, and stops it at the end.
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ElneVel.Tests
{
    /// <summary>
    /// Tests in the "db" collection share one SqlServerFixture and run one after another, not in
    /// parallel.
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<SqlServerFixture> { }

    public class SqlServerFixture : IDisposable
    {
        /// <summary>
        /// Lazy makes the server process start only once, however many fixtures are built.
        /// </summary>
        static readonly Lazy<Process> Server = new Lazy<Process>(Start);
        static string dbFile;

        /// <summary>
        /// Reading Value starts the server on first use; Refresh only updates the cached process
        /// information.
        /// </summary>
        public SqlServerFixture() { Server.Value.Refresh(); }

        public void Dispose() { Stop(null, null); }

        static Process Start()
        {
            // The solution root is searched for from the test assembly's folder first, then from
            // the working directory.
            string root = FindRoot(Path.GetDirectoryName(new Uri(typeof(SqlServerFixture).Assembly.CodeBase).LocalPath))
                ?? FindRoot(Environment.CurrentDirectory) ?? throw new InvalidOperationException("ElneVel.sln not found");
            string dll = Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll");
            if (!File.Exists(dll)) throw new InvalidOperationException(dll + " is missing: build stubs/SqlServer first");
            // The database file is named after the current process id and deleted first, so each
            // run starts from a new database built from the script.
            dbFile = Path.Combine(Path.GetTempPath(), "ElneVel-tests-" + Process.GetCurrentProcess().Id + ".db");
            File.Delete(dbFile);
            var p = Process.Start(new ProcessStartInfo("dotnet",
                "\"" + dll + "\" 14331 \"" + dbFile + "\" \"" + Path.Combine(root, "ElneVel.DAL", "ElneVel.sql") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Stop is hooked to ProcessExit and DomainUnload as well as Dispose, and it tolerates
            // running more than once.
            AppDomain.CurrentDomain.ProcessExit += Stop;
            AppDomain.CurrentDomain.DomainUnload += Stop;
            string line;
            // Blocks until the server prints a line starting with "listening"; if output ends
            // first, the server has exited and its exit code goes into the error.
            while ((line = p.StandardOutput.ReadLine()) != null && !line.StartsWith("listening")) { }
            if (line == null) { p.WaitForExit(); throw new InvalidOperationException("the SQL Server stand-in did not start (exit code " + p.ExitCode + ")"); }
            return p;
        }

        static string FindRoot(string dir)
        {
            while (dir != null && !File.Exists(Path.Combine(dir, "ElneVel.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        static void Stop(object sender, EventArgs e)
        {
            // Returns early when the server never started, so stopping never launches it.
            if (!Server.IsValueCreated) return;
            try { if (!Server.Value.HasExited) { Server.Value.Kill(); Server.Value.WaitForExit(5000); } } catch (Exception) { }
            try { File.Delete(dbFile); } catch (Exception) { }
        }
    }
}
