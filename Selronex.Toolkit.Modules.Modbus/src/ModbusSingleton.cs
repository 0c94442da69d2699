namespace Selronex.Toolkit.Modules.Modbus
{
    using System.Windows.Forms;

    /// <summary>
    /// The one Modbus session of the program: whether it holds the Modbus line (Enabled), the
    /// control that started it and its controller. The FEUU wizard clears all three to hand the
    /// line back.
    /// </summary>
    public static class ModbusSingleton
    {
        public static bool Enabled { get; set; }

        public static Control Initiator { get; set; }

        public static Selronex.Toolkit.Modbus.MainController.MainController Instance { get; set; }
    }
}
