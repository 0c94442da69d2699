/// <summary>
/// Row and column pair; as a struct it is copied by value.
/// </summary>
internal struct Position
{
    public int Row;
    public int Column;
}
