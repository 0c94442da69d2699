using System.Collections.Generic;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// Container for a ValueMap -> Contain 0-n ValMapOpt instances
    /// </summary>
    public partial class ValMap
    {
        #region Fields

        private readonly ILoggingService logger;

        /// <summary>
        /// Keyed by option value; each value can appear only once.
        /// </summary>
        private SortedList<int, ValMapOpt> opts;

        #endregion

        #region Const Parameters

        private const string ValMapTag = "vMap";

        private const string ValMapOptTag = "Opt";

        private const string NameTag = "Name";

        #endregion

        /// <summary>
        /// Retrieves the count of available options in this value map
        /// </summary>
        public int Count
        {
            get
            {
                return this.opts.Count;
            }
        }

        /// <summary>
        /// Retrieves an Option instance by value
        /// </summary>
        /// <param name="Opt">Option</param>
        /// <returns>The ValMapOpt instance or null if the option doesn't exist</returns>
        public ValMapOpt this[int Opt]
        {
            get
            {
                // A value that has no option gives null, not an exception.
                if (this.opts.ContainsKey(Opt))
                {
                    return this.opts[Opt];
                }

                return null;
            }
        }
    }
}
