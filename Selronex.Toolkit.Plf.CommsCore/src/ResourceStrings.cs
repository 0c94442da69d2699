/*
 * Static holder for a single ResourceManager shared by every caller.
 */
using System.Resources;

#nullable disable
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal static class ResourceStrings
  {
    private static ResourceManager resourceManager;
  }
}
