/// <summary>
/// Base of the LON channels (LdvChannelBase); the channel classes call nothing of it.
/// </summary>
internal abstract class ChannelBase
{
}
