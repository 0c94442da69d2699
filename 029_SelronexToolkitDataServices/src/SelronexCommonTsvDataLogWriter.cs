namespace Selronex.Toolkit.Data.Services
{
    using System.Threading;

    /// <summary>
    /// Write a parameter data log as TSV documents
    /// </summary>
    public class SelronexCommonTsvDataLogWriter : ParameterDataLogWriter
    {
        /// <summary>
        /// Not readonly, so the token can be reassigned after construction.
        /// </summary>
        private CancellationToken cancellationToken;
    }
}
