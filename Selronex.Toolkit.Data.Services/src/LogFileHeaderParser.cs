/*
 * Class holding a read-only byte array and a reassignable log header.
 */
namespace Selronex.Toolkit.Data.Services
{
    using DataLogger.DataObjects;

    public class LogFileHeaderParser
    {
        private readonly byte[] fileBytes;
        private LogHeader header;
    }
}
