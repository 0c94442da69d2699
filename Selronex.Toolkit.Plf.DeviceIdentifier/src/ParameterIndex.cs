using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Encapsulates a class capable of containing a list of tracked parameters.
/// </summary>
internal sealed class ParameterIndex
{
    private SortedList<int, TrackedParameter> list = new SortedList<int, TrackedParameter>();
    /// <summary>
    /// Gets the <see cref="TrackedParameter"/> at the designated index
    /// </summary>
    /// <param name="Index">The index of interest</param>
    /// <returns>a <see cref="TrackedParameter"/> if found, else null.</returns>
    public TrackedParameter this[ int Index ]
    {
        get
        {
            TrackedParameter returnValue = null;

            if ( Index >= 0 && Index < list.Count )
            {
                returnValue = list.Values[Index];
            }

            return returnValue;
        }
    }

    public int Count
    {
        get { return list.Count; }
    }
}
