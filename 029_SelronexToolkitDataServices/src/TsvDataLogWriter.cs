namespace Selronex.Toolkit.Data.Services
{
	using System.Threading;

	using Selronex.Toolkit.DataLogger.DataObjects;
	using static Selronex.Toolkit.DataLogger.DataObjects.Enumerations;

	public class TsvDataLogWriter : ParameterDataLogWriter
	{
		/// <summary>
		/// Held in a field so that export steps outside the entry method can check for
		/// cancellation.
		/// </summary>
		private CancellationToken cancellationToken;
	}
}
