namespace Selronex.Toolkit.Modbus
{
	/// <summary>
	/// Modbus transmission mode of a master and its slaves.
	/// </summary>
	public enum Mode
	{
		/// <summary>
		/// Modbus RTU: binary frames closed by a CRC16.
		/// </summary>
		RTU
	}
}
