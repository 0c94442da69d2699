using System.Linq;

namespace Selronex.Toolkit.Addins.DataLogger.Engine
{
	/// <summary>
	/// The mode of log used for live logger
	/// </summary>
	public enum LogMode
	{
		/// <summary>
		/// No logging. Used by degas scenarios where it wont be disturbing the normal operation of the LivePN
		/// </summary>
		Disabled,
		
		/// <summary>
		/// Normal logging to PRC_LOG
		/// </summary>
		Normal,

		/// <summary>
		/// Intense log to PRC_LOG, make sure to change from intense -> normal when done with the config
		/// </summary>
		Intensive
	}
}
