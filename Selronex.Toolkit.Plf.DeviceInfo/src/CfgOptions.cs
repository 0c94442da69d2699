namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
   /// A class to hold configuration options (e.g. overrides)
   /// </summary>
    public class CfgOptions : ICfgOptions
    {
        /// <summary>
        /// Whether to override hidden visibility in the User Visible Configuration Tree - i.e. hidden
        /// do not appear, but visible and not hidden always appear.
        /// </summary>
        public bool OverrideVisibility { get; }
    }
}
