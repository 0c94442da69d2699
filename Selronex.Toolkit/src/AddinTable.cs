/*
 * Holds the add-in registrations as static data: each View menu entry pairs a label with the pad
 * or command type behind it and an optional show condition type. A separate list gives the command
 * types run at start-up. Nothing here creates or runs these types; it only names them.
 */
namespace Selronex.Toolkit
{
    using System;

    /// <summary>
    /// The add-in registrations: each pad or command with its menu label and show condition,
    /// and the commands run at start-up.
    /// </summary>
    public static class AddinTable
    {
        /// <summary>
        /// An entry without a third argument has a null Condition. FEUU and FTP Upgrade share the
        /// same condition type, so one condition governs both items.
        /// </summary>
        public static readonly Registration[] ViewMenu =
        {
            new Registration("Data Transfer", typeof(Addins.ImportExport.ImportExportPad), typeof(Addins.ImportExport.ImportExportShowCondition)),
            new Registration("Data Logger Delete", typeof(Addins.DataLogger.Delete.ShowDataLoggerDeletePad)),
            new Registration("Data Logger Export", typeof(Addins.DataLogger.Export.ShowDataLoggerExportPad)),
            new Registration("Data Logger Options", typeof(Addins.DataLogger.Engine.ShowOptionsDialog)),
            new Registration("Internal Data Logger", typeof(Addins.DataLogger.Internal.InternalLogPad)),
            new Registration("SET File Management", typeof(Addins.ConfigHandler.ConfigHandlerPad), typeof(Addins.ConfigHandler.CFHShowCondition)),
            new Registration("XML Sync", typeof(Addins.XmlSync.ShowXMLSyncPad)),
            new Registration("Pump Control", typeof(Addins.PumpControl.PumpControlPad)),
            new Registration("OverView", typeof(Addins.OverView.OverViewPad)),
            new Registration("Vacuum Layout", typeof(Addins.ForelineDisplay.VacuumLayoutViewPad)),
            new Registration("Port Layout", typeof(Addins.ForelineDisplay.PortLayoutViewPad)),
            new Registration("TimIO", typeof(Addins.TimIo.TimIOPad), typeof(Addins.TimIo.TimIOControlShowCondition)),
            new Registration("Zero Sensors", typeof(Addins.ZeroSensors.ZeroSensorsPad), typeof(Addins.ZeroSensors.ZeroSensorsShowCondition)),
            new Registration("FEUU", typeof(Addins.Feuu.ShowFEUUPad), typeof(Addins.Feuu.FeuuShowCondition)),
            new Registration("FTP Upgrade", typeof(Addins.Feuu.FtpUpgrade.ShowFtpPad), typeof(Addins.Feuu.FeuuShowCondition)),
        };

        /// <summary>
        /// The only start-up command listed is the data logger's auto-load type.
        /// </summary>
        public static readonly Type[] StartUpCommands =
        {
            typeof(Addins.DataLogger.Engine.LoggerAutoLoad),
        };

        /// <summary>One menu item: a label, the pad or command behind it, and the condition that shows it (none: always).</summary>
        public sealed class Registration
        {
            /// <summary>
            /// The condition defaults to null, and all three values are stored as given.
            /// </summary>
            public Registration(string label, Type target, Type condition = null)
            {
                this.Label = label;
                this.Target = target;
                this.Condition = condition;
            }

            public string Label { get; }

            public Type Target { get; }

            /// <summary>
            /// Null when the entry was registered without a condition, which the summary above
            /// treats as always shown.
            /// </summary>
            public Type Condition { get; }
        }
    }
}
