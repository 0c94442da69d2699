namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// The kinds of message carried over a PLF link; the value is the type code in a message's header.
    /// </summary>
    public enum EnvtMessageType : ushort
    {
        /// <summary>A parameter value sent by a device.</summary>
        Parameter = 1,

        /// <summary>A configuration sent by a device, or written to it.</summary>
        Configuration = 2,

        /// <summary>An expanded configuration datagram.</summary>
        ExpandedConfiguration = 3,

        /// <summary>A command to a device.</summary>
        Command = 4,

        /// <summary>A timestamp.</summary>
        Timestamp = 5,

        /// <summary>A request for a parameter value.</summary>
        ParameterRequest = 6,

        /// <summary>A request for a configuration.</summary>
        ConfigurationRequest = 7,

        /// <summary>A request for the version of the link.</summary>
        VersionRequest = 10,

        /// <summary>The version of the link, with the base id and generation of the unit behind it.</summary>
        Version = 11,

        /// <summary>A keep-alive (NIM heartbeat).</summary>
        Heartbeat = 12,

        /// <summary>A log access request.</summary>
        LogAccessRequest = 13,

        /// <summary>A log access response.</summary>
        LogAccessResponse = 14,

        /// <summary>A logged parameter stream entry.</summary>
        Logged_ParameterStream = 20,

        /// <summary>A logged parameter stream entry, restructured.</summary>
        Logged_ParameterStream_Restructured = 21,

        /// <summary>A logged parameter stream entry, restructured, with its environment.</summary>
        Logged_ParameterStream_Restructured_Env = 22,

        /// <summary>Logged session data.</summary>
        Logged_SessionData = 23,
    }
}
