namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Write a parameter data log in DataLens format
    /// </summary>
    public class DataLensDataLogWriter : ParameterDataLogWriter
    {
        /// <summary>
        /// Readonly, so this writer keeps one repository for its whole lifetime.
        /// </summary>
        private readonly ISessionDataRepository sqlLite;
    }
}
