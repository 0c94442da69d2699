namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Encapsulates a device variant identifier
    /// </summary>
    public class VariantIdentifier
    {
        string _Category;
        string _Variant;
        int _Revision;
        public VariantIdentifier(string category, string variant, int revision)
        {
            _Category = category;
            _Variant = variant;
            _Revision = revision;
        }
        /// <summary>
        /// Gets the category of a device
        /// </summary>
        public string Category
        {
            get { return _Category; }
        }
        /// <summary>
        /// Gets the variant of a device
        /// </summary>
        public string Variant
        {
            get { return _Variant; }
        }
        /// <summary>
        /// Gets the revision of the device variant
        /// </summary>
        internal int Revision
        {
            get { return _Revision; }
        }
    }
}
