namespace Selronex.Toolkit
{
    using System;
    using System.Collections.Generic;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.CommsCore;
    using Selronex.Toolkit.Plf.TcpIp.CommsCore;
    using Selronex.Toolkit.SimulatedPump;

    /// <summary>
    /// Starts the comms cores the settings name. "CommsCores" lists them as "type description|settings",
    /// separated by ';' (e.g. "TCP/IP|127.0.0.1:47001"); "SimulatedPump" names the end point on which the
    /// simulated pump listens ("127.0.0.1:47001"), started first when set.
    /// </summary>
    public static class CommsStart
    {
        /// <summary>The setting that lists the comms cores.</summary>
        public const string CoresSetting = "CommsCores";

        /// <summary>The setting that names the simulated pump's end point.</summary>
        public const string SimulatedPumpSetting = "SimulatedPump";

        /// <summary>Registers the kinds of core, the comms services, and starts the cores of the settings.</summary>
        public static void Start(SystemConfigProvider settings, ServiceContainer container, ILoggingService logging, Workbench workbench)
        {
            CoreTypes.Register(typeof(TcpIpCore));
            CoreTypes.Register(typeof(Plf.Serial.CommsCore.SerialCore));
            CoreTypes.Register(typeof(Plf.Lon.CommsCore.LonCore));
            container.RegisterInstance<ICommsCores>(DeviceSelector.Instance.ICommsCores);
            container.RegisterInstance<IDeviceSelector>(DeviceSelector.Instance);

            SimulatedPump.SimulatedPump pump = null;
            string pumpEndPoint = settings.Get(SimulatedPumpSetting);
            if (!string.IsNullOrEmpty(pumpEndPoint))
            {
                pump = new SimulatedPump.SimulatedPump(pumpEndPoint);
                pump.Start();
                logging.InfoFormatted("Simulated pump listening on {0}", pumpEndPoint);
            }

            var cores = new List<AbstractCommsCore>();
            foreach (string entry in (settings.Get(CoresSetting) ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Split(new[] { '|' }, 2);
                CoreType type = CoreTypes.FindType(parts[0].Trim());
                if (type == null)
                {
                    logging.WarnFormatted("Unknown kind of comms core: {0}", parts[0]);
                    continue;
                }

                AbstractCommsCore core = type.NewInstance();
                core.Settings = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                CommsCores.Add(core);
                core.Enabled = true;
                cores.Add(core);
                logging.InfoFormatted("Comms core {0} ({1}) started", core.Name, core.GetTypeDescription());
            }

            workbench.Disposed += (s, e) =>
            {
                foreach (AbstractCommsCore core in cores)
                {
                    CommsCores.Remove(core);
                    core.Dispose();
                }

                pump?.Dispose();
            };
        }
    }
}
