using System;
namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// Interface to count alert conditions.
    /// </summary>
    public interface IAlertCounter
    {
        /// <summary>
        /// Returns count of Alerts contained.
        /// </summary>
        /// <value>The count all alerts.</value>
        /// <remarks>
        /// Counts all the alert in container.
        /// </remarks>
        int CountAllAlerts { get; }
        /// <summary>
        /// Returns the count of live alerts in the container.
        /// </summary>
        /// <value>The count all live.</value>
        /// <remarks>
        /// Counts all the live alert in container.
        /// </remarks>
        int CountAllLive { get; }
        /// <summary>
        /// Count of alerts in Container that are over.
        /// </summary>
        /// <value>The count all over.</value>
        /// <remarks>
        /// Counts all the over alert in container.
        /// </remarks>
        int CountAllOver { get; }

        /// <summary>
        /// Returns the alert count with a certain priority
        /// </summary>
        /// <param name="priority">Priority (Extreme = 1, Major = 2, Minor = 3) .</param>
        /// <returns>
        /// Alert count.
        /// </returns>
        int CountAtPriority(int priority);

        /// <summary>
        /// Gets the number of Live Alerts with the specified priority.
        /// </summary>
        /// <param name="priority">Priority (Extreme = 1, Major = 2, Minor = 3) </param>
        /// <returns>
        /// count of Live Alerts.
        /// </returns>
        int CountLiveAtPriority(int priority);

        /// <summary>
        /// Gets the number of Over alert with the specified priority.
        /// </summary>
        /// <param name="priority">Priority (Extreme = 1, Major = 2, Minor = 3) </param>
        /// <returns>
        /// count of Over Alerts.
        /// </returns>
        int CountOverAtPriority(int priority);

        /// <summary>
        /// Occurs when CountsChanged is raised, used for error popups, etc..
        /// </summary>
        event EventHandler CountsChanged;
    }
}
