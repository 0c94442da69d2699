/*
 * Declares an OpenXML data log writer built on ParameterDataLogWriter. It holds a fixed cap on
 * table rows and a cancellation token.
 */
using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.InterpretedCell;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Threading;
using Selronex.Toolkit.DataLogger.Schema;
using Selronex.Toolkit.DataLogger.Services;
using Selronex.Toolkit.DataLogger.Utility;
using Selronex.Toolkit.Interfaces.Constants;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Data.Services
{
    public partial class OpenXmlDataLogWriter : ParameterDataLogWriter
    {
        /// <summary>
        /// Largest number of table rows this writer allows.
        /// </summary>
        private const int MaxTableRows = 999999;
        private CancellationToken cancelToken;
    }
}
