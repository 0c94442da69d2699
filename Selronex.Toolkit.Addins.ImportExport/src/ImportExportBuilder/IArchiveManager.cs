namespace Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Defines an <see cref="IArchiveManager"/>
    /// </summary>
    public interface IArchiveManager
    {
        /// <summary>
        /// Gets a list of <see cref="Exception"/> which may have been thrown during
        /// the operations performed by this manager.
        /// </summary>
        IList<Exception> Exceptions { get; }

        /// <summary>
        /// Gets a value indicating if any exceptions have been thrown
        /// </summary>
        bool HasExceptions { get; }

        /// <summary>
        /// Gets the file name for the archive file
        /// </summary>
        string ArchiveFileName { get; }

        /// <summary>
        /// Method to add a binary array into the ZIP with the <paramref name="fileName"/>
        /// </summary>
        /// <param name="fileToAdd">
        /// The binary data to be added into the ZIP
        /// </param>
        /// <param name="fileName">
        /// The file name of the data.  This is the path and file name to use when extracting the data
        /// </param>
        /// <param name="pathLabel">
        /// Provides a path or label that can be stored alongside the <paramref name="fileToAdd"/> and
        /// <paramref name="fileName"/> to for example define the resource collection that this resource belongs to
        /// <br/>
        /// e.g. an application name, a directory path, a word doc category, etc
        /// <br/>
        /// This is an optional field and implementations can choose to ignore it.
        /// </param>
        /// <returns>True if the data has been added, otherwise false</returns>
        bool AddFile(byte[] fileToAdd, string fileName, string pathLabel);

        /// <summary>
        /// Method to add a binary array into the ZIP with the <paramref name="fileName"/>
        /// </summary>
        /// <param name="fileToAdd">
        /// The binary data to be added into the ZIP
        /// </param>
        /// <param name="fileName">
        /// The file name of the data.  This is the path and file name to use when extracting the data
        /// </param>
        /// <param name="pathLabel">
        /// Provides a path or label that can be stored alongside the <paramref name="fileToAdd"/> and
        /// <paramref name="fileName"/> to for example define the resource collection that this resource belongs to
        /// <br/>
        /// e.g. an application name, a directory path, a word doc category, etc
        /// <br/>
        /// This is an optional field and implementations can choose to ignore it.
        /// </param>
        /// <returns>True if the data has been added, otherwise false</returns>
        bool AddFile(Stream fileToAdd, string fileName, string pathLabel);

        /// <summary>
        /// Add the list of files to the archive file
        /// </summary>
        /// <param name="filesToAdd">
        /// A list of fully qualified file paths which are to be added
        /// </param>
        /// <returns>
        /// True if all files are added, otherwise false
        /// </returns>
        bool AddFiles(IEnumerable<string> filesToAdd);

        /// <summary>
        /// Adds a directory to the archive file keeping the full file path
        /// </summary>
        /// <param name="directory">
        /// The directory to be added specifying if it is recursive or not
        /// </param>
        /// <returns>True if the directory is added, otherwise false</returns>
        bool AddDirectory(DirectoryInfo directory);

        /// <summary>
        /// Adds a directory to the archive file keeping the full file path
        /// </summary>
        /// <param name="directory">
        /// The directory to be added specifying if it is recursive or not
        /// </param>
        /// <param name="recursive">
        /// True if sub directories are to be added, otherwise false
        /// </param>
        /// <returns>True if the directory is added, otherwise false</returns>
        bool AddDirectory(DirectoryInfo directory, bool recursive);

        /// <summary>
        /// Adds a directory to the archive file keeping the full file path
        /// </summary>
        /// <param name="directory">
        /// The directory to be added specifying if it is recursive or not
        /// </param>
        /// <param name="recursive">
        /// True if sub directories are to be added, otherwise false
        /// </param>
        /// <param name="fileFilter">
        /// Specifies the filter for file selection, e.g. "*.xml fileName.doc"
        /// </param>
        /// <returns>True if the directory is added, otherwise false</returns>
        bool AddDirectory(DirectoryInfo directory, bool recursive, string fileFilter);

        /// <summary>
        /// Adds a directory to the archive file keeping the full file path
        /// </summary>
        /// <param name="directoryPath">
        /// The directory to be added specifying if it is recursive or not
        /// </param>
        /// <returns>True if the directory is added, otherwise false</returns>
        bool AddDirectory(string directoryPath);

        /// <summary>
        /// Adds a directory to the archive file keeping the full file path
        /// </summary>
        /// <param name="directoryPath">
        /// The path of the directory to be added
        /// </param>
        /// <param name="recursive">
        /// True if sub directories are to be added, otherwise false
        /// </param>
        /// <returns>True if the directory is added, otherwise false</returns>
        bool AddDirectory(string directoryPath, bool recursive);

        /// <summary>
        /// Get the list of files that are stored in this archive 
        /// </summary>
        /// <returns>List of file names</returns>
        IList<string> GetFileList();

        /// <summary>
        /// Gets the binary data of the specified file stored in this archive
        /// </summary>
        /// <param name="fileName">The file name to read</param>
        /// <returns>The binary data of the file</returns>
        byte[] GetFile(string fileName);

        /// <summary>
        /// Overload of GetFile that also takes the path label given to AddFile. Implementations may
        /// ignore the label, so an entry stored with one label is not guaranteed to be found only
        /// under that label; pass the same label used when adding if the distinction matters. The
        /// returned array is the entry's content as stored, read back from the archive rather than
        /// from the original source.
        /// </summary>
        byte[] GetFile(string fileName, string pathLabel);

        /// <summary>
        /// Method to extract the whole archive to the given directory
        /// </summary>
        /// <param name="directoryPath">The directory to extract the archive to</param>
        bool ExtractTo(string directoryPath);

        /// <summary>
        /// Method to extract the whole archive to the given directory
        /// </summary>
        /// <param name="directoryInfo">The directory to extract the archive to</param>
        bool ExtractTo(DirectoryInfo directoryInfo);

        /// <summary>
        /// Method to extract the specified file for the archive to the given directory
        /// </summary>
        /// <param name="fileName">The file name to extract</param>
        /// <param name="extractionPath">The directory to extract the file to</param>
        bool ExtractFileTo(string fileName, string extractionPath, string pathLabel);

        /// <summary>
        /// Method to extract the specified file for the archive to the given directory
        /// </summary>
        /// <param name="fileName">The file name to extract</param>
        /// <param name="extractionPath">The directory to extract the file to</param>
        bool ExtractFileTo(string fileName, string extractionPath);

        /// <summary>
        /// Method to extract the specified file to the given file path
        /// </summary>
        /// <param name="fileName">The file to extract</param>
        bool ExtractFileTo(string fileName);
    }
}
