using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Encapsulates the category and variant identifiers of a device that we have
    /// identified as providing the category & variant service
    /// </summary>
    public class VariantIdentifiers
    {
        SortedList<string, VariantIdentifier> VariantList = new SortedList<string, VariantIdentifier>();
        internal void Add(VariantIdentifier identifier)
        {
            VariantList[identifier.Category] = identifier;
        }
        /// <summary>
		/// Gets the number of variants in the collection
		/// </summary>
        public int Count
        {
            get
            {
                return VariantList.Count;
            }
        }
        /// <summary>
        /// Gets a specific <see cref="VariantIdentifier"/> by index
        /// </summary>
        /// <param name="Index">The index of the <see cref="VariantIdentifier"/> desired</param>
        /// <returns>a <see cref="VariantIdentifier"/> if found, else null</returns>
        public VariantIdentifier this[ int Index ]
        {
            get
            {
                VariantIdentifier Result = null;
                if ( Index >= 0 && Index < VariantList.Count )
                {
                    Result = VariantList.Values[Index];
                }
                return Result;
            }
        }
    }
}
