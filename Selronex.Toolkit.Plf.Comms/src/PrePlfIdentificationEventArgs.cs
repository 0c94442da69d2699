namespace Selronex.Toolkit.Plf.Comms
{
    using System;

    /// <summary>
    /// Provide information about an identification event.
    /// </summary>
    public class PrePlfIdentificationEventArgs : EventArgs
    {
        /// <summary>
        /// The base id.
        /// </summary>
        private readonly int baseId;

        /// <summary>
        /// The generation.
        /// </summary>
        private readonly int generation;

        public PrePlfIdentificationEventArgs(int baseId, int generation)
        {
            this.baseId = baseId;
            this.generation = generation;
        }

        /// <summary>
        /// Gets the base id.
        /// </summary>
        /// <value>The base id.</value>
        public int BaseId
        {
            get { return this.baseId; }
        }

        /// <summary>
        /// Gets the generation.
        /// </summary>
        /// <value>The generation.</value>
        public int Generation
        {
            get { return this.generation; }
        }
    }
}
