namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// A message carried over a PLF link: its type and its bytes.
    /// </summary>
    public interface IPlfMessage
    {
        /// <summary>Gets or sets the type of the message.</summary>
        EnvtMessageType MessageType { get; set; }

        /// <summary>Gets or sets the bytes of the message.</summary>
        byte[] MessageBytes { get; set; }
    }
}
