using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using ICSharpCode.Core;
using CommonServiceLocator;
using Selronex.Toolkit.Common;

namespace Selronex.Toolkit.Addins.DataLogger.Engine
{
  /// <summary>
  /// Logging agent class enabling device messages to be logged to the Message Viewer.
  /// Each Device is polled in turn to allow checking of a Device for new messages to be dumped.
  /// </summary>
  public static class LiveLogger
  {
    private const int PollIntervalMilliSecs = 500;

    private static LogMode _logMode = LogMode.Disabled;
    private static readonly List<CoreLogList> Cores = new List<CoreLogList>();

    private static readonly Thread PollThread;
    private static int _pollIndex;
    private static ILoggingService loggingService;

    /// <summary>
    /// Get/Set the log mode to determine how the logger is
    /// to monitor and log commuications from the Device
    /// </summary>
    public static LogMode LogMode
    {
      get => _logMode;
      set
      {
        // Setting the same mode again raises no LogModeChanged event.
        if (_logMode == value) return;
        _logMode = value;
        OnLogModeChanged();
      }
    }

    public static event EventHandler<EventArgs> LoggedItem = delegate { };

    internal static void OnLoggedItem()
    {
      LoggedItem(null, EventArgs.Empty);
    }

    public static event EventHandler LogModeChanged = delegate { };

    private static void OnLogModeChanged()
    {
      LogModeChanged(null, EventArgs.Empty);
    }

    /// <summary>
    /// Static Constructor for the datalogger agent
    /// </summary>
    static LiveLogger()
    {
      loggingService= ServiceLocator.Current.GetInstance<ILoggingService>();

      // In the designer the loader returns before the settings load, cores are added, events are
      // subscribed or the thread starts, leaving PollThread null.
      if (ControlUtils.InDesignModeByProcess())
      {
        return;
      }

      LoadLoggerSettings();
      AddAllCores();
      SubscribeEvents();
      // Background thread, so the endless poll loop never keeps the process alive at exit.
      PollThread = new Thread(LogPollLoop)
      {
        Name = "Datalogger Engine Poll Loop",
        IsBackground = true
      };
      PollThread.Start();
    }

    private static void HandleCoreAdded(object sender, CommsCoreEventArgs e)
    {
      // Null event args or a null core are ignored.
      if (e?.Core == null) return;

      try
      {
        AddCore(e.Core);
      }
      catch (Exception ex)
      {
        loggingService.LogError(ex);
      }
    }

    private static void HandleCoreRemoved(object sender, CommsCoreEventArgs e)
    {
      if (e?.Core == null) return;

      try
      {
        RemoveCore(e.Core);
      }
      catch (Exception ex)
      {
        loggingService.LogError(ex);
      }
    }

    /// <summary>
    /// Load any Logger Engine preferences from the application properties
    /// </summary>
    private static void LoadLoggerSettings()
    {
      int modeValue = 0;

      // Stored values 0, 1 and 2 map to Disabled, Normal and Intensive; any other value falls back
      // to Disabled.
      modeValue = PropertyService.Get("LiveLoggerMode", 0);
      switch (modeValue)
      {
        case 0:
        {
          // Sets the field directly, so loading the setting never raises LogModeChanged.
          _logMode = LogMode.Disabled;
          break;
        }
        case 1:
        {
          _logMode = LogMode.Normal;
          break;
        }
        case 2:
        {
          _logMode = LogMode.Intensive;
          break;
        }
        default:
        {
          _logMode = LogMode.Disabled;
          break;
        }
      }
    }

    private static void SubscribeEvents()
    {
      CommsCores.CommsCoreAdded += HandleCoreAdded;
      CommsCores.CommsCoreRemoved += HandleCoreRemoved;
    }

    private static void UnsubscribeEvents()
    {
      CommsCores.CommsCoreAdded -= HandleCoreAdded;
      CommsCores.CommsCoreRemoved -= HandleCoreRemoved;
    }

    /// <summary>
    /// Loopthread to cycle through all available Core Devices and dump any new messages if required
    /// </summary>
    private static void LogPollLoop()
    {
      // Runs for the life of the process, one poll step every 500 ms.
      while (true)
      {
        PollNextItem();
        Thread.Sleep(PollIntervalMilliSecs);
      }
    }

    private static void PollNextItem()
    {
      lock (Cores)
      {
        // Nothing is polled while disabled or with no cores, and the index is kept as it is.
        if (LogMode == LogMode.Disabled || Cores.Count == 0) return;

        // Resets the index when cores were removed since the last tick, so it never points past the
        // end of the list.
        if (_pollIndex >= Cores.Count) _pollIndex = 0;

        // Cores are added and removed from event handlers on other threads, so the list is only
        // read under the lock.
        if (Cores.Count > _pollIndex)
        {
          // Stays on the same core while it reports more items to dump; only when it returns false
          // does polling move on, so one busy core can hold the loop.
          if (!Cores[_pollIndex].PollNextItem())
            _pollIndex++;
        }
      }
    }

    private static void AddAllCores()
    {
      try
      {
        for (int i = 0; i < CommsCores.Count; i++)
        {
          AddCore(CommsCores.GetItemByIndex(i));
        }
      }
      catch (ActivationException ex)
      {
        Exception _exception = ex.GetBaseException();
        loggingService.LogError(_exception, DisplayOption.Logback);
        if (_exception.Message.ToLower().Contains("dbproviderfactories"))
        {
          loggingService.LogError($"EST is unable to proceed and will now shutdown. Machine.Config corruption detected. Please contact your local IM. {_exception.Message}");
        }
        else
        {
          loggingService.LogError($"EST is unable to proceed and will now shutdown due to an unknown configuration error. Please contact EST support.");
        }
        // Startup cannot continue after an activation failure, so the application is shut down
        // instead of running without cores.
        Startup.AppControl.Exit();
      }
      catch (Exception ex)
      {
        loggingService.LogError(ex, DisplayOption.Logback);
      }
    }

    private static void AddCore(AbstractCommsCore core)
    {
      if (core == null) return;

      lock (Cores)
      {
        CoreLogList thisItem = FindListForCore(core);
        // Adding a core that is already tracked is ignored, so each core has at most one list.
        if (thisItem == null) Cores.Add(new CoreLogList(core, loggingService));
      }
    }

    private static void RemoveCore(AbstractCommsCore core)
    {
      if (core == null) return;

      lock (Cores)
      {
        CoreLogList dispItem = FindListForCore(core);
        if (dispItem == null) return;

        // Removed from the poll list before disposal, so the loop does not pick up a disposed list
        // afterwards.
        Cores.Remove(dispItem);
        dispItem.Dispose();
      }
    }

    private static CoreLogList FindListForCore(AbstractCommsCore core)
    {
      return Cores.FirstOrDefault(t => t.Core == core);
    }
  }
}
