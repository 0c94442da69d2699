/// <summary>
/// Four config sources that each override Index with a plain auto-property; the slave and host
/// kinds derive from the offset kind.
/// </summary>
internal class ParameterConfigSource : ConfigSourceBase
{
    private int _index;

    public override int Index { get; set; }
}

internal class OffsetConfigSource : ConfigSourceBase
{
    protected int _offset;

    public override int Index { get; set; }
}

internal class SlaveOffsetConfigSource : OffsetConfigSource
{
    public override int Index { get; set; }
}

internal class HostOffsetConfigSource : OffsetConfigSource
{
    public override int Index { get; set; }
}
