namespace Selronex.Toolkit.Plf.MessageParser.Commands
{
    using System;
    using Selronex.Toolkit.Plf.Comms;

    /// <summary>
    /// Builds the messages sent to devices: polls, commands, timestamps and identification requests.
    /// </summary>
    public static class Requests
    {
        /// <summary>A poll of a parameter: its id with offset (2).</summary>
        public static OutgoingMessage PollParameter(int parameterIdWithOffset)
        {
            byte[] data = new byte[2];
            WireFormat.WriteUInt16(data, 0, parameterIdWithOffset);
            return new OutgoingMessage(EnvtMessageType.ParameterRequest, data);
        }

        /// <summary>A poll of a configuration: parameter id with offset (2), configuration id (2).</summary>
        public static OutgoingMessage PollConfiguration(int parameterIdWithOffset, int configId)
        {
            byte[] data = new byte[4];
            WireFormat.WriteUInt16(data, 0, parameterIdWithOffset);
            WireFormat.WriteUInt16(data, 2, configId);
            return new OutgoingMessage(EnvtMessageType.ConfigurationRequest, data);
        }

        /// <summary>A command: parameter id with offset (2), command (2), data (4).</summary>
        public static OutgoingMessage Command(int parameterIdWithOffset, PLFCommand command, int commandData)
        {
            byte[] data = new byte[8];
            WireFormat.WriteUInt16(data, 0, parameterIdWithOffset);
            WireFormat.WriteUInt16(data, 2, (ushort)command);
            WireFormat.Write(data, 4, 4, commandData);
            return new OutgoingMessage(EnvtMessageType.Command, data);
        }

        /// <summary>A configuration write: the configuration's bytes.</summary>
        public static OutgoingMessage WriteConfiguration(ConfigurationMessage configuration)
        {
            return new OutgoingMessage(EnvtMessageType.Configuration, configuration.RawData);
        }

        /// <summary>A timestamp: seconds since 1970 UTC (4).</summary>
        public static OutgoingMessage Timestamp(DateTime time)
        {
            byte[] data = new byte[4];
            WireFormat.Write(data, 0, 4, (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
            return new OutgoingMessage(EnvtMessageType.Timestamp, data);
        }
    }
}
