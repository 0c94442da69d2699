/*
 * Sits between callers and a parameter repository. Counts and deletes pass straight through to the
 * repository. Stored parameter rows are turned into display rows, enriched with device type and
 * parameter details. Systems, devices, parameter values and sessions are written through
 * GetDeviceId, which finds or creates the device row for a system, generation and base parameter
 * number. That helper throws InvalidOperationException when the system is not stored, so a system
 * must be added before AddDevice, LogParameter or LogSession is called for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Common.Enumerations;
using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.Data.Dal;
using Selronex.Toolkit.Interfaces.Services;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.Services;
using Device = Selronex.Toolkit.Plf.DeviceIdentifier.Device;
using System.Diagnostics.Contracts;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Handles parameter data queries between the UI and parameter data layers.
    /// </summary>
    public class ParameterDataService : IParameterDataService
    {
        /// <summary>
        /// Name used to select pump set records.
        /// </summary>
        private const string PumpSetNames = "PUMP-SET";

        /// <summary>
        /// Receives errors from repository queries.
        /// </summary>
        private readonly ILoggingService applicationLogger;

        /// <summary>
        /// Parameter and device store that the counts and queries are run against.
        /// </summary>
        private readonly IParameterRepository repository;

        public ParameterDataService(IParameterRepository repository, ILoggingService applicationLogger)
        {
            Contract.Requires(repository != null);
            // A null repository or logger throws ArgumentNullException here.
            this.repository = repository ?? throw new ArgumentNullException(nameof(repository));
            this.applicationLogger = applicationLogger ?? throw new ArgumentNullException(nameof(applicationLogger));
        }

        /// <summary>
        /// Gets the number of parameter records.
        /// </summary>
        public int ParameterCount => this.repository.ParameterCount;

        /// <summary>
        /// Gets the number of device records.
        /// </summary>
        public int DeviceCount => this.repository.DeviceCount;

        /// <summary>
        /// Gets the number of systems.
        /// </summary>
        public int SystemCount => this.repository.SystemCount;

        public IEnumerable<LoggerDeviceData> GetLoggerDataBySerialNumbers()
        {
            return this.repository.GetLoggerDeviceData();
        }

        /// <summary>
        /// This is an iterator, so the null check and the repository query run only when
        /// enumeration starts, not when the method is called.
        /// </summary>
        public IEnumerable<TabularDisplayData> GetTabularDisplayData(LoggerDeviceData logSummary)
        {
            if (logSummary == null)
            {
                throw new ArgumentNullException(nameof(logSummary));
            }

            // When no device type table is loaded, deviceType stays null, and EquipmentType, Units
            // and the parameter name lookup fall back for every row.
            DeviceType deviceType = RepositoryData.DeviceTypes?[logSummary.Generation];
            foreach (ParameterTable row in this.repository.GetParameters(logSummary.DeviceID))
            {
                // Without a detail, the name falls back to the number; for example, parameter 42
                // is shown as "Parameter 42".
                ParameterDetail detail = deviceType?.ParameterDetails?[row.ParameterId];
                // Value goes through decimal, which keeps about seven significant digits of the
                // float; for example, 0.1f is shown as 0.1 rather than 0.100000001490116.
                yield return new TabularDisplayData
                {
                    LogTime = row.LogTime,
                    SequenceID = row.SequenceId,
                    ParameterNumber = row.ParameterId,
                    SystemSerialNumber = logSummary.SystemSerialNumber,
                    Value = (double)(decimal)row.Value,
                    Snvt = row.Snvt,
                    TriggerValue = row.TriggerValue,
                    Priority = row.Priority,
                    Message = row.Message,
                    RawDataHex = row.RawHexData,
                    FromInternalLog = row.FromInternalLog,
                    PumpSet = logSummary.PumpSet,
                    BaseParameterNumber = logSummary.BaseParameterNumber,
                    Generation = logSummary.Generation,
                    LogsFromPC = logSummary.LogFromPCCount,
                    LogsFromInternal = logSummary.LogFromInternalCount,
                    LogType = row.LogType,
                    LogCounter = row.LogCounter,
                    DeviceID = row.DeviceId,
                    EquipmentType = deviceType?.Name,
                    ParamName = detail?.Name ?? "Parameter " + row.ParameterId,
                    Units = detail?.Units,
                };
            }
        }

        public void DeleteParameter(int deviceId)
        {
            this.repository.DeleteParameters(deviceId);
        }

        public void DeleteDeviceByID(int deviceId)
        {
            this.repository.DeleteDevice(deviceId);
        }

        /// <summary>
        /// Adds a system, or finds the one already stored with the same serial number, name and
        /// description. Returns -1 when there is no serial number or the store fails.
        /// </summary>
        public int AddSystem(string serialNumber, string name, string description, DateTime logTime)
        {
            // An empty or null serial number returns -1 without touching the repository.
            if (string.IsNullOrEmpty(serialNumber))
            {
                return -1;
            }

            try
            {
                // Serial number, name and description are all passed to the lookup; a new system
                // is inserted only when nothing is found.
                SelronexSystem system = this.repository.FindSystem(serialNumber, name, description);
                if (system == null)
                {
                    system = new SelronexSystem { SerialNumber = serialNumber, Name = name, Description = description, LogTime = logTime };
                    this.repository.InsertSystem(system);
                }

                return system.ID;
            }
            catch (Exception exception)
            {
                // Any failure in the lookup or the insert is logged and reported as -1, so callers
                // must check for -1 rather than catch.
                this.applicationLogger.LogError(exception);
                return -1;
            }
        }

        public void AddDevice(int systemId, Device device)
        {
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }

            // The device ID is discarded; the device name becomes the pump set when a new row is
            // created.
            this.GetDeviceId(systemId, device.Generation, device.BaseParameterID, device.Name);
        }

        /// <summary>
        /// Stores a parameter value under the system's device that sent it (the device is
        /// recorded first when it is not yet). The system must be stored.
        /// </summary>
        public void LogParameter(AbstractCommsCore core, int systemId, ParameterMessage message, bool fromInternalLog, LogIdentity logIdentity, int logCounter = 0)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            // The base number is the offset between the two IDs; for example, 1042 with offset and
            // 42 without gives base 1000.
            int baseParameterNumber = message.ParameterIdWithOffset - message.ParameterIdNoOffset;
            // No pump set is passed, so a device created here gets the default PUMP-SET name.
            int deviceId = this.GetDeviceId(systemId, message.DeviceType, baseParameterNumber, null);
            // Only the first field is stored. With no fields, the value is 0 and the message is
            // null. A field value that Convert.ToSingle cannot convert throws out of this method,
            // since nothing here catches it.
            MessageField field = message.Fields.FirstOrDefault();
            this.repository.InsertParameter(new ParameterTable
            {
                DeviceId = deviceId,
                ParameterId = message.ParameterIdNoOffset,
                LogTime = message.Timestamp,
                Value = field == null ? 0f : Convert.ToSingle(field.Value),
                Snvt = message.Snvt,
                Priority = message.PriorityLevel,
                Message = field?.Name,
                FromInternalLog = fromInternalLog,
                LogType = (int)logIdentity,
                LogCounter = logCounter,
                RawHexData = ToHex(message.RawData),
            });
        }

        public void LogSession(AbstractCommsCore core, int deviceId, int systemId, EnvtSessionData sessionData, LogIdentity logIdentity, int logCounter)
        {
            if (sessionData == null)
            {
                throw new ArgumentNullException(nameof(sessionData));
            }

            // The deviceId argument is matched against each device's BaseParameterID and is also
            // used as the base parameter number. When nothing matches, generation 0 and the
            // default pump set are used.
            Device device = core?.DeviceIdentifier?.Devices?.FirstOrDefault(d => d.BaseParameterID == deviceId);
            int storedDeviceId = this.GetDeviceId(systemId, device?.Generation ?? 0, deviceId, device?.Name);
            // The session is stamped with the current local time, not a time taken from the
            // session data.
            this.repository.InsertSession(new SessionTable
            {
                DeviceId = storedDeviceId,
                LogTime = DateTime.Now,
                LogType = (int)logIdentity,
                LogCounter = logCounter,
                RawHexData = ToHex(sessionData.RawData),
            });
        }

        private static string ToHex(byte[] data)
        {
            // Bytes become uppercase hex with the dashes removed; for example, 0x0A, 0xFF gives
            // "0AFF". Null data gives null.
            return data == null ? null : BitConverter.ToString(data).Replace("-", string.Empty);
        }

        private int GetDeviceId(int systemId, int generation, int baseParameterNumber, string pumpSet)
        {
            // Every write path goes through here, so an unknown system ID stops the insert before
            // any device row is made.
            if (this.repository.GetSystem(systemId) == null)
            {
                throw new InvalidOperationException("No logged system has the id " + systemId);
            }

            // The pump set is not part of the lookup. An existing device keeps its stored pump
            // set, and the argument only matters when a row is created.
            ParameterTable.DeviceTable device = this.repository.FindDevice(systemId, generation, baseParameterNumber);
            if (device == null)
            {
                device = new ParameterTable.DeviceTable
                {
                    SystemID = systemId,
                    Generation = generation,
                    BaseParameterNumber = baseParameterNumber,
                    PumpSet = pumpSet ?? PumpSetNames,
                };
                this.repository.InsertDevice(device);
            }

            // DeviceId is the auto-increment key of the Devices table, so for a new row this is
            // the value assigned on insert.
            return device.DeviceId;
        }
    }
}
