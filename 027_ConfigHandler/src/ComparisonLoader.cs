using System;
using System.Collections.Generic;
using Selronex.Toolkit.CustomControls;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;

/// <summary>
/// Loads the messages of each set into messagesBySet and builds a comparison for each item. It
/// reports progress through the Progress event.
/// </summary>
internal class ComparisonLoader
{
    #region [==== Member Variables  ====]

    private readonly ILoggingService loggingService;
    private List<string> setPaths;
    private Dictionary<string, List<ConfigurationMessage>> messagesBySet;
    private List<MessageComparison> comparisons;
    private int processedCount;
    /// <summary>
    /// processedCount against totalCount gives the fraction of work reported by Progress.
    /// </summary>
    private int totalCount;
    private bool cancelled;

    #endregion

    public event EventHandler<ProgressEventArgs> Progress;
}
