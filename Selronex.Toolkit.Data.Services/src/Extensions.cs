namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Extension methods for LINQ operations.
    /// </summary>
    public static class Extensions
    {
    }
}
