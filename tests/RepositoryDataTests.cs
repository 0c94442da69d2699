/*
 * Reads the device descriptions that ship with the program through the static RepositoryData, and
 * checks the parameters, units, configurations, variants and alert messages of generation 42. The
 * last test loads the repository in a separate application domain, with settings that point at a
 * folder that does not exist. The two domains pass the settings path and the result as strings
 * through SetData and GetData.
 */
namespace Selronex.Toolkit.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Plf.DeviceInfo;
    using Xunit;

    /// <summary>
    /// The device repository (034) over the description shipped with the program (generation 42).
    /// </summary>
    public class RepositoryDataTests
    {
        [Fact]
        public void LoadsTheShippedDescription()
        {
            DeviceType pump = RepositoryData.DeviceTypes[42];

            Assert.Equal("SIM-PUMP", pump.Name);
            Assert.Equal(new[] { 10, 11, 12, 13, 14 }, pump.ParameterDetails.Select(p => p.ParameterId));
            // ParameterDetails is indexed by parameter ID, not by position: 13 is the fourth of
            // five entries.
            ParameterDetail bearing = pump.ParameterDetails[13];
            Assert.Equal(39, bearing.Snvt);
            Assert.Equal("degrees Celsius", bearing.Units);
            // A parameter's SNVT number and unit ID select the unit part that holds its offset.
            Assert.Equal(-274F, RepositoryData.Snvts[bearing.Snvt].Parts[bearing.UnitId].Offset);
            Assert.Equal(0.5, pump.ParameterDetails[12].DefaultDelta);

            Assert.True(pump.ConfigurationItems.ContainsConfiguration(10, 2));
            Assert.False(pump.ConfigurationItems.ContainsConfiguration(11, 2));
            ConfigurationElements alarm = pump.ConfigurationItems[4].ConfigurationElements;
            Assert.Equal(new[] { "WarnLevel", "AlarmLevel" }, alarm.Select(e => e.Name));
            Assert.Equal(2, alarm[1].StartByte);
            Assert.Equal("Boost", pump.ConfigurationItems[1].ConfigurationElements[0].ValMap[2].Name);

            Assert.Equal(new[] { "Motor over temperature", "Inlet pressure high" }, RepositoryData.GetAlertMessages.Select(m => m.Message));
        }

        [Fact]
        public void VariantBindsItsParametersAndConfigurations()
        {
            DeviceType pump = RepositoryData.DeviceTypes[42];
            var standard = new Dictionary<string, string> { { "Model", "Standard" } };
            var unknown = new Dictionary<string, string> { { "Model", "Other" } };

            // Parameter 14 belongs to the Standard model only.
            Assert.Contains(14, pump.GetParametersForVariant(standard).Select(p => p.ParameterId));
            Assert.DoesNotContain(14, pump.GetParametersForVariant(unknown).Select(p => p.ParameterId));
            Assert.Contains("C14-4", pump.GetConfigurationsForVariant(standard).Select(c => c.ID));
            // Without the standard model only these seven configurations remain, compared in the
            // order shown, which puts "C10-197" before "C10-2".
            Assert.Equal(new[] { "C10-1", "C10-17", "C10-197", "C10-2", "C10-5", "C11-3", "C14-6" }, pump.GetConfigurationsForVariant(unknown).Select(c => c.ID));
        }

        [Fact]
        public void MissingFolderIsReportedAsRepositoryNotFound()
        {
            string folder = TestProgram.NewFolder();
            string settings = Path.Combine(folder, "missing.settings");
            // The settings file holds only ExmlRepoFolder, and it points at a path that is never
            // created.
            File.WriteAllText(settings, "ExmlRepoFolder=" + Path.Combine(folder, "no-such-folder"));

            // The repository loads once per application domain, so a fresh domain sees the missing
            // folder; the relative look-up paths start from an empty folder.
            string directory = Environment.CurrentDirectory;
            AppDomain domain = AppDomain.CreateDomain("missing-repository", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(folder, "a", "b", "c", "d", "e")).FullName;
                domain.SetData("settings", settings);
                // LoadRepository runs inside the new domain, and only the strings it stores with
                // SetData come back.
                domain.DoCallBack(LoadRepository);
                Assert.Equal(typeof(RepositoryNotFoundException).FullName, domain.GetData("error"));
            }
            finally
            {
                // The working directory belongs to the whole process, so it is restored in finally
                // even when an assert fails.
                Environment.CurrentDirectory = directory;
                // Unloading discards the repository and settings that the domain loaded.
                AppDomain.Unload(domain);
            }
        }

        private static void LoadRepository()
        {
            SystemConfigProvider.Instance = new SystemConfigProvider((string)AppDomain.CurrentDomain.GetData("settings"));
            try
            {
                // On success the count is stored, so the assert fails showing a number instead of
                // an exception name.
                AppDomain.CurrentDomain.SetData("error", RepositoryData.DeviceTypes.Count.ToString());
            }
            catch (TypeInitializationException e)
            {
                // A failing static initializer surfaces as a TypeInitializationException, and the
                // real cause is its inner exception.
                AppDomain.CurrentDomain.SetData("error", e.InnerException.GetType().FullName);
            }
        }
    }
}
