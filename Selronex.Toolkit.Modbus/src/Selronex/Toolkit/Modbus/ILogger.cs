using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Modbus
{
	/// <summary>
	/// Hands the <see cref="ModbusMaster"/> the logging service it writes to.
	/// </summary>
	public interface ILogger
	{
		ILoggingService CreateLogger();
	}
}
