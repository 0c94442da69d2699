/*
 * A collection of traces kept in a SortedList keyed by name, so the integer index follows name
 * order, not insertion order. Add gives each new trace a colour, cycling through a fixed set of
 * seven.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // class DataTraces
    // ---------------------------------------------------------------------- 
    public class DataTraces
    {
        #region Private Members

        private SortedList<string, DataTrace> legends;
        private const int legendColors = 7;

        private static readonly Color[] colors =
        {
            Color.Blue, Color.Red, Color.Green, Color.Magenta,
            Color.DarkOrange, Color.DarkCyan, Color.Brown
        };

        #endregion

        #region Constructors

        public DataTraces()
        {
            legends = new SortedList<string, DataTrace>();
        }

        #endregion

        #region Public Methods

        // Adds a trace in the next of the legend colours.
        public DataTrace Add(string name)
        {
            DataTrace trace = new DataTrace(name);
            // The colour index is the count before adding, so the eighth trace, at count 7, gets
            // Blue again. Colours follow insertion order even though indexing follows name order.
            trace.Color = colors[legends.Count % legendColors];
            // A duplicate name makes SortedList.Add throw ArgumentException, and the new trace is
            // not stored.
            legends.Add(name, trace);
            return trace;
        }

        #endregion

        #region Public Properties

        public int Count
        {
            get { return legends.Count; }
        }
        public DataTrace this[int index]
        {
            get { return legends.Values[index]; }
        }
        public DataTrace this[string name]
        {
            // An unknown name throws KeyNotFoundException.
            get { return legends[name]; }
        }

        #endregion
    }
}
