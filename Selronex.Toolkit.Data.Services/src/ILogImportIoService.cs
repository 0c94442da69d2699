/*
 * Contract for opening a log file system from a URI.
 */
namespace Selronex.Toolkit.Data.Services
{
    using System;
    using Selronex.Toolkit.Logging;

    public interface ILogImportIoService
    {
        ILogFileSystem Create(Uri uri, ILoggingService loggingService);
    }
}
