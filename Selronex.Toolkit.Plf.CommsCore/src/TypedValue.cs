/*
 * Pairs an untyped object Value with a ValueKind tag.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal struct TypedValue
  {
    public ValueKind Kind;
    public object Value;
  }
}
