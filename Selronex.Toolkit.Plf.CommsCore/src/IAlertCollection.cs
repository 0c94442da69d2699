using System;
using JetBrains.Annotations;
using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// Interface for General Alert handling throughout the PLF
    /// </summary>
    public interface IAlertCollection
    {
        #region Notifications/Events

        /// <summary>
        /// NewAlert is raised when a new <see cref="Alert"/> (alertType = device alert or parameter alert) becomes active.
        /// </summary>
        event EventHandler<AlertEventArgs> NewAlert;

        /// <summary>
        /// AlertCleared is raised when an <see cref="Alert"/> (alertType = device alert or parameter alert) ceases.
        /// </summary>
        event EventHandler<AlertEventArgs> AlertCleared;

        /// <summary>
        /// AlertUpdated is raised when an <see cref="Alert"/> (alertType = device alert or parameter alert) changes.
        /// </summary>
        event EventHandler<AlertEventArgs> AlertUpdated;

        /// <summary>
        /// AlertDeleting is raised when an <see cref="Alert"/> (alertType = device alert or parameter alert) has been deleted
        /// </summary>
        event EventHandler<AlertEventArgs> AlertDeleting;

        #endregion


        /// <summary>
        /// Gets the <see cref="Alert"/> with the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        [CanBeNull]
        Alert this[int index] { get; }


        /// <summary>
        /// Gets the <see cref="Alert" /> specified by the ParameterReference, SNVT and DateTime.
        /// </summary>
        /// <param name="pRef">the ParameterReference of the alert</param>
        /// <param name="snvt">the SNVT of the alert</param>
        /// <param name="started">the start time of the alert</param>
        /// <returns>The alert that matches the paramters specified or null if no match was found</returns>
        [CanBeNull]
        Alert this[ParameterReference pRef, int snvt, DateTime started] { get; }

        /// <summary>
        /// Gets the number of Alerts contained.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Allows the alert container to be cleared.
        /// </summary>
        /// <returns>Count of cleared alerts.</returns>
        int DeleteAllAlerts();

        /// <summary>
        /// Allows the deletion of all non-live <see cref="Alert"/> (alertType = device alert or parameter alert) items.
        /// </summary>
        /// <returns>Count of removed alerts.</returns>
        int DeleteFinishedAlerts();

        /// <summary>
        /// Allows deletion of the <see cref="Alert" /> (alertType = device alert or parameter alert) specified by alertRef
        /// </summary>
        /// <param name="alertRef">the alert to delete</param>
        bool DeleteAlert(Alert alertRef);

        /// <summary>
        /// Allows deletion of the <see cref="Alert" /> (alertType = device alert or parameter alert) specified by the ParameterReference, SNVT and DateTime.
        /// </summary>
        /// <param name="pRef">the ParameterReference of the alert</param>
        /// <param name="snvt">the SNVT of the alert</param>
        /// <param name="start">the start time of the alert</param>
        bool DeleteAlert(ParameterReference pRef, int snvt, DateTime start);

        /// <summary>
        /// Allows the number of <see cref="Alert"/> (alertType = device alert or parameter alert) items
        /// within the container that are live to be cleared.
        /// </summary>
        /// <returns>Count of cleared alerts.</returns>
        int ClearAllAlerts();

        /// <summary>
        /// Returns a List containing (a copy of) each of the <see cref="Alert"/> (alertType = device alert or parameter alert) items
        /// within the container.
        /// </summary>
        /// <returns>List containing each of the alert items in the container.</returns>
        List<Alert> ToList();
    }
}
