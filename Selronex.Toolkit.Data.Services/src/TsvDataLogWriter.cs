/*
 * Writes tabular log rows to a UTF-8 tab-separated file, one line per row under a fixed header.
 * The caller's token is checked before each row, so cancellation throws mid-file and the using
 * block closes the stream, leaving the lines already written.
 */
namespace Selronex.Toolkit.Data.Services
{
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Threading;
	using Selronex.Toolkit.Interfaces.Services;

	using Selronex.Toolkit.DataLogger.DataObjects;
	using static Selronex.Toolkit.DataLogger.DataObjects.Enumerations;

	public class TsvDataLogWriter : ParameterDataLogWriter
	{
		private CancellationToken cancellationToken;

		public TsvDataLogWriter(IParameterDataService dataService)
			: base(dataService)
		{
		}

		/// <summary>
		/// Writes one tab-separated line per logged value under a header line.
		/// </summary>
		public override void Write(string filename, IEnumerable<TabularDisplayData> data, CancellationToken token)
		{
			this.cancellationToken = token;
			// Passing false overwrites an existing file instead of appending to it.
			using (var writer = new StreamWriter(filename, false, Encoding.UTF8))
			{
				writer.WriteLine("Log Time\tSerial Number\tEquipment\tParameter Number\tParameter\tValue\tUnits\tPriority\tFrom Internal Log");
				foreach (TabularDisplayData row in data)
				{
					this.cancellationToken.ThrowIfCancellationRequested();
					// Invariant culture keeps date and number text the same on any machine locale;
					// the flag becomes 1 or 0.
					writer.WriteLine(string.Join("\t",
						row.LogTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
						row.SystemSerialNumber,
						row.EquipmentType,
						row.ParameterNumber.ToString(CultureInfo.InvariantCulture),
						row.ParamName,
						row.UserPreferredValueAsString,
						row.UserPreferredUnit,
						row.PriorityAsString,
						row.FromInternalLog ? "1" : "0"));
				}
			}
		}
	}
}
