namespace Selronex.Toolkit.Data.Dal
{
    using System.Collections.Generic;
    using Selronex.Toolkit.Data.Services;
    using Selronex.Toolkit.DataLogger.DataObjects;

    /// <summary>
    /// The data logger's tables: systems, their devices, logged parameters and sessions.
    /// (Kept in the Data.Services assembly: its rows are that assembly's table models, and the
    /// services there use it.)
    /// </summary>
    public interface IParameterRepository
    {
        int ParameterCount { get; }

        int DeviceCount { get; }

        int SystemCount { get; }

        /// <summary>Gets the system with the given serial number, name and description, or null.</summary>
        SelronexSystem FindSystem(string serialNumber, string name, string description);

        SelronexSystem GetSystem(int systemId);

        /// <summary>Adds a system and sets its ID.</summary>
        void InsertSystem(SelronexSystem system);

        /// <summary>Gets the device of a system with the given generation and base parameter number, or null.</summary>
        ParameterTable.DeviceTable FindDevice(int systemId, int generation, int baseParameterNumber);

        /// <summary>Adds a device and sets its ID.</summary>
        void InsertDevice(ParameterTable.DeviceTable device);

        void InsertParameter(ParameterTable parameter);

        void InsertSession(SessionTable session);

        /// <summary>Gets one summary per device, ordered by system serial number.</summary>
        IEnumerable<LoggerDeviceData> GetLoggerDeviceData();

        /// <summary>Gets the parameter rows of one device, oldest first.</summary>
        IEnumerable<ParameterTable> GetParameters(int deviceId);

        void DeleteParameters(int deviceId);

        void DeleteDevice(int deviceId);
    }
}
