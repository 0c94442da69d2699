/*
 * Nested holder exposing one static readonly Instance field of the holder's own type.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal sealed class Singletons
  {
    private sealed class InstanceHolder
    {
      public static readonly Singletons.InstanceHolder Instance;
    }
  }
}
