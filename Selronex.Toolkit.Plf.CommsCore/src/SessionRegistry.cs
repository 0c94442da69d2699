/*
 * Static registry holding a list of CommsDeviceSession objects, a syncRoot object, a worker thread
 * and a logging service shared process-wide.
 */
using System.Collections.Generic;
using System.Threading;
using Selronex.Toolkit.Logging;

#nullable disable
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal static class SessionRegistry
  {
    private static object syncRoot;
    private static readonly List<CommsDeviceSession> sessions;
    private static Thread workerThread;
    private static readonly ILoggingService loggingService;
  }
}
