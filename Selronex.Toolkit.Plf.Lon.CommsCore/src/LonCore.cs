namespace Selronex.Toolkit.Plf.Lon.CommsCore
{
    using System;
    using System.IO;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// A comms core over a LON network interface; its settings and name are the interface's name
    /// (e.g. "LON1"). The LON channel needs the OpenLDV driver, which is not on this machine: opening
    /// the link then fails and the core reports it.
    /// </summary>
    public class LonCore : StreamCommsCore
    {
        /// <summary>The type description of this kind of core.</summary>
        public const string TypeDescription = "LON";

        public LonCore()
            : base(TypeDescription, "LON interface")
        {
        }

        protected override Stream OpenStream(string settings)
        {
            throw new NotSupportedException("no LON channel: the OpenLDV driver is not available");
        }
    }
}
