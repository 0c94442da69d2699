[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Selronex.Toolkit.Tests
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Starts the program as Main does, over settings that point into a new temporary folder.
    /// </summary>
    public static class TestProgram
    {
        /// <summary>A TCP port on this machine that nothing listens on now.</summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>An end point ("127.0.0.1:port") for a simulated pump, on a free port.</summary>
        public static string FreeEndPoint() => "127.0.0.1:" + FreePort();

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "selronex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A copy of the shipped device descriptions, so a test may change its own.</summary>
        private static string CopyOfRepository(string folder)
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Repository");
            string copy = Path.Combine(folder, "Repository");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(copy, file.Substring(shipped.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }

            return copy;
        }

        public static Workbench Start(params string[] extraSettings)
        {
            string folder = NewFolder();
            string settings = Path.Combine(folder, "Selronex.Toolkit.settings");
            File.WriteAllLines(settings, new[]
            {
                "LoggingFolder=" + Path.Combine(folder, "logs"),
                "ExmlRepoFolder=" + CopyOfRepository(folder),
                "PropertiesFile=" + Path.Combine(folder, "toolkit.properties"),
                "DatabaseFolder=" + Path.Combine(folder, "db"),
            });
            File.AppendAllLines(settings, extraSettings);
            return Program.Start(settings);
        }
    }
}
