namespace Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder
{
    using System;

    /// <summary>
    /// What a data package carries: the database backup, the Exml repository, or both.
    /// </summary>
    [Flags]
    public enum DataTransferOptions
    {
        None = 0,
        Database = 1,
        ExmlRepository = 2,
    }
}
