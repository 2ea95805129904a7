/*
 * Starts a SQL Server process for the test run and points the application's connection settings at
 * it. DbCollection ties every [Collection("db")] class to one StandInFixture, which xunit creates
 * before the collection's first test and disposes after its last. The constructor finds the built
 * SqlServer.dll above the test folder, picks a free port, launches the dll with dotnet, and waits
 * until it accepts TCP connections. Dispose kills the process and deletes its data folder.
 */
namespace CUSTPOS.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using Xunit;

    /// <summary>Tests that use the database carry [Collection("db")] and so run one at a time.</summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<StandInFixture>
    {
    }

    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free port with a fresh data folder and points
    /// DBCONN's settings at it. The stand-in is the repo's stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll,
    /// which the test project builds first.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        private readonly Process server;
        /// <summary>
        /// A new folder name per run, so each run's server starts with no data.
        /// </summary>
        private readonly string dataDir = Path.Combine(Path.GetTempPath(), "custpos-standin-" + Guid.NewGuid().ToString("N"));
        private readonly StringBuilder log = new StringBuilder();

        public StandInFixture()
        {
            string dll = Path.Combine(RepoRoot(), "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll");
            if (!File.Exists(dll))
                throw new FileNotFoundException("SQL Server stand-in not built", dll);
            // Binding to port 0 makes the system pick a free port, which is read back and then
            // released for the server.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var start = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " \"" + dataDir + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            server = Process.Start(start);
            // Output arrives on other threads, so writes to log are locked; the log goes into the
            // start-failure message.
            server.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            server.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            // Polls the port every 100 ms, giving up after about 300 failed attempts (some 30 s)
            // or as soon as the process has exited.
            for (int i = 0; ; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        break;
                }
                catch (SocketException)
                {
                    if (server.HasExited || i > 300)
                        throw new InvalidOperationException("SQL Server stand-in did not start: " + log);
                    Thread.Sleep(100);
                }
            }
            // host,port is SqlClient's form for a server on a given TCP port.
            CUSTPOS.Properties.Settings.Default["SqlServer"] = "127.0.0.1," + port;
            CUSTPOS.Properties.Settings.Default["SQlDatabase"] = "CUSTPOS";
        }

        public void Dispose()
        {
            try
            {
                // Kill throws InvalidOperationException when the process has already exited, and a
                // folder still in use raises IOException; both are ignored.
                server.Kill();
                server.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            try
            {
                Directory.Delete(dataDir, true);
            }
            catch (IOException)
            {
            }
        }

        private static string RepoRoot([CallerFilePath] string source = "")
        {
            // Searches upward for CUSTPOS.slnx, first from the test output folder and then from
            // the folder this source file was compiled from.
            foreach (string from in new[] { TestFolder(), Path.GetDirectoryName(source) })
                for (string dir = from; dir != null; dir = Path.GetDirectoryName(dir))
                    if (File.Exists(Path.Combine(dir, "CUSTPOS.slnx")))
                        return dir;
            throw new DirectoryNotFoundException("CUSTPOS.slnx not found above " + TestFolder());
        }

        // The folder the test assembly was built to (xunit may run a shadow copy of it).
        private static string TestFolder()
        {
            return Path.GetDirectoryName(new Uri(typeof(StandInFixture).Assembly.CodeBase).LocalPath);
        }
    }
}
