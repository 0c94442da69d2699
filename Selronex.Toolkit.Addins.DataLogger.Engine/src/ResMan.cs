/*
 * Reads strings and images from this assembly's embedded resource set, and substitutes a readable
 * placeholder message for missing or empty strings.
 */
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace Selronex.Toolkit.Addins.DataLogger.Engine
{
  internal static class ResMan
  {
    private static ResourceManager resMan = new ResourceManager("Selronex.Toolkit.Addins.DataLogger.Engine.Embedded", Assembly.GetExecutingAssembly());

    public static string GetString(string name)
    {
      string localString = resMan.GetString(name);
      if (string.IsNullOrEmpty(localString))
        return "No string resource for: " + name;

      return localString;
    }

    public static Image GetImage(string name)
    {
      // Yields null when the resource is absent or is not an Image, because the as-cast gives null
      // instead of throwing.
      Image localImage = resMan.GetObject(name) as Image;
      return localImage;
    }
  }
}
