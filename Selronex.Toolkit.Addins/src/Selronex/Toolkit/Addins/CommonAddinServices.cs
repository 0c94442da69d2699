namespace Selronex.Toolkit.Addins
{
    using System;
    using System.Threading;
    using CommonServiceLocator;
    using Modules.Licensing;
    using Plf.CommsCore;
    using Toolkit.Logging;

    /// <summary>
    /// The services the add-in controls share, taken from the program's service locator.
    /// </summary>
    internal static class CommonAddinServices
    {
        /// <summary>
        /// Gets the licence service.
        /// </summary>
        internal static ILicenceService LicenceService => ServiceLocator.Current.GetInstance<ILicenceService>();

        /// <summary>
        /// Gets the device selector.
        /// </summary>
        internal static IDeviceSelector DeviceSelectorService => ServiceLocator.Current.GetInstance<IDeviceSelector>();

        /// <summary>
        /// Gets the logging service.
        /// </summary>
        internal static ILoggingService Log => ServiceLocator.Current.GetInstance<ILoggingService>();

        /// <summary>
        /// Gets the scheduling service, which runs work on the user interface thread.
        /// </summary>
        internal static Scheduler SchedulingService { get; } = new Scheduler();

        /// <summary>
        /// Runs work on the user interface's synchronisation context.
        /// </summary>
        internal sealed class Scheduler
        {
            /// <summary>
            /// The user interface's synchronisation context: the last one a call came from.
            /// </summary>
            private SynchronizationContext context;

            /// <summary>
            /// Runs an action with its argument on the user interface thread: straight away when the
            /// call comes from it (or there is no user interface), else posted to it.
            /// </summary>
            internal void GenericInvocationOnUISynchronisationContext(Action<object> action, object state)
            {
                SynchronizationContext current = SynchronizationContext.Current;
                if (current != null)
                {
                    this.context = current;
                }

                if (current != null || this.context == null)
                {
                    action(state);
                }
                else
                {
                    this.context.Post(s => action(s), state);
                }
            }
        }
    }
}
