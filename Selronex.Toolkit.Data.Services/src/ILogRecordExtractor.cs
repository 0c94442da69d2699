/*
 * Exposes raw log records as byte arrays alongside a log header.
 */
namespace Selronex.Toolkit.Data.Services
{
    using System.Collections.Generic;

    public interface ILogRecordExtractor
    {
        IEnumerable<byte[]> GetLogRecords { get; }

        LogHeader LogHeader { get; }
    }
}
