namespace Selronex.Toolkit.UnitManager
{
    /// <summary>
    /// Hands values on to the unit manager for display in the user's preferred units. Only its
    /// constructor is called in the tree (by the logged value rows), so no member is declared.
    /// </summary>
    public class UnitConverterAdapter
    {
    }
}
