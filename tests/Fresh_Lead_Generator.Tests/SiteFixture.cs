/*
 * Runs the Python site server as a child process for the xUnit "site" collection. It passes the
 * server three freshly picked loopback ports and a per-run JSON-lines records file through
 * environment variables. It then sets CHROME_ARGUMENTS in this process so that Chrome resolves
 * both host names in its resolver rule to the site port. The constructor returns only after the
 * server's first stdout line, tests read what the server recorded through RecordLines, and Dispose
 * kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Fresh_Lead_Generator.Tests
{
    /// <summary>
    /// Starts the site stand-in (stubs/site/server.py) on free ports with its own records file, and
    /// points Chrome at it through CHROME_ARGUMENTS, as stubs/run does for the program.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        /// <summary>
        /// Resolved once for the whole test process by walking up from the folder that holds the
        /// test binaries.
        /// </summary>
        public static readonly string Root = FindRoot();
        public readonly string Records = Path.Combine(Path.GetTempPath(), "flg-records-" + Guid.NewGuid().ToString("N") + ".jsonl");
        /// <summary>
        /// Each port is one the OS just handed out on loopback and then released, so the server
        /// binds it by number afterwards.
        /// </summary>
        public readonly int Port = FreePort(), PicturePort = FreePort(), SmtpPort = FreePort();
        readonly Process server;

        public SiteFixture()
        {
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "site", "server.py") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["SITE_PORT"] = Port.ToString();
            info.EnvironmentVariables["PICTURE_PORT"] = PicturePort.ToString();
            info.EnvironmentVariables["SMTP_PORT"] = SmtpPort.ToString();
            info.EnvironmentVariables["SITE_RECORDS"] = Records;
            server = Process.Start(info);
            // Blocks until the server writes its first line to stdout, so the constructor returns
            // only after that.
            server.StandardOutput.ReadLine();
            Environment.SetEnvironmentVariable("CHROME_ARGUMENTS", string.Format(
                "--no-sandbox --disable-gpu --no-first-run --disable-background-networking --disable-component-update --disable-sync " +
                "--ignore-certificate-errors --host-resolver-rules=MAP www.linkedin.com 127.0.0.1:{0},MAP aeroleads.com 127.0.0.1:{0}", Port));
        }

        /// <summary>The records file's lines so far.</summary>
        public string[] RecordLines()
        {
            return File.Exists(Records) ? File.ReadAllLines(Records) : new string[0];
        }

        public void Dispose()
        {
            try { server.Kill(); } catch (Exception) { }
        }

        static int FreePort()
        {
            // Port 0 makes the OS choose a free port; reading it back and stopping the listener
            // leaves that number for the server to bind.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "site", "server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }
}
