namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
   /// Configuration options (e.g. overrides) handed to the repository classes
   /// </summary>
    public interface ICfgOptions
    {
        /// <summary>
        /// Whether to override hidden visibility in the User Visible Configuration Tree
        /// </summary>
        bool OverrideVisibility { get; }
    }
}
