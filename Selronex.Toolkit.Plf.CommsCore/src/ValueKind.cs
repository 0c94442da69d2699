/*
 * Four value kinds, with Empty as 0, so a default TypedValue has kind Empty.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal enum ValueKind
  {
    Empty = 0,
    Text = 1,
    Number = 2,
    Flag = 3,
  }
}
