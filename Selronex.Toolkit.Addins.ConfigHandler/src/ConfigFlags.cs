/*
 * Item flags. The low three bits (TypeMask 7) hold the value type, and the bits from 16 up mark
 * independent attributes.
 */
using System;

[Flags]
internal enum ConfigFlags
{
    TypeMask = 7,
    None = 0,
    Integer = 1,
    Float = 2,
    Text = 3,
    Boolean = 4,
    Enumerated = 5,
    Binary = 6,
    ReadOnly = 16,
    Hidden = 32,
    Required = 64,
    Deprecated = 128
}
