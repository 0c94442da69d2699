namespace Selronex.Toolkit.Modules.Licensing
{
    /// <summary>
    /// The access levels a licence grants, lowest first.
    /// </summary>
    public enum AccessLevel
    {
        None = 0,
        Professional,
        Advanced,
        L6,
        ProductionTest,
        Supplier,
    }
}
