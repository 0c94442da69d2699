using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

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

    /// <summary>
    /// One configuration across the sets: its message in each set, null where a set lacks it.
    /// </summary>
    public MessageComparison(List<ConfigurationMessage> messagePerSet, ILoggingService loggingService)
    {
        this.loggingService = loggingService;
        innerList.AddRange(messagePerSet);
        count = innerList.Count;
        ConfigurationMessage first = GetFirstNonNull(innerList, out index);
        name = first?.Item?.Name ?? first?.ParameterIdWithOffset + "/" + first?.ConfigurationId;
        result = CompareList(innerList);
    }

    /// <summary>
    /// The configuration's values in one set, or empty where the set lacks it.
    /// </summary>
    public string GetText(int set)
    {
        ConfigurationMessage message = set < count ? innerList[set] : null;
        return message?.Fields == null ? string.Empty : string.Join(", ", message.Fields.Select(f => Convert.ToString((object)f.Value, CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// Each field of the configuration compared across the sets, with its units.
    /// </summary>
    public List<Tuple<StringComparison, string>> CompareFields()
    {
        return innerList.Where(m => m?.Fields != null).SelectMany(m => m.Fields).GroupBy(f => f.Name)
            .Select(g => Tuple.Create(new StringComparison(g.Key, innerList.Select(m => m?.Fields?.FirstOrDefault(f => f.Name == g.Key))
                .Select(f => f == null ? null : Convert.ToString((object)f.Value, CultureInfo.InvariantCulture)).ToList()), g.First().Units))
            .ToList();
    }
}
