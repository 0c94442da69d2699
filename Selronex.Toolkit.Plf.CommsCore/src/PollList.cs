/*
 * Polls a round-robin list of configuration and parameter references: each timer tick sends one
 * request to the comms core of the next item. Adding an item subscribes the list once to that
 * item's core answer events and starts the timer on the first add. With GetOnceOnly, the answer
 * handlers drop the matching items. The items and cores collections each have their own lock,
 * since ticks run on thread-pool threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// Polls a list of configurations and parameters on their comms cores, one item every Period
    /// milliseconds in turn. With GetOnceOnly an item leaves the list once its answer came.
    /// </summary>
    public class PollList : IDisposable
    {
        private readonly List<object> items = new List<object>();

        /// <summary>
        /// Cores whose GotConfiguration and GotParameter events this list handles; the set keeps
        /// each core subscribed at most once, so Dispose can unsubscribe exactly those.
        /// </summary>
        private readonly HashSet<AbstractCommsCore> cores = new HashSet<AbstractCommsCore>();

        private Timer timer;

        /// <summary>
        /// Index of the item to poll next; Poll wraps it with a modulo, so items removed between
        /// ticks never push it out of range.
        /// </summary>
        private int next;

        /// <summary>Gets or sets a value indicating whether each item is dropped once it has been answered.</summary>
        public bool GetOnceOnly { get; set; }

        /// <summary>Gets or sets the time between two polls, in milliseconds.</summary>
        public int Period { get; set; } = 200;

        /// <summary>Gets the number of items still to poll.</summary>
        public int Count
        {
            get
            {
                lock (this.items)
                {
                    return this.items.Count;
                }
            }
        }

        /// <summary>Adds a configuration to poll.</summary>
        public void Add(ConfigurationReference configuration)
        {
            this.AddItem(configuration, configuration.Core);
        }

        /// <summary>Adds a parameter to poll.</summary>
        public void Add(ParameterReference parameter)
        {
            this.AddItem(parameter, parameter.Core);
        }

        /// <summary>Stops polling every item.</summary>
        public void Clear()
        {
            lock (this.items)
            {
                this.items.Clear();
            }
        }

        /// <summary>Stops polling.</summary>
        public void Dispose()
        {
            this.Clear();
            this.timer?.Dispose();
            this.timer = null;
            lock (this.cores)
            {
                foreach (AbstractCommsCore core in this.cores)
                {
                    core.GotConfiguration -= this.OnGotConfiguration;
                    core.GotParameter -= this.OnGotParameter;
                }

                this.cores.Clear();
            }
        }

        private void AddItem(object item, AbstractCommsCore core)
        {
            lock (this.items)
            {
                // Contains uses the references' Equals, so a second reference with the same core
                // and parameter id with offset (and configuration id) is not added again.
                if (!this.items.Contains(item))
                {
                    this.items.Add(item);
                }
            }

            lock (this.cores)
            {
                if (core != null && this.cores.Add(core))
                {
                    core.GotConfiguration += this.OnGotConfiguration;
                    core.GotParameter += this.OnGotParameter;
                }
            }

            if (this.timer == null)
            {
                // Period is only read here: the timer starts with no delay and keeps that period,
                // so setting Period later does not change it; the timer keeps ticking while the
                // list is empty.
                this.timer = new Timer(this.Poll, null, 0, this.Period);
            }
        }

        private void Poll(object state)
        {
            object item;
            lock (this.items)
            {
                if (this.items.Count == 0)
                {
                    return;
                }

                // Example: with next at 4 and three items left after removals, 4 % 3 = 1, so item
                // 1 is polled and next becomes 2.
                this.next %= this.items.Count;
                item = this.items[this.next++];
            }

            // The request is sent outside the lock so a slow core call does not hold up Add or the
            // answer handlers.
            var configuration = item as ConfigurationReference;
            if (configuration != null)
            {
                configuration.Core?.PollForConfiguration((ushort)configuration.ParameterIdWithOffset, configuration.ConfigurationId);
                return;
            }

            var parameter = (ParameterReference)item;
            parameter.Core?.PollForParameter((ushort)parameter.ParameterIdWithOffset);
        }

        private void OnGotConfiguration(object sender, GotConfigurationEventArgs e)
        {
            if (!this.GetOnceOnly)
            {
                return;
            }

            lock (this.items)
            {
                // Matches on the sending core plus the message's parameter id with offset and
                // configuration id, the same fields ConfigurationReference.Equals compares.
                this.items.RemoveAll(i => i is ConfigurationReference c && c.Core == sender
                    && c.ParameterIdWithOffset == e.Message.ParameterIdWithOffset && c.ConfigurationId == e.Message.ConfigurationId);
            }
        }

        private void OnGotParameter(object sender, GotParameterEventArgs e)
        {
            if (!this.GetOnceOnly)
            {
                return;
            }

            lock (this.items)
            {
                this.items.RemoveAll(i => i is ParameterReference p && p.Core == sender && p.ParameterIdWithOffset == e.Message.ParameterIdWithOffset);
            }
        }
    }
}
