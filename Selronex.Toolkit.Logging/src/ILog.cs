namespace Selronex.Toolkit.Logging
{
    /// <summary>
    /// A logger behind the <see cref="ILoggingService"/> facade.
    /// </summary>
    public interface ILog : ILoggingService
    {
    }
}
