/*
 * Forward and Backward, numbered from 1, so no member has the value 0.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal enum Direction
  {
    Forward = 1,
    Backward = 2,
  }
}
