namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// A slow result reports on the passing or failing a test that takes time to complete.
    /// </summary>
    public enum SlowResult
    {
        /// <summary>
        /// Test has not been started.
        /// </summary>
        NotStarted,

        /// <summary>
        /// Test is still working.
        /// </summary>
        StillWorking,

        /// <summary>
        /// Test has completed and the object under test has passed.
        /// </summary>
        Pass,

        /// <summary>
        /// Test has completed and the object under test has failed.
        /// </summary>
        Fail
    }
}
