/// <summary>
/// Reply codes 0 to 16 stored in a byte-backed enum, so each value fits in one byte.
/// </summary>
internal enum ReplyCode : byte
{
    Code0 = 0,
    Code1 = 1,
    Code2 = 2,
    Code3 = 3,
    Code4 = 4,
    Code5 = 5,
    Code6 = 6,
    Code7 = 7,
    Code8 = 8,
    Code9 = 9,
    Code10 = 10,
    Code11 = 11,
    Code12 = 12,
    Code13 = 13,
    Code14 = 14,
    Code15 = 15,
    Code16 = 16
}
