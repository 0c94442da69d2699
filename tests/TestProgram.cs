[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Selronex.Toolkit.Tests
{
    using System;
    using System.IO;

    /// <summary>
    /// Starts the program as Main does, over settings that point into a new temporary folder.
    /// </summary>
    public static class TestProgram
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "selronex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Workbench Start(params string[] extraSettings)
        {
            string folder = NewFolder();
            string settings = Path.Combine(folder, "Selronex.Toolkit.settings");
            File.WriteAllLines(settings, new[]
            {
                "LoggingFolder=" + Path.Combine(folder, "logs"),
                "ExmlRepoFolder=Repository",
                "PropertiesFile=" + Path.Combine(folder, "toolkit.properties"),
                "DatabaseFolder=" + Path.Combine(folder, "db"),
            });
            File.AppendAllLines(settings, extraSettings);
            return Program.Start(settings);
        }
    }
}
