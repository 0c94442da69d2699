/// <summary>
/// Read and write flag values, plus probe and probe-acknowledge codes.
/// </summary>
internal static class FrameFlags
{
    public const ushort ReadFlag = 1;
    public const ushort WriteFlag = 2;
    public const ushort ProbeCode = 60;
    public const ushort ProbeAckCode = 62;
}
