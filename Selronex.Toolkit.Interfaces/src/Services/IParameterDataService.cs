namespace Selronex.Toolkit.Interfaces.Services
{
    using System;
    using System.Collections.Generic;
    using Selronex.Toolkit.Common.Enumerations;
    using Selronex.Toolkit.DataLogger.DataObjects;
    using Selronex.Toolkit.Plf.CommsCore;
    using Selronex.Toolkit.Plf.DeviceIdentifier;
    using Selronex.Toolkit.Plf.MessageParser;
    using Selronex.Toolkit.Plf.Services;
    using Device = Selronex.Toolkit.Plf.DeviceIdentifier.Device;

    /// <summary>
    /// The data logger's store: logged systems (sets), their devices, and the parameter values
    /// and sessions logged for them.
    /// </summary>
    public interface IParameterDataService
    {
        /// <summary>Gets one summary per logged device (a data set), ordered by system serial number.</summary>
        IEnumerable<LoggerDeviceData> GetLoggerDataBySerialNumbers();

        /// <summary>Gets the values logged for one data set, oldest first.</summary>
        IEnumerable<TabularDisplayData> GetTabularDisplayData(LoggerDeviceData logSummary);

        /// <summary>Deletes the parameter values logged for a device.</summary>
        void DeleteParameter(int deviceId);

        /// <summary>Deletes a device record.</summary>
        void DeleteDeviceByID(int deviceId);

        /// <summary>Adds a system (or finds the one with the same serial number, name and description); returns its id, or -1 on failure.</summary>
        int AddSystem(string serialNumber, string name, string description, DateTime logTime);

        /// <summary>Records a device of a system, once.</summary>
        void AddDevice(int systemId, Device device);

        /// <summary>Stores a parameter value of a system's device.</summary>
        void LogParameter(AbstractCommsCore core, int systemId, ParameterMessage message, bool fromInternalLog, LogIdentity logIdentity, int logCounter = 0);

        /// <summary>Stores a session record of a system's device read from the device's internal log.</summary>
        void LogSession(AbstractCommsCore core, int deviceId, int systemId, EnvtSessionData sessionData, LogIdentity logIdentity, int logCounter);
    }
}
