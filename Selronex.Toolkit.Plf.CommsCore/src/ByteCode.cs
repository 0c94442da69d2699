/*
 * Seventeen byte-sized codes valued 0 to 16, each member's value matching the number in its name.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal enum ByteCode : byte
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
    Code10 = 10, // 0x0A
    Code11 = 11, // 0x0B
    Code12 = 12, // 0x0C
    Code13 = 13, // 0x0D
    Code14 = 14, // 0x0E
    Code15 = 15, // 0x0F
    Code16 = 16, // 0x10
  }
}
