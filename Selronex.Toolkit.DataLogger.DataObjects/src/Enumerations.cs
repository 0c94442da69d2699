namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// Enumerations of the data logger's data objects. The export writers import it statically;
    /// no member is read in the tree, so none is declared.
    /// </summary>
    public static class Enumerations
    {
    }
}
