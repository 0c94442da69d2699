/*
 * Starts the desktop program. Main sets up Windows Forms and runs the workbench window that Start
 * returns. Start picks the settings, makes the log and properties folders and loads the
 * properties. It then fills one ServiceContainer, which CommonServiceLocator and ServiceManager
 * both resolve through. The workbench is registered before the add-in start-up commands run, and
 * the View menu is built last, once the engine and communications have started.
 */
namespace Selronex.Toolkit
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using CommonServiceLocator;
    using ICSharpCode.Core;
    using Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.LicenceServer;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Modules.Core;
    using Selronex.Toolkit.Modules.Core.Services;
    using Selronex.Toolkit.Modules.Licensing;

    /// <summary>
    /// The program: builds the services, runs the start-up commands and opens the workbench.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // This has to run before any window exists, so it comes before Start builds the
            // workbench; WinForms throws once a window has been created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start());
        }

        /// <summary>Builds the services and the workbench from the settings file beside the program.</summary>
        public static Workbench Start(string settingsFile = null)
        {
            // With no file given, the existing SystemConfigProvider.Instance is kept; a given file
            // replaces Instance for the rest of the program.
            var settings = settingsFile == null
                ? (SystemConfigProvider)SystemConfigProvider.Instance
                : new SystemConfigProvider(settingsFile);
            SystemConfigProvider.Instance = settings;
            string logFolder = settings[SystemConfigProvider.SystemSetting.LoggingFolder];
            Directory.CreateDirectory(logFolder);
            string propertiesFile = settings.Get("PropertiesFile");
            Directory.CreateDirectory(Path.GetDirectoryName(propertiesFile));
            PropertyService.Load(propertiesFile);

            var container = new ServiceContainer();
            ServiceLocator.SetLocatorProvider(() => container);
            // ServiceManager.GetService and ServiceLocator lookups now reach the same
            // registrations.
            ServiceManager.Instance.Resolver = type => container.GetInstance(type);

            var logging = new NlogProvider(logFolder);
            LoggingService.Instance = logging;
            container.RegisterInstance<ILoggingService>(logging);
            Databases.Open(settings, logging);
            container.RegisterInstance<IDatabaseManagementProvider>(new DatabaseManagement(settings.Get("DatabaseFolder")));
            container.RegisterInstance<ISystemConfigProvider>(settings);
            // The type argument is inferred from the property, so this lands under
            // IResourceService.
            container.RegisterInstance(ResourceService.Instance);
            container.RegisterInstance<IMessageService>(new MessageService());
            // RefusingLicenceService answers false to every HasAccess call, so no access level is
            // granted.
            container.RegisterInstance<ILicenceService>(new RefusingLicenceService());
            container.RegisterInstance<IBuildInfoService>(new BuildInfoService());
            DataLoggerJoin.RegisterServices(container, settings);

            var workbench = new Workbench(container);
            container.RegisterInstance<IWorkbench>(workbench);
            // One object serves as both the window and the status bar service. It must be
            // registered before the start-up commands below, which may ask for either.
            container.RegisterInstance<IStatusBarService>(workbench);

            // Each start-up command is built through the container in table order, and must derive
            // from AbstractCommand or the cast throws.
            foreach (Type command in AddinTable.StartUpCommands)
            {
                ((AbstractCommand)container.GetInstance(command)).Run();
            }

            DataLoggerJoin.LoadEngine();
            CommsStart.Start(settings, container, logging, workbench);
            workbench.BuildViewMenu(AddinTable.ViewMenu);
            logging.Info("Selronex Toolkit started");
            return workbench;
        }

        private sealed class BuildInfoService : IBuildInfoService
        {
        }
    }
}
