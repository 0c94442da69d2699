/*
 * Exports logged parameter rows to a UTF-8 tab-separated file, replacing any existing file, with a
 * fixed header then one line per row in enumeration order. Cancellation is checked before each
 * row; when it throws, the using block still closes the partly written file.
 */
namespace Selronex.Toolkit.Data.Services
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Threading;
    using Selronex.Toolkit.DataLogger.DataObjects;
    using Selronex.Toolkit.Interfaces.Services;

    /// <summary>
    /// Write a parameter data log as TSV documents
    /// </summary>
    public class SelronexCommonTsvDataLogWriter : ParameterDataLogWriter
    {
        /// <summary>
        /// Set afresh on each Write call and read only inside that call's row loop.
        /// </summary>
        private CancellationToken cancellationToken;

        public SelronexCommonTsvDataLogWriter(IParameterDataService dataService)
            : base(dataService)
        {
        }

        /// <summary>
        /// Writes one tab-separated line per logged value: ISO time, parameter, value and units.
        /// </summary>
        public override void Write(string filename, IEnumerable<TabularDisplayData> data, CancellationToken token)
        {
            this.cancellationToken = token;
            using (var writer = new StreamWriter(filename, false, Encoding.UTF8))
            {
                // The column order here must match the order of the values joined for each row
                // below.
                writer.WriteLine("Timestamp\tDevice\tParameterId\tParameterName\tValue\tUnit");
                foreach (TabularDisplayData row in data)
                {
                    this.cancellationToken.ThrowIfCancellationRequested();
                    // Invariant culture keeps the timestamp and numeric columns independent of the
                    // machine's locale settings.
                    writer.WriteLine(string.Join("\t",
                        row.LogTime.ToString("o", CultureInfo.InvariantCulture),
                        row.DeviceID.ToString(CultureInfo.InvariantCulture),
                        row.ParameterNumber.ToString(CultureInfo.InvariantCulture),
                        row.ParamName,
                        row.ValueAsString,
                        row.Units));
                }
            }
        }
    }
}
