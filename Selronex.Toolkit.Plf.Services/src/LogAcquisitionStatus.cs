namespace Selronex.Toolkit.Plf.Services
{
    /// <summary>
    /// Where the acquisition of one device log stands.
    /// </summary>
    public enum LogAcquisitionStatus
    {
        Waiting,
        Acquiring,
        Acquired,
        Cancelled,
        Error,
    }
}
