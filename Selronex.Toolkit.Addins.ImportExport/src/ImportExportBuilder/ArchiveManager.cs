/*
 * Wraps a ZIP file on disk and reopens it for every operation: each add, list, read or extract
 * goes through Write or Read into Use, which opens the file with ZipFile.Open in Update or Read
 * mode, runs one action on it and disposes it. Update mode creates the file if it does not exist
 * yet. Failures are never thrown to the caller: Use records the exception, sets HasExceptions and
 * returns false, so GetFile then yields null and GetFileList an empty list. Entry names join an
 * optional path label and a file name with '/', and every add removes an existing entry of the
 * same name first.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder
{
    /// <summary>
    /// Allows the creating, addition to and extracting of an archive.
    /// </summary>
    public class ArchiveManager : IArchiveManager
    {
        private string archiveFileName;
        /// <summary>
        /// Exceptions accumulate across calls and are never cleared, so a caller can compare the
        /// count before and after a call to find the ones that call added.
        /// </summary>
        private IList<Exception> exceptions;
        private bool hasExceptions;

        /// <summary>
        /// Initializes a new instance of the ArchiveManager class.
        /// </summary>
        public ArchiveManager()
        {
            this.exceptions = new List<Exception>();
        }

        /// <summary>
        /// Initializes a new instance of the ArchiveManager class over a ZIP file, created when first written.
        /// </summary>
        public ArchiveManager(string archiveFileName)
            : this()
        {
            this.ArchiveFileName = archiveFileName;
        }

        /// <summary>
        /// Gets a value indicating what, if any exceptions occurred during archiving.
        /// </summary>
        public IList<Exception> Exceptions
        {
            get { return this.exceptions; }
            private set { this.exceptions = value; }
        }

        /// <summary>
        /// Gets a value indicating whether any exceptions occurred archiving.
        /// </summary>
        public bool HasExceptions
        {
            get { return this.hasExceptions; }

            private set { this.hasExceptions = value; }
        }

        /// <summary>
        /// Gets the archive filename.
        /// </summary>
        public string ArchiveFileName
        {
            get { return this.archiveFileName; }
            private set { this.archiveFileName = value; }
        }

        public bool AddFile(byte[] fileToAdd, string fileName, string pathLabel)
        {
            // The new MemoryStream starts at position 0, so the whole array is copied into the
            // entry.
            return this.AddFile(new MemoryStream(fileToAdd), fileName, pathLabel);
        }

        public bool AddFile(Stream fileToAdd, string fileName, string pathLabel)
        {
            return this.Write(archive =>
            {
                string entryName = EntryName(fileName, pathLabel);
                // Deleting first keeps entry names unique; CreateEntry alone would add a second
                // entry under the same name.
                archive.GetEntry(entryName)?.Delete();
                using (Stream entry = archive.CreateEntry(entryName).Open())
                {
                    fileToAdd.CopyTo(entry);
                }
            });
        }

        public bool AddFiles(IEnumerable<string> filesToAdd)
        {
            return this.Write(archive =>
            {
                foreach (string file in filesToAdd)
                {
                    // Only the file name is kept, so two files with the same name from different
                    // folders end as one entry, the later one replacing the earlier.
                    string entryName = Path.GetFileName(file);
                    archive.GetEntry(entryName)?.Delete();
                    archive.CreateEntryFromFile(file, entryName);
                }
            });
        }

        public bool AddDirectory(DirectoryInfo directory)
        {
            return this.AddDirectory(directory, true);
        }

        public bool AddDirectory(DirectoryInfo directory, bool recursive)
        {
            return this.AddDirectory(directory, recursive, "*");
        }

        public bool AddDirectory(DirectoryInfo directory, bool recursive, string fileFilter)
        {
            return this.Write(archive =>
            {
                foreach (FileInfo file in directory.GetFiles(fileFilter, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                {
                    // Cutting off the parent's path and its separator keeps the directory's own
                    // name as the entry prefix: with directory C:\data\repo, the file
                    // C:\data\repo\a\b.txt becomes repo\a\b.txt. When Parent is null, as for a
                    // drive root, null + 1 is null and ?? 0 keeps the full path.
                    string relative = file.FullName.Substring(directory.Parent?.FullName.Length + 1 ?? 0);
                    // ZIP entry names use '/', so the platform separator is replaced.
                    string entryName = relative.Replace(Path.DirectorySeparatorChar, '/');
                    archive.GetEntry(entryName)?.Delete();
                    archive.CreateEntryFromFile(file.FullName, entryName);
                }
            });
        }

        public bool AddDirectory(string directoryPath)
        {
            return this.AddDirectory(new DirectoryInfo(directoryPath));
        }

        public bool AddDirectory(string directoryPath, bool recursive)
        {
            return this.AddDirectory(new DirectoryInfo(directoryPath), recursive);
        }

        public IList<string> GetFileList()
        {
            IList<string> files = new List<string>();
            // The lambda replaces the empty list only when reading succeeds; on failure the empty
            // list is returned.
            this.Read(archive => files = archive.Entries.Select(e => e.FullName).ToList());
            return files;
        }

        public byte[] GetFile(string fileName)
        {
            return this.GetFile(fileName, null);
        }

        public byte[] GetFile(string fileName, string pathLabel)
        {
            // Stays null when the entry is missing or the archive cannot be read; the cause is
            // then in Exceptions.
            byte[] data = null;
            this.Read(archive =>
            {
                using (Stream entry = Entry(archive, fileName, pathLabel).Open())
                using (var buffer = new MemoryStream())
                {
                    entry.CopyTo(buffer);
                    data = buffer.ToArray();
                }
            });
            return data;
        }

        public bool ExtractTo(string directoryPath)
        {
            return this.Read(archive => archive.ExtractToDirectory(directoryPath));
        }

        public bool ExtractTo(DirectoryInfo directoryInfo)
        {
            return this.ExtractTo(directoryInfo.FullName);
        }

        public bool ExtractFileTo(string fileName, string extractionPath, string pathLabel)
        {
            return this.Read(archive =>
            {
                Directory.CreateDirectory(extractionPath);
                // The file is written under fileName alone, without the path label, and with
                // overwrite off, so an existing target file makes this throw and the call return
                // false.
                Entry(archive, fileName, pathLabel).ExtractToFile(Path.Combine(extractionPath, fileName), false);
            });
        }

        public bool ExtractFileTo(string fileName, string extractionPath)
        {
            return this.ExtractFileTo(fileName, extractionPath, null);
        }

        public bool ExtractFileTo(string fileName)
        {
            // The default target is the folder that holds the archive file.
            return this.ExtractFileTo(fileName, Path.GetDirectoryName(Path.GetFullPath(this.ArchiveFileName)));
        }

        private static string EntryName(string fileName, string pathLabel)
        {
            // For example, label "exml\" and name "a.xml" give "exml/a.xml"; a null or empty label
            // leaves the name bare.
            return string.IsNullOrEmpty(pathLabel) ? fileName : pathLabel.TrimEnd('/', '\\') + "/" + fileName;
        }

        private static ZipArchiveEntry Entry(ZipArchive archive, string fileName, string pathLabel)
        {
            // A missing entry becomes a FileNotFoundException that Use records, rather than a null
            // entry failing later.
            return archive.GetEntry(EntryName(fileName, pathLabel))
                ?? throw new FileNotFoundException("The archive holds no " + EntryName(fileName, pathLabel), fileName);
        }

        private bool Write(Action<ZipArchive> action)
        {
            return this.Use(ZipArchiveMode.Update, action);
        }

        private bool Read(Action<ZipArchive> action)
        {
            return this.Use(ZipArchiveMode.Read, action);
        }

        /// <summary>
        /// Runs an action on the archive; a failure is kept in Exceptions and answered with false.
        /// </summary>
        private bool Use(ZipArchiveMode mode, Action<ZipArchive> action)
        {
            try
            {
                // In Update mode the changes are written when the archive is disposed, so an
                // action's edits reach the file only as this using block closes.
                using (ZipArchive archive = ZipFile.Open(this.ArchiveFileName, mode))
                {
                    action(archive);
                }

                return true;
            }
            catch (Exception ex)
            {
                // The catch also covers failures raised while the archive is being disposed and
                // saved.
                this.exceptions.Add(ex);
                this.HasExceptions = true;
                return false;
            }
        }
    }
}
