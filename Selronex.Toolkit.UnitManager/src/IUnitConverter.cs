namespace Selronex.Toolkit.UnitManager
{
    /// <summary>
    /// Converts parameter values between units. The OverView pad and panel keep one; no member is
    /// called in the tree, so none is declared.
    /// </summary>
    public interface IUnitConverter
    {
    }
}
