/*
 * Access kinds whose nonzero values are distinct single bits: 1, 2 and 4.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal enum Access
  {
    None = 0,
    Read = 1,
    Write = 2,
    Execute = 4,
  }
}
