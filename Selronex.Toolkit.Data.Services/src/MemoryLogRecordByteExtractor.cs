using System;
using System.Collections.Generic;
using System.IO;
using Selronex.Toolkit.Common.Enumerations;
using System.Linq;
using Selronex.Toolkit.DataLogger.DataObjects;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Extracts eStar message records as an enumerator of <see cref="byte[]"/> from
    /// a file stored on a file system.
    /// </summary>
    /// <remarks>
    /// This class is intended for quick message extraction with no detailed parsing. No record
    /// decoding is performed, so byte records are returned as is. The calling class is expected
    /// to process raw bytes as required.
    ///
    /// The contract of this class is that if GetLogRecords() is called multiple times, the same
    /// byte array content will be enumerated. The underlying type is an IEnumerator implementor,
    /// so enumeration of the resulting collection can only occur once, but sequential calls to
    /// the GetLogRecords() member will enumerate as expected.
    /// </remarks>
    public partial class MemoryLogRecordByteExtractor : ILogRecordExtractor, IDisposable
    {
        /// <summary>
        /// Full path formed from the folder and the file name.
        /// </summary>
        private readonly string filename;

        /// <summary>
        /// File system the log file is read through.
        /// </summary>
        private readonly ILogFileSystem system;

        /// <summary>
        /// Byte offset where the records begin, just after the log header.
        /// </summary>
        private readonly int recordStartOffset;

        /// <summary>
        /// Holds the file bytes, so every call to GetLogRecords enumerates the same content.
        /// </summary>
        private List<byte> recordBuffer;

        /// <summary>
        /// Guards against releasing the buffer more than once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryLogRecordByteExtractor"/> class.
        /// </summary>
        /// <param name="logPath">Log file folder location.</param>
        /// <param name="fileName">Log file name.</param>
        /// <param name="cacheEntireFile">Unused option to support legacy file extraction interface.</param>
        public MemoryLogRecordByteExtractor(string logPath, string fileName, bool cacheEntireFile)
        {
            // The cache flag is ignored; the whole file is always read into memory.
            this.filename = Path.Combine(logPath, fileName);
        }

        /// <summary>
        /// Each access yields a new single-pass enumeration over the same buffered records.
        /// </summary>
        public IEnumerable<byte[]> GetLogRecords { get; private set; }

        /// <summary>
        /// Header parsed from the start of the file; its record length sets how the records are
        /// split.
        /// </summary>
        public LogHeader LogHeader { get; private set; }

        /// <summary>
        /// Releases the buffered file bytes.
        /// </summary>
        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            this.recordBuffer = null;
            this.disposed = true;
        }
    }
}
