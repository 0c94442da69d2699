using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Plf.DeviceIdentifier;

/// <summary>
/// Encapsulates a list of <see cref="TrackedConfig"/>'s
/// </summary>
internal sealed class ConfigIndex
{
    SortedList<string, TrackedConfig> ConfigList = new SortedList<string, TrackedConfig>();
    /// <summary>
    /// Gets a tracked configuration by index
    /// </summary>
    /// <param name="Index">The index of the <see cref="TrackedConfig"/> interested in</param>
    /// <returns>A <see cref = "TrackedConfig" /> if found, else null.</returns>
    public TrackedConfig this[ int Index ]
    {
        get
        {
            TrackedConfig Result = null;
            if ( Index >= 0 && Index < ConfigList.Count )
            {
                Result = ConfigList.Values[Index];
            }
            return Result;
        }
    }

    public int Count
    {
        get { return ConfigList.Count; }
    }
}
