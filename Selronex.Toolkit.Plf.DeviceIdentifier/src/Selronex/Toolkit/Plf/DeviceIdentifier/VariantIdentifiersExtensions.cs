using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Conversions of <see cref="VariantIdentifiers"/>
    /// </summary>
    public static class VariantIdentifiersExtensions
    {
        /// <summary>
        /// Gives the variants as category to variant, the form the device descriptions select by
        /// </summary>
        public static Dictionary<string, string> ToDictionary( this VariantIdentifiers identifiers )
        {
            var result = new Dictionary<string, string>();
            for ( int i = 0; identifiers != null && i < identifiers.Count; i++ )
            {
                result[identifiers[i].Category] = identifiers[i].Variant;
            }
            return result;
        }
    }
}
