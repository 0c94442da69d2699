/*
 * Mutable pair of integer X and Y; a value type, so copies are independent.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal struct Point
  {
    public int X;
    public int Y;
  }
}
