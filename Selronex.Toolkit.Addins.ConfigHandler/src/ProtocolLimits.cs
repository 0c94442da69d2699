/// <summary>
/// Item limit of 17, kept as a single constant.
/// </summary>
internal static class ProtocolLimits
{
    public const int MaxItems = 17;
}
