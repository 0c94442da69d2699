#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.IO.Compression;

namespace Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder
{
    /// <summary>
    /// Allows the creating, addition to and extracting of an archive.
    /// </summary>
    public class ArchiveManager : IArchiveManager
    {
        private string archiveFileName;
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
    }
}
