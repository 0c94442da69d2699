/*
 * Three states in declared order, Idle, Busy and Done, numbered 0 to 2.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal enum Phase
  {
    Idle,
    Busy,
    Done,
  }
}
