/// <summary>
/// ポンプレシピパラメータ書き込み用クラス
/// </summary>
internal class SlaveChangeParameter
{
    #region private member
    private string _setName;
    public string SetName { get => _setName; set => _setName = value; }
    #endregion
    #region "Constructor"
    /// <summary>
    /// Stores the given name as is, with no check for null or empty.
    /// </summary>
    public SlaveChangeParameter(string setName)
    {
        _setName = setName;
    }
    #endregion
}
