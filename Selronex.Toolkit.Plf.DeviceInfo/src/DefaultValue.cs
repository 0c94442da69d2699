using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Contains a default element value (within a configuration item)
    /// </summary>
    public partial class DefaultValue
    {
        #region Fields
        /// <summary>
        /// Stored as text; callers convert it using the element's TypeOfValue.
        /// </summary>
        private string defaultValue;

        private ReadOnlyCollection<DefaultValueCategory> categories;

        /// <summary>
        /// Maps variant names to the values they are implied to take. It is empty when nothing is
        /// implied.
        /// </summary>
        private Dictionary<string, string> variantsImpliedIfMatched;
        #endregion
        #region Const Parameters

        private const string ValCaseTag = "ValCase";

        private const string EqVariantTag = "EqVariant";

        private const string NodeTag = "Node";

        private const string ValTag = "Val";

        #endregion

        /// <summary>
        /// the default (physical) value<p></p>
        /// This is stored as a string although the default value really represents an (integer) number in most cases
        /// </summary>
        public string Value
        {
            get
            {
                return this.defaultValue;
            }

        }

        /// <summary>
        /// The list of categories this default value applies to
        /// </summary>
        public ReadOnlyCollection<DefaultValueCategory> Categories
        {
            get
            {
                return this.categories;
            }
        }

        /// <summary>
        /// The set of active filtered variants will cause others to be implied to match one or more
        /// values. Otherwise this is empty.
        /// </summary>
        public Dictionary<string, string> VariantsImpliedIfMatched
        {
            get { return variantsImpliedIfMatched; }
        }
    }
}
