namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// The timings for the ConfigHandlerSettings
    /// </summary>
    public class ConfigHandlerSettings
    {
        /// <summary>
        /// The acquire's timings and limits: two seconds per reply, at most 200 requests.
        /// </summary>
        public ConfigHandlerSettings()
        {
            Acquire_TimeoutMsecs = 2000;
            Acquire_SYS_MaxCfgReqs = 200;
        }

        #region Method - Observers

        /// <summary>
        /// The time in milliseconds to wait for any individual packet to system before giving up
        /// </summary>
        public int Acquire_TimeoutMsecs { get; set; }

        /// <summary>
        /// Largest number of config requests per acquire for the system.
        /// </summary>
        public int Acquire_SYS_MaxCfgReqs { get; set; }

        /// <summary>
        /// Time in milliseconds to wait in between individual SEND requests
        /// for the slow system
        /// </summary>
        public int Acquire_SYS_PauseTimeMsecsSlowSystem { get; set; }

        /// <summary>
        /// Time in milliseconds to wait in between individual SEND requests
        /// for the fast system
        /// </summary>
        public int Acquire_SYS_PauseTimeMsecsFastSystem { get; set; }

        /// <summary>
        /// Largest number of config requests per acquire for each recipe handler variant.
        /// </summary>
        public int Acquire_RHSC_MaxCfgReqs { get; set; }

        public int Acquire_RHTIM_MaxCfgReqs { get; set; }
        #endregion

        #region Method - Mutators

        /// <summary>
        /// The time in milliseconds to wait for any individual packet to system before giving up
        /// </summary>
        public int Apply_TimeoutMsecs { get; set; }

        /// <summary>
        /// Largest number of config requests per apply.
        /// </summary>
        public int Apply_MaxCfgReqs { get; set; }

        /// <summary>
        /// Time in milliseconds to wait in between individual SEND and GET_RESPONSE responses
        /// for a slow system
        /// </summary>
        public int Apply_SYS_PauseTimeMsecsSlowSystem { get; set; }

        /// <summary>
        /// Time in milliseconds to wait in between individual SEND and GET_RESPONSE responses
        /// for a fast system
        /// </summary>
        public int Apply_SYS_PauseTimeMsecsFastSystem { get; set; }

        /// <summary>
        /// Largest number of config sends to the recipe handler.
        /// </summary>
        public int Apply_RH_MaxCfgSends { get; set; }

        #endregion
    }
}
