namespace Selronex.Toolkit.Addins.ImportExport
{
    /// <summary>
    /// Whether the panel exports or imports a data package.
    /// </summary>
    public enum TransferType
    {
        Export,
        Import,
    }
}
