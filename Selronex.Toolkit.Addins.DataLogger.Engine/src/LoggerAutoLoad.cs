/*
 * Startup command that creates a status manager for the status bar service and registers it,
 * logging any failure instead of letting Run throw.
 */
using Selronex.Toolkit.Modules.Core.Services;
using Selronex.Toolkit.Logging;
using ICSharpCode.Core;
using CommonServiceLocator;

namespace Selronex.Toolkit.Addins.DataLogger.Engine
{
  /// <summary>
  /// Class to load the Datalogger Engine on startup/runtime
  /// </summary>
  public class LoggerAutoLoad : AbstractCommand
  {
    private StatusManager _statusManager;

    public override void Run()
    {
      ILoggingService loggingService = Locator.GetInstance<ILoggingService>();

      // Only creation and registration are guarded, so a failure resolving the logging service
      // above still escapes Run.
      try
      {
        _statusManager = new StatusManager(Locator.GetInstance<IStatusBarService>());
        _statusManager.Register();
      }
      catch (System.Exception e)
      {
        loggingService.LogError(e);
      }
    }
  }
}
