using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

    public ComparisonLoader(ILoggingService loggingService)
    {
        this.loggingService = loggingService;
    }

    /// <summary>
    /// The comparisons of the last load, one per configuration found in any of the sets.
    /// </summary>
    public List<MessageComparison> Comparisons
    {
        get
        {
            return comparisons;
        }
    }

    /// <summary>
    /// Reads each set file, then builds one comparison for each configuration (parameter id less
    /// the set's offset, and configuration id) in the order first met.
    /// </summary>
    public void Load(List<string> paths)
    {
        setPaths = paths;
        messagesBySet = new Dictionary<string, List<ConfigurationMessage>>();
        comparisons = new List<MessageComparison>();
        processedCount = 0;
        totalCount = paths.Count;
        foreach (string path in setPaths)
        {
            messagesBySet[path] = ConfigSetFileHandler.Read(path, 0).Sets.SelectMany(s => s.Configurations).ToList();
            processedCount++;
            Progress?.Invoke(this, new ProgressEventArgs(processedCount, totalCount, Path.GetFileNameWithoutExtension(path)));
        }
        foreach (var key in messagesBySet.Values.SelectMany(l => l).Select(m => new { m.ParameterIdWithOffset, m.ConfigurationId }).Distinct())
        {
            comparisons.Add(new MessageComparison(setPaths.Select(p => messagesBySet[p].FirstOrDefault(m => m.ParameterIdWithOffset == key.ParameterIdWithOffset && m.ConfigurationId == key.ConfigurationId)).ToList(), loggingService));
        }
    }
}
