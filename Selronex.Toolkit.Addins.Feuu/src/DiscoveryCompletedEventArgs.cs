/*
 * Passes the outcome of a discovery run to event handlers: the component data as an untyped
 * object, plus whether the run was cancelled.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu
{
    public class DiscoveryCompletedEventArgs : EventArgs
    {
        public DiscoveryCompletedEventArgs(object componentData, bool isCancelled)
        {
            ComponentData = componentData;
            IsCancelled = isCancelled;
        }

        public object ComponentData { get; private set; }

        public bool IsCancelled { get; private set; }
    }
}
