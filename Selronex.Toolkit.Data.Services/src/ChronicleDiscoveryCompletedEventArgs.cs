using System;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Describes the event details of a completed device chronicle file system discovery
    /// operation
    /// </summary>
    /// <remarks>
    /// An exception event implies that some or all of the passed file system layout was not
    /// discovered, and no file to device mapping should be assumed
    /// </remarks>
    public class ChronicleDiscoveryCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds every failure raised during discovery; a set value means the discovered layout is
        /// incomplete and no file to device mapping should be relied on.
        /// </summary>
        private readonly AggregateException exceptions;

        /// <summary>
        /// Set together with the exceptions, so callers can test for failure without inspecting the
        /// aggregate.
        /// </summary>
        private readonly bool hasErrors;

        /// <summary>
        /// Distinguishes a cancelled discovery from a failed one; a cancelled run may also have
        /// found only part of the layout.
        /// </summary>
        private readonly bool isCancelled;

        /// <summary>
        /// Gets the exceptions encountered during device chronicle discovery, if any occurred
        /// </summary>
        public AggregateException Exceptions { get; }

        /// <summary>
        /// Gets a flag indicating whether this event's arguments represent an event
        /// that occurred due to an error
        /// </summary>
        public bool HasErrors { get; }

        /// <summary>
        /// Gets a flag indicating whether this event's arguments represent an event
        /// that occurred because the operation was cancelled prematurely
        /// </summary>
        public bool IsCancelled { get; }
    }
}
