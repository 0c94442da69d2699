/// <summary>
/// Kinds of change an entry can carry. Unchanged is the default zero value.
/// </summary>
internal enum ChangeKind
{
    Unchanged = 0,
    Added = 1,
    Removed = 2,
    Modified = 3
}
