namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// defines a factory to create a formatted data log writer.
    /// </summary>
    public interface IFormattedDataLogWriterFactory
    {
        /// <summary>
        /// returns a formatted data log writer based upon the given File Filter Index
        /// </summary>
        /// <param name="fileFilterIndex">The Index of the Filters for the save file dialog</param> 
        /// <returns>A Formatted Data Log Writer</returns>
        IFormattedDataLogWriter GetDataLogWriter(int fileFilterIndex);

        /// <summary>
        /// Returns the file dialog filters for the given file types.
        /// </summary>
        /// <param name="includeSessionExporters">Optionally include session exporters in the returned string</param>
        /// <returns>The file dialog filters</returns>
        string GetFileDialogFilters(bool includeSessionExporters = false);
    }
}
