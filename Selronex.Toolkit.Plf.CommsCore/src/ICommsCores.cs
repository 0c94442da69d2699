using System.Collections.Generic;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using System;

namespace Selronex.Toolkit.Plf.CommsCore
{
    public interface ICommsCores : IList<AbstractCommsCore>, IEnumerator<AbstractCommsCore>
    {
        /// <summary>
        /// Does the core list have identified devices on it.
        /// </summary>
        bool AnyIdentifiedDevices {get;}
        /// <summary>
        /// The number of identified devices in this set of comms cores.
        /// </summary>
        int IdentifiedDeviceCount {get;}
        /// <summary>
        /// Gets the AbstractCore (if any) to which the device is attached
        /// </summary>
        /// <param name="dev">The device for which to get a core</param>
        /// <returns>the corresponding AbstractCore or null if not found</returns>
        AbstractCommsCore GetCoreForDevice(Device dev);
        /// <summary>
        /// Gets the item by index and returns its AbstractCore
        /// </summary>
        /// <param name="index">The zero-based index of the element to get</param>
        /// <returns>The AbstractCore in question or null if the index was out of range.</returns>
        AbstractCommsCore GetItemByIndex(int index);
        /// <summary>
        /// Gets the item by name and returns its AbstractCore
        /// </summary>
        /// <param name="name">The name of the element to get</param>
        /// <returns>The AbstractCore in question or null if the name was not found.</returns>
        AbstractCommsCore GetItemByName(string name);
        /// <summary>
        /// Forwards a command to the primary core.
        /// </summary>
        /// <param name="parameterID">Parameter ID to send.</param>
        /// <param name="command">Command to send.</param>
        /// <param name="data">Data to send, if required.</param>
        void SendCommand(int parameterID, PLFCommand command, int data);
        /// <summary>
        /// Sends configuration specfied in rawData to the comms core, possibly as a recipe.
        /// This version is for Legacy configuration without a device target fields.
        /// It will throw an ArgumentException if the target device ID is incorrect.
        /// </summary>
        /// <param name="rawData">The raw configuration datagram</param>
        /// <param name="sendAsRecipe">If true, the configuration update will be sent as a recipe command</param>
        /// <exception cref="ArgumentException">
        /// Parameter Raw Data first byte shows as {0} which is an unrecognised target device ID.
        /// </exception>
        void SendConfiguration(byte[] rawData, bool sendAsRecipe);
        /// <summary>
        /// Sends configuration specfied in rawData to the comms core
        /// for use with itself or a non-managed device.
        /// This version of sendconfiguration calls for configuration intended 
        /// for the comms core or a non-managed device so the target is not 
        /// checked by the comms core before passing on the call.
        /// </summary>
        /// <param name="rawData">The raw configuration datagram</param>
        /// <exception cref="ArgumentException">
        /// Parameter Raw Data length is incorrect. Must be at least 6.
        /// Or... Expanded Datagram is not a valid length, minimum of 10 bytes required.
        /// </exception>
        void SendExpandedConfiguration(byte[] rawData);
        /// <summary>
        /// Sends datagramm asking the NIM to send us a heartbeat as the
        /// other side has not sent one in the last second.
        /// </summary>
        /// <param name="rawData">data to send NIM heartbeat</param>
        void SendNIMHeartbeat(byte[] rawData);
        /// <summary>
        /// Sends the data specified as a parameter request.
        /// </summary>
        /// <param name="rawData">The data to send</param>
        void SendParameter(byte[] rawData);
        /// <summary>
        /// Utility function to send a full timestamp SNVT to the NIM, then equipment.
        /// </summary>
        /// <param name="timeStamp">The time to send.</param>
        void SendTimestamp(DateTime timeStamp);
        /// <summary>
        /// Fired whenever a parameter update is received from a comms core.
        /// </summary>
        event EventHandler<GotParameterEventArgs> GotParameter;
        /// <summary>
        /// Fired when all configuration data has been received from a comms core.
        /// </summary>
        event EventHandler<GotConfigurationEventArgs> GotConfiguration;
        /// <summary>
        /// Fired when a comms core is added to the list
        /// </summary>
        event EventHandler<CommsCoreEventArgs> CommsCoreAdded;
        /// <summary>
        /// Fired when a comms core is removed from the list
        /// </summary>
        event EventHandler<CommsCoreEventArgs> CommsCoreRemoved;
        /// <summary>
        /// Fired whenever a new device, not necessarily identified is added to the comms core
        /// </summary>
        event EventHandler<CoreDeviceEventArgs> DeviceAdded;
        /// <summary>
        /// Fired whenever a new device has been identified.
        /// </summary>
        event EventHandler<CoreDeviceEventArgs> DeviceIdentified;
        /// <summary>
        /// Fired whenever a previously identified device is removed from a comms core. 
        /// </summary>
        event EventHandler<CoreDeviceEventArgs> DeviceRemoved;
        /// <summary>
        /// Fired whenever the comms link alerts for a given comms core have changed. This simply indicates the set has changed- it
        /// does not indicate which alerts have been set or cleared.
        /// </summary>
        event EventHandler<CommsCoreEventArgs> AlertsChanged;
        /// <summary>
        /// Fired when a run state is changed for a comms core.
        /// </summary>
        event EventHandler<CommsCoreEventArgs> RunStatesChanged;
        /// <summary>
        /// Fired when a serial number is changed on a comms core.
        /// </summary>
        event EventHandler<CommsCoreEventArgs> SerNumChanged;
        /// <summary>
        /// Fired when a core name changes
        /// </summary>
        event EventHandler<CommsCoreEventArgs> CoreNameChanged;
        /// <summary>
        /// Retrieves a device by looking up its GUID
        /// </summary>
        /// <param name="id">the id to look for</param>
        /// <returns>the device or null if not found</returns>
        Device GetDeviceById(Guid id);
    }
}
