using Selronex.Toolkit.Addins.ConfigHandler;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Comparison of string values across sets. DisplayValue is the text shown for the compared value.
/// </summary>
internal class StringComparison : AbstractComparison<string>
{
    #region [==== Member Variables  ====]

    private string displayValue;
    private string value;

    #endregion

    public string DisplayValue
    {
        get
        {
            return displayValue;
        }
    }

    /// <summary>
    /// One value across the sets, null where a set lacks it. A value that differs shows each
    /// set's value, "-" for a missing one.
    /// </summary>
    public StringComparison(string name, List<string> valuePerSet)
    {
        this.name = name;
        innerList.AddRange(valuePerSet);
        result = CompareList(innerList);
        int index;
        value = GetFirstNonNull(innerList, out index);
        displayValue = result == CompareResult.Identical ? value : string.Join(" | ", innerList.Select(v => v ?? "-"));
    }
}
