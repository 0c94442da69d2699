namespace Selronex.Toolkit.Addins.ZeroSensors
{
    /// <summary>
    /// What the zero sensors page shows of a device's sensor readings.
    /// </summary>
    internal sealed class ZeroSensorsViewModel
    {
        private readonly SensorCalibration calibration;

        public ZeroSensorsViewModel(SensorCalibration calibration)
        {
            this.calibration = calibration;
        }

        /// <summary>Gets the lines of the readings box.</summary>
        public string[] Lines => new[]
        {
            "Atm: " + (calibration.Atm ?? "-"),
            "FS: " + (calibration.FullScale ?? "-"),
            "TempStatus: " + (calibration.TempStatus ?? "-"),
        };

        /// <summary>Gets the status: waiting until both pressure sensors have been read.</summary>
        public string Status => calibration.Atm != null && calibration.FullScale != null ? "Ready" : "Reading sensors";
    }
}
