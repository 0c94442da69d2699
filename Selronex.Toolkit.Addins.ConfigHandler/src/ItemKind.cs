/// <summary>
/// Twelve item kinds numbered 1 to 12. The default zero value matches none of them.
/// </summary>
internal enum ItemKind
{
    Item1 = 1,
    Item2 = 2,
    Item3 = 3,
    Item4 = 4,
    Item5 = 5,
    Item6 = 6,
    Item7 = 7,
    Item8 = 8,
    Item9 = 9,
    Item10 = 10,
    Item11 = 11,
    Item12 = 12
}
