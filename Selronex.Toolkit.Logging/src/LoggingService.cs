namespace Selronex.Toolkit.Logging
{
    /// <summary>
    /// The application's logging service, for code that isn't handed one.
    /// </summary>
    public static class LoggingService
    {
        private static ILoggingService instance;

        public static ILoggingService Instance
        {
            get { return instance ?? (instance = new NlogProvider()); }
            set { instance = value; }
        }
    }
}
