/// <summary>
/// Pairs a change kind with its value, which is held as an untyped object.
/// </summary>
internal struct ChangeEntry
{
    public ChangeKind kind;
    public object value;
}
