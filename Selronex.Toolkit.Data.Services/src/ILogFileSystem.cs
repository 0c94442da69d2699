namespace Selronex.Toolkit.Data.Services
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Define an interface to interact with device log ZIP archives.
    /// </summary>
    public interface ILogFileSystem
    {
        /// <summary>
        /// Gets a string showing the source of the log information.
        /// </summary>
        string SourceLabel { get; }

        /// <summary>
        /// Checks if the path exists
        /// </summary>
        /// <param name="path">the path to check</param>
        /// <returns>true if path exists, false otherwise</returns>
        bool Exists(string path);

        /// <summary>
        /// Combines a base path with relative path
        /// </summary>
        /// <param name="path1">the base path</param>
        /// <param name="path2">the relative path</param>
        /// <returns>the combined path</returns>
        string Combine(Uri path1, string path2);

        /// <summary>
        /// Gets the directory part of a path in this log source, in the same path form that Combine
        /// and EnumerateFiles use.
        /// </summary>
        string GetDirectoryName(string path);
        /// <summary>
        /// Gets when a file in this log source was last written, so callers can compare or sort log
        /// files by age.
        /// </summary>
        DateTime GetLastWriteTime(string path);

        /// <summary>
        /// read the bytes from a file
        /// </summary>
        /// <param name="path">the file to read</param>
        /// <returns>the file as a byte array</returns>
        byte[] ReadAllBytes(string path);

        /// <summary>
        /// Enumerates all files in the given path.
        /// </summary>
        /// <param name="path">the path to find files in</param>
        /// <param name="searchPattern">the name format files must match</param>
        /// <returns>the paths of the matching files</returns>
        IEnumerable<string> EnumerateFiles(Uri path, string searchPattern);

        /// <summary>
        /// Hints for common log file locations, uses sensitive key values.
        /// </summary>
        /// <remarks>
        /// e.g. Time Last Fault, Controller Name, Pump Name, Controller SW PN and Chiller Name. 
        /// The keys and values will be strings and should be considered case sensitive.
        /// </remarks>
        IDictionary<string, string> LogLocationHints { get; }

        /// <summary>
        /// The URI of the Root of the location of the log files.
        /// </summary>
        Uri RootUri { get; }
    }
}
