namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Type of output files to write
    /// </summary>
    public enum ExportType
    {
        /// <summary>
        /// DataLens format
        /// </summary>
        DataLens = 0,

        /// <summary>
        /// Excel .xlsx format
        /// </summary>
        Excel = 1,

        /// <summary>
        /// TSV data format
        /// </summary>
        LegacyTsv = 2,

        /// <summary>
        /// TSV data format
        /// </summary>
        CommonTsv = 3,
    }
}
