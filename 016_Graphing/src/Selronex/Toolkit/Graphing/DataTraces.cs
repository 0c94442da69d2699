using System.Collections.Generic;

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
            get { return legends[name]; }
        }

        #endregion
    }
}
