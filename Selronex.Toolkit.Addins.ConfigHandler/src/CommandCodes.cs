/// <summary>
/// Unsigned 16-bit codes for configuration read, write and acknowledge, plus two further codes.
/// </summary>
internal static class CommandCodes
{
    public const ushort ConfigWriteCode = 122;
    public const ushort ConfigReadCode = 121;
    public const ushort ConfigAckCode = 221;
    public const ushort ExtendedCode = 891;
    public const ushort AltCode = 830;
}
