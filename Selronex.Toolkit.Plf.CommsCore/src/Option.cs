/*
 * Mask 7 selects a number 0–6 in the low three bits; Bit4–Bit7 are separate single flags.
 */
using System;

namespace Selronex.Toolkit.Plf.CommsCore
{
  [Flags]
  internal enum Option
  {
    Mask = 7,
    None = 0,
    One = 1,
    Two = 2,
    Three = 3,
    Four = 4,
    Five = 5,
    Six = 6,
    Bit4 = 16, // 0x00000010
    Bit5 = 32, // 0x00000020
    Bit6 = 64, // 0x00000040
    Bit7 = 128, // 0x00000080
  }
}
