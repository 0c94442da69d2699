/*
 * Presents the static CommsCores registry as a list of cores and re-raises its static events as
 * instance events. Reads such as IndexOf, Contains, CopyTo and enumeration each work on a fresh
 * snapshot from CommsCores.ToList, so changes made afterwards do not affect them. Adding and
 * removing go straight to the registry, which raises CommsCoreAdded or CommsCoreRemoved. Sends
 * without an explicit core go to the first core (index 0), and CommsCores.SendOnPrimary throws
 * InvalidOperationException when there is none. The class also acts as its own enumerator through
 * position, MoveNext, Current and Reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.MessageParser.Commands;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// The <see cref="ICommsCores"/> service the program registers: the program's comms cores
    /// (<see cref="CommsCores"/>) as a list, with their events.
    /// </summary>
    public class CommsCoreList : ICommsCores
    {
        /// <summary>
        /// Index used by MoveNext and Current. At -1, before the first MoveNext, Current is null.
        /// </summary>
        private int position = -1;

        /// <summary>
        /// Each handler passes on the original sender, which for core events is the core itself,
        /// not this list.
        /// </summary>
        public CommsCoreList()
        {
            CommsCores.GotParameter += (s, e) => this.GotParameter?.Invoke(s, e);
            CommsCores.GotConfiguration += (s, e) => this.GotConfiguration?.Invoke(s, e);
            CommsCores.CommsCoreAdded += (s, e) => this.CommsCoreAdded?.Invoke(s, e);
            CommsCores.CommsCoreRemoved += (s, e) => this.CommsCoreRemoved?.Invoke(s, e);
            CommsCores.DeviceAdded += (s, e) => this.DeviceAdded?.Invoke(s, e);
            CommsCores.DeviceIdentified += (s, e) => this.DeviceIdentified?.Invoke(s, e);
            CommsCores.DeviceRemoved += (s, e) => this.DeviceRemoved?.Invoke(s, e);
            CommsCores.SerNumChanged += (s, e) => this.SerNumChanged?.Invoke(s, e);
            CommsCores.CoreNameChanged += (s, e) => this.CoreNameChanged?.Invoke(s, e);
        }

        public event EventHandler<GotParameterEventArgs> GotParameter;

        public event EventHandler<GotConfigurationEventArgs> GotConfiguration;

        public event EventHandler<CommsCoreEventArgs> CommsCoreAdded;

        public event EventHandler<CommsCoreEventArgs> CommsCoreRemoved;

        public event EventHandler<CoreDeviceEventArgs> DeviceAdded;

        public event EventHandler<CoreDeviceEventArgs> DeviceIdentified;

        public event EventHandler<CoreDeviceEventArgs> DeviceRemoved;

        public event EventHandler<CommsCoreEventArgs> AlertsChanged;

        public event EventHandler<CommsCoreEventArgs> RunStatesChanged;

        public event EventHandler<CommsCoreEventArgs> SerNumChanged;

        public event EventHandler<CommsCoreEventArgs> CoreNameChanged;

        public bool AnyIdentifiedDevices
        {
            get { return this.IdentifiedDeviceCount > 0; }
        }

        public int IdentifiedDeviceCount
        {
            get { return CommsCores.IdentifiedDeviceCount; }
        }

        public int Count
        {
            get { return CommsCores.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public AbstractCommsCore Current
        {
            // Null whenever position is outside the registry, for example before MoveNext or after
            // it has returned false.
            get { return CommsCores.GetItemByIndex(this.position); }
        }

        object IEnumerator.Current
        {
            get { return this.Current; }
        }

        public AbstractCommsCore this[int index]
        {
            get
            {
                // Unlike GetItemByIndex, an index out of range throws ArgumentOutOfRangeException
                // from the snapshot list instead of returning null.
                return CommsCores.ToList()[index];
            }

            set
            {
                // Cores can be added and removed but not replaced in place.
                throw new NotSupportedException("Remove the core and add another");
            }
        }

        public AbstractCommsCore GetCoreForDevice(Device dev)
        {
            return CommsCores.GetCoreForDevice(dev);
        }

        public AbstractCommsCore GetItemByIndex(int index)
        {
            return CommsCores.GetItemByIndex(index);
        }

        public AbstractCommsCore GetItemByName(string name)
        {
            return CommsCores.GetItemByName(name);
        }

        public Device GetDeviceById(Guid id)
        {
            return CommsCores.GetDeviceById(id);
        }

        public void SendCommand(int parameterID, PLFCommand command, int data)
        {
            CommsCores.SendOnPrimary(Requests.Command(parameterID, command, data));
        }

        public void SendConfiguration(byte[] rawData, bool sendAsRecipe)
        {
            // The data must hold at least the configuration header before its first two bytes can
            // be read as a target.
            if (rawData == null || rawData.Length < ConfigurationMessage.HeaderLength)
            {
                throw new ArgumentException("Parameter Raw Data length is incorrect. Must be at least " + ConfigurationMessage.HeaderLength + ".", nameof(rawData));
            }

            // The first two bytes name the target parameter, and it must belong to a device the
            // first core has found. Otherwise ArgumentException is raised and nothing is sent.
            int target = WireFormat.ReadUInt16(rawData, 0);
            AbstractCommsCore primary = CommsCores.GetItemByIndex(0);
            if (primary == null || primary.DeviceIdentifier.Devices.ForParameter(target) == null)
            {
                throw new ArgumentException(string.Format("Parameter Raw Data first bytes show {0}, which is an unrecognised target device ID.", target), nameof(rawData));
            }

            // Goes through the core's Send, which drops the message with a debug log when the link
            // is not enabled. This sends directly rather than through SendOnPrimary, whose
            // InvalidOperationException is not used here.
            primary.Send(new OutgoingMessage(EnvtMessageType.Configuration, rawData));
        }

        public void SendExpandedConfiguration(byte[] rawData)
        {
            // Null or shorter than 10 bytes throws ArgumentException before anything is sent.
            if (rawData == null || rawData.Length < 10)
            {
                throw new ArgumentException("Expanded Datagram is not a valid length, minimum of 10 bytes required.", nameof(rawData));
            }

            CommsCores.SendOnPrimary(new OutgoingMessage(EnvtMessageType.ExpandedConfiguration, rawData));
        }

        public void SendNIMHeartbeat(byte[] rawData)
        {
            CommsCores.SendOnPrimary(new OutgoingMessage(EnvtMessageType.Heartbeat, rawData));
        }

        public void SendParameter(byte[] rawData)
        {
            CommsCores.SendOnPrimary(new OutgoingMessage(EnvtMessageType.Parameter, rawData));
        }

        public void SendTimestamp(DateTime timeStamp)
        {
            CommsCores.SendOnPrimary(Requests.Timestamp(timeStamp));
        }

        public int IndexOf(AbstractCommsCore item)
        {
            return CommsCores.ToList().IndexOf(item);
        }

        public void Insert(int index, AbstractCommsCore item)
        {
            CommsCores.Add(item);
        }

        public void RemoveAt(int index)
        {
            // An index out of range yields null, which the registry does not hold, so nothing is
            // removed.
            CommsCores.Remove(CommsCores.GetItemByIndex(index));
        }

        public void Add(AbstractCommsCore item)
        {
            CommsCores.Add(item);
        }

        public void Clear()
        {
            // Removes from a snapshot, so the registry can change during the loop.
            // CommsCoreRemoved is raised once per core.
            foreach (AbstractCommsCore core in CommsCores.ToList())
            {
                CommsCores.Remove(core);
            }
        }

        public bool Contains(AbstractCommsCore item)
        {
            return CommsCores.ToList().Contains(item);
        }

        public void CopyTo(AbstractCommsCore[] array, int arrayIndex)
        {
            CommsCores.ToList().CopyTo(array, arrayIndex);
        }

        public bool Remove(AbstractCommsCore item)
        {
            return CommsCores.Remove(item);
        }

        public IEnumerator<AbstractCommsCore> GetEnumerator()
        {
            return CommsCores.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public bool MoveNext()
        {
            // Each call moves one step, and the count is read again on every call. With 2 cores,
            // positions 0 and 1 return true and 2 returns false.
            return ++this.position < CommsCores.Count;
        }

        public void Reset()
        {
            this.position = -1;
        }

        public void Dispose()
        {
            // Disposing only resets the enumerator position, so the list stays usable and its
            // event subscriptions stay in place.
            this.Reset();
        }
    }
}
