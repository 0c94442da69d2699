namespace Selronex.Toolkit.Addins.ZeroSensors
{
    /// <summary>
    /// The last readings of a device's pressure sensors: the active pressure at atmosphere and at
    /// full scale, and the controller temperature status.
    /// </summary>
    internal sealed class SensorCalibration
    {
        public string Atm { get; private set; }

        public string FullScale { get; private set; }

        public string TempStatus { get; private set; }

        /// <summary>Takes one reading, named as the device settings report it.</summary>
        public void Take(string sensor, string reading)
        {
            switch (sensor)
            {
                case "Atm":
                    Atm = reading;
                    break;
                case "FS":
                    FullScale = reading;
                    break;
                case "TempStatus":
                    TempStatus = reading;
                    break;
            }
        }
    }
}
