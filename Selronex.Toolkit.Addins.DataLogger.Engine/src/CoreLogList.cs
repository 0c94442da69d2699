using ICSharpCode.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Logging;
using CommonServiceLocator;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Interfaces.Services;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Common;

namespace Selronex.Toolkit.Addins.DataLogger.Engine
{
    /// <summary>
    /// A container for parameter data lists and core objects
    /// </summary>
    internal class CoreLogList : IDisposable
    {

        private AbstractCommsCore targetCore;
        /// <summary>
        /// The core this class has been assigned to
        /// </summary>
        public AbstractCommsCore Core { get { return targetCore; } }

        private readonly ILoggingService loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
        private readonly IParameterDataService parameterDataService = ServiceLocator.Current.GetInstance<IParameterDataService>();
        private string serialNumber = null;
        private int systemID = -1;
        private readonly List<DeviceLogList> devices = new List<DeviceLogList>();
        private int pollIndex = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="targetCore">The core this object is doing date list for</param>
        public CoreLogList(AbstractCommsCore targetCore, ILoggingService loggingService)
        {
            // The passed-in service replaces the one taken from the service locator.
            if (loggingService == null) { throw new ArgumentNullException(nameof(loggingService)); }
            this.targetCore = targetCore;
            this.loggingService = loggingService;
            SubscribeEvents();
        }

        #region Destructor & dispose
        /// <summary>
        /// Destructor
        /// </summary>
        ~CoreLogList()
        {
            Dispose();
        }

        /// <summary>
        /// Dispose 
        /// </summary>
        public void Dispose()
        {
            // Errors from device removal are swallowed so that unsubscribing and releasing the
            // core still happen. This path also runs from the finalizer.
            try
            {
                RemoveAllDevices();
            }
            catch
            {
                //eat it
            }
            UnsubscribeEvents();
            // With the core cleared, a second Dispose finds it null and its UnsubscribeEvents
            // returns early.
            targetCore = null;
        }
        #endregion

        #region Polling methods

        /// <summary>
        /// Cycles through the devices one at a time. A device keeps the turn while it has
        /// parameters left to poll, and the index then moves on. After the last device the index
        /// resets and false is returned once per full cycle. For example, devices A and B with two
        /// parameters each give: poll A0, poll A1, advance, poll B0, poll B1, advance, false.
        /// </summary>
        internal bool PollNextItem()
        {
            if (devices == null || devices.Count == 0) return false;
            if (pollIndex < 0 || pollIndex >= devices.Count)
            {
                pollIndex = 0;
                return false;
            }
            int i = devices[pollIndex].GetParamToPoll();
            if (i < 0)
            {
                // The device has finished its own cycle or has nothing to poll, so this call still
                // returns true even though no poll request went out.
                pollIndex++;
            }
            else
            {
                // The value already includes the device's parameter offset added in
                // GetParamToPoll.
                targetCore.PollForParameter((ushort)i);
            }
            return true;
        }
        #endregion

        #region Data collection methods

        /// <summary>
        /// Determines what the system ID number to use for this instance of a logger session
        /// </summary>
        private void DetermineSystemId()
        {
            // -1 means no system yet. HandleGotParameter retries when it sees -1.
            if (targetCore == null || targetCore.DeviceIdentifier.Devices.CountIdentified <= 0)
            {
                systemID = -1;
                return;
            }
            string serNum = null;
            try
            {
                if (targetCore.SystemSerialNumberMonitor != null)
                    serNum = targetCore.SystemSerialNumberMonitor.SerialNumberSanitised;
            }
            catch (Exception ex) {
                loggingService.LogError(ex);
            }
            // An unchanged, non-empty serial keeps the current system. A null or empty serial
            // always goes on to AddSystem again.
            if (serialNumber == serNum && !string.IsNullOrEmpty(serNum))
                return;
            // The serial is stored before AddSystem runs, so if AddSystem throws, a repeat call
            // with the same non-empty serial returns early at the check above.
            serialNumber = serNum;
            try
            {
                systemID = parameterDataService.AddSystem(serialNumber, "PC logs", "", DateTime.Now);
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex);
            }
        }

        /// <summary>
        /// Setup an event for identified devices
        /// </summary>
        void SubscribeEvents()
        {
            // No events are attached inside the designer, so nothing is logged there.
            if (ControlUtils.InDesignModeByProcess()) { return; }
            if (targetCore == null) { return; }
            targetCore.DeviceIdentified += new EventHandler<CoreDeviceEventArgs>(HandleDeviceIdentified);
            targetCore.DeviceRemoved += new EventHandler<CoreDeviceEventArgs>(HandleDeviceRemoved);
            targetCore.GotParameter += new EventHandler<GotParameterEventArgs>(HandleGotParameter);
            targetCore.SerialNumberChanged += new EventHandler<CommsCoreEventArgs>(HandleSerNumChanged);
        }

        /// <summary>
        /// Disconnect event to stop the monitor listening
        /// </summary>
        void UnsubscribeEvents()
        {
            if (ControlUtils.InDesignModeByProcess()) { return; }
            if (targetCore == null) { return; }
            targetCore.DeviceIdentified -= new EventHandler<CoreDeviceEventArgs>(HandleDeviceIdentified);
            targetCore.DeviceRemoved -= new EventHandler<CoreDeviceEventArgs>(HandleDeviceRemoved);
            targetCore.GotParameter -= new EventHandler<GotParameterEventArgs>(HandleGotParameter);
            targetCore.SerialNumberChanged -= new EventHandler<CommsCoreEventArgs>(HandleSerNumChanged);
        }

        #endregion

        #region Device add & remove

        void AddAllDevices()
        {
            if (targetCore == null || targetCore.DeviceIdentifier == null || targetCore.DeviceIdentifier.Devices == null)
                return;
            foreach (Device d in targetCore.DeviceIdentifier.Devices)
                AddDevice(d);
        }

        void RemoveAllDevices()
        {
            try
            {
                systemID = -1;
                // Takes the first entry each time because RemoveDevice removes it from the list,
                // so a foreach here would fail once the list changes.
                while (devices.Count > 0)
                    RemoveDevice(devices[0]);
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, DisplayOption.AddAddinNameToMessage);
            }
        }

        DeviceLogList AddDevice(Device dev)
        {
            // Only recognised devices are logged. A null return makes HandleGotParameter drop the
            // message.
            if (dev == null || dev.Generation == 65536 || dev.Status != DeviceStatus.Identified)
                return null;
            DeviceLogList d = FindListForDevice(dev);
            if (d != null)
                return d;
            d = new DeviceLogList(dev);
            devices.Add(d);
            // The system ID is worked out before the device is registered, so the device is
            // recorded under the current system.
            DetermineSystemId();
            parameterDataService.AddDevice(systemID, dev);
            return d;
        }

        void RemoveDevice(Device dev)
        {
            RemoveDevice(FindListForDevice(dev));
        }

        void RemoveDevice(DeviceLogList d)
        {
            if (d == null)
                return;
            d.Dispose();
            devices.Remove(d);
        }

        DeviceLogList FindListForDevice(Device d)
        {
            for (int i = 0; i < devices.Count; i++)
            {
                if (devices[i].Device == d)
                    return devices[i];
            }
            return null;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Hook used to detect when the an identified device is detected in the current device identifier
        /// </summary>
        /// <param name="sender">The object that has raised the event</param>
        /// <param name="e">Arguments for the event</param>
        void HandleDeviceIdentified(object sender, Selronex.Toolkit.Plf.CommsCore.CoreDeviceEventArgs e)
        {
        }

        /// <summary>
        /// Hook used to detect when the an identified device is removed from the current device identifier
        /// </summary>
        /// <param name="sender">The object that has raised the event</param>
        /// <param name="e">Arguments for the event</param>
        void HandleDeviceRemoved(object sender, Selronex.Toolkit.Plf.CommsCore.CoreDeviceEventArgs e)
        {
            if (e == null)
                return;
            RemoveDevice(e.Device);
        }

        /// <summary>
        /// Hook used to detect when a parameter response has come in on the core
        /// </summary>
        /// <param name="sender">The object that has raised the event</param>
        /// <param name="e">Arguments for the event</param>
        void HandleGotParameter(object sender, GotParameterEventArgs e)
        {
            // When logging is disabled, devices are not auto-added either.
            if (LiveLogger.LogMode == LogMode.Disabled)
                return;
            if (e == null || e.Message == null || e.ParamRef == null)
                return;
            DeviceLogList d = FindListForDevice(e.ParamRef.Device);
            if (d == null)
            {
                // Devices are added on their first parameter response, not when they are
                // identified.
                d = AddDevice(e.ParamRef.Device);
                if (d == null)
                {
                    // do nothing
                    return;
                }
            }
            if (systemID == -1)
                DetermineSystemId();//attempt to figure out the system ID again
            if (d.ReceiveUpdate(targetCore, systemID, e.Message))//check that the instance is showing updata being saved
                LiveLogger.OnLoggedItem();//raise the update event
        }

        /// <summary>
        /// Hook used to detect when the serial number of the system has changed
        /// </summary>
        /// <param name="sender">The object that has raised the event</param>
        /// <param name="e">Arguments for the event</param>
        void HandleSerNumChanged(object sender, CommsCoreEventArgs e)
        {
            // Ignores serial changes raised for other cores.
            if (e == null || e.Core == null || e.Core != targetCore)
                return;
            if (LiveLogger.LogMode == LogMode.Disabled)
                return;
            //Finds the system again
            DetermineSystemId();
        }

        #endregion
    }

    /// <summary>
    /// A container for list of parameters to log
    /// </summary>
    internal class DeviceLogList : IDisposable
    {
        #region Fields

        private Device target;
        /// <summary>
        /// The device that this class is working with
        /// </summary>
        public Device Device { get { return target; } }

        /// <summary>
        /// Keys are strings, so poll order follows string order rather than numeric order. For
        /// example, "10_5" comes before "2_5".
        /// </summary>
        private readonly SortedList<string, ParameterLogController> parameters = new SortedList<string, ParameterLogController>();
        private int pollIndex = 0;

        private readonly ILoggingService loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
        #endregion

        #region Constructor & destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dev">Device that the list is being created for</param>
        public DeviceLogList(Device dev)
        {
            target = dev;
            AddAllParameters();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~DeviceLogList()
        {
            Dispose();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            RemoveAllParameters();
            target = null;
        }
        #endregion

        #region Device parameter methods

        /// <summary>
        /// Load basic parameter information from the core
        /// </summary>
        private void AddAllParameters()
        {
            if (target == null)
                return;
            //remove anything currently being monitored
            RemoveAllParameters();
            DeviceType dt = RepositoryData.DeviceTypes[target.Generation];
            ParameterDetails d = dt.GetParametersForVariant(target.IdentifiedVariant.ToDictionary());
            if (d == null)
                return;
            foreach (ParameterDetail pd in d)
                AddParameter(pd);
        }

        /// <summary>
        /// Remove all parameters being polled and logged
        /// </summary>
        private void RemoveAllParameters()
        {
            parameters.Clear();
        }

        /// <summary>
        /// Add a parameter to the core for polling and logging
        /// </summary>
        /// <param name="pd">The parameter to add</param>
        /// <returns>The parameter object created to do the work</returns>
        private ParameterLogController AddParameter(ParameterDetail pd)
        {
            if (pd == null)
                return null;
            //create the log
            ParameterLogController plog = new ParameterLogController(pd.ParameterId, pd.Snvt, pd.DefaultDelta, 10);
            string key = GetKey(pd.ParameterId, pd.Snvt);
            // SortedList.Add throws if two details share the same parameter ID and SNVT.
            parameters.Add(key, plog);
            return plog;
        }

        private ParameterLogController AddParameter(ParameterMessage pm)
        {
            if (pm == null)
                return null;
            string key = GetKey(pm.ParameterIdNoOffset, pm.Snvt);
            ParameterLogController plog = null;
            try
            {
                plog = new ParameterLogController(pm.ParameterIdNoOffset, pm.Snvt, 0, 10);
                parameters.Add(key, plog);
            }
            catch(Exception ex)
            {
                loggingService.LogError(ex);
            }
            return plog;
        }

        /// <summary>
        /// Retrieve the parameter log controller at the specifed index
        /// </summary>
        /// <param name="index">Stored valued position</param>
        /// <returns></returns>
        private ParameterLogController GetParameterByIndex(int index)
        {
            if (index >= 0 && index < parameters.Count)
                return parameters.Values[index];
            return null;
        }

        private string GetKey(int paramIdNoOffset, int snvt)
        {
            // Parameter 12 with SNVT 3 gives "12_3". Both the poll list and incoming responses use
            // the ID without the device offset.
            return paramIdNoOffset.ToString() + "_" + snvt.ToString();
        }

        #endregion

        #region Data update & poll methods

        internal int GetParamToPoll()
        {
            if (parameters == null || parameters.Count == 0)
                return -1;
            // On wrap, -1 is returned once so CoreLogList moves to the next device. The next call
            // starts again from 0.
            if (pollIndex < 0 || pollIndex >= parameters.Count)
            {
                pollIndex = 0;
                return -1;
            }
            ParameterLogController plc = GetParameterByIndex(pollIndex);
            // The index advances before the null check, so a missing entry is skipped rather than
            // retried.
            pollIndex++;
            if (plc == null)
                return -1;
            // Stored IDs exclude the offset. The device's offset is added back to form the ID sent
            // on the link.
            return plc.ParamIdNoOffset + target.ParameterOffset;
        }

        internal bool ReceiveUpdate(AbstractCommsCore CommsCore, int systemID, ParameterMessage pm)
        {
            string key = GetKey(pm.ParameterIdNoOffset, pm.Snvt);
            if (parameters.ContainsKey(key))
                return parameters[key].ReceiveUpdate(CommsCore, systemID, pm);
            else
            {
                // A response for a parameter not in the variant's list is added to the poll cycle
                // with a zero delta.
                ParameterLogController plc = AddParameter(pm);
                if (plc == null)
                    return false;
                return plc.ReceiveUpdate(CommsCore, systemID, pm);
            }
        }

        #endregion
    }
}
