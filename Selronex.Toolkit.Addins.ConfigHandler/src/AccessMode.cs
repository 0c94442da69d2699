/// <summary>
/// Access states. Read, Write and Locked sit on separate bits, and None is zero.
/// </summary>
internal enum AccessMode
{
    None = 0,
    Read = 1,
    Write = 2,
    Locked = 4
}
