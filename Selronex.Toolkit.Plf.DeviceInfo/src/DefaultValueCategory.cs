using System.Collections.ObjectModel;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// Represents a default value category
    /// </summary>
    public partial class DefaultValueCategory
    {
        #region Fields
        private string category;

        /// <summary>
        /// Only model variants, never product variants.
        /// </summary>
        private ReadOnlyCollection<string> variantCategories;
        #endregion
        #region Const Parameters

        private const string NodeTag = "Node";

        private const string ModuleTag = "Module";

        private const string CategoryTag = "Cat";

        private const string VariantIDTag = "ID";

        #endregion

        /// <summary>
        /// the default value category. May be Model related or Node related.
        /// </summary>
        public string Category
        {
            get { return this.category; }
        }

        /// <summary>
        /// A list of variantIDs, restricted to only Model variants (not product variants)
        /// </summary>
        public ReadOnlyCollection<string> Variants
        {
            get
            {
                return this.variantCategories;
            }

        }
    }

}
