/// <summary>
/// Abstract channel base; each subclass reports its LdvDriver.DeviceCode through Category.
/// </summary>
internal abstract class LdvChannelBase : ChannelBase
{
protected abstract LdvDriver.DeviceCode Category
{
get;
}
}
