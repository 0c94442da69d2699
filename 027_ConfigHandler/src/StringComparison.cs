using Selronex.Toolkit.Addins.ConfigHandler;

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
}
