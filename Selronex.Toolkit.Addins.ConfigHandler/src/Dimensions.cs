/// <summary>
/// Mutable width and height pair. As a struct, it is copied on every assignment.
/// </summary>
internal struct Dimensions
{
    public int Width;
    public int Height;
}
