using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;

/// <summary>
/// Comparison of configuration messages across sets. Count is read only.
/// </summary>
internal class MessageComparison : AbstractComparison<ConfigurationMessage>
{
    #region [==== Member Variables  ====]

    private readonly ILoggingService loggingService;
    private int count;
    private int index;

    #endregion

    public int Count
    {
        get
        {
            return count;
        }
    }
}
