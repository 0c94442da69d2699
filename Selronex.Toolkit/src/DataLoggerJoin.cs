namespace Selronex.Toolkit
{
    using System.IO;
    using System.Runtime.CompilerServices;
    using Selronex.Toolkit.Addins.DataLogger.Engine;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Data.Dal;
    using Selronex.Toolkit.Data.Services;
    using Selronex.Toolkit.Interfaces.Services;

    /// <summary>
    /// Joins the data logger to the program: its store (the SQLite file the settings name, by
    /// default beside the properties file), its services, and its engine, which the host loads at
    /// start so that it follows the comms cores from then on.
    /// </summary>
    internal static class DataLoggerJoin
    {
        public static void RegisterServices(ServiceContainer container, SystemConfigProvider settings)
        {
            string database = settings.Get("DataLoggerDatabase")
                ?? Path.Combine(Path.GetDirectoryName(settings.Get("PropertiesFile")), "datalogger.db");
            container.RegisterInstance<IParameterRepository>(new ParameterRepository(database));
            container.RegisterSingleton<IParameterDataService, ParameterDataService>();
            container.RegisterSingleton<IFormattedDataLogWriterFactory, FormattedDataLogWriterFactory>();
        }

        public static void LoadEngine()
        {
            RuntimeHelpers.RunClassConstructor(typeof(LiveLogger).TypeHandle);
        }
    }
}
