/// <summary>
/// Abstract base holding one private byte; each subclass supplies an integer Sizes array.
/// </summary>
internal abstract class DataBlockBase
{
private byte value;

protected abstract int[] Sizes
{
get;
}
}
