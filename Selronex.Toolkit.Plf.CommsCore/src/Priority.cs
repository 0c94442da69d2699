/*
 * Five ordered levels, Lowest 0 to Highest 4, so higher priority is numerically larger.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal enum Priority
  {
    Lowest = 0,
    Low = 1,
    Normal = 2,
    High = 3,
    Highest = 4,
  }
}
