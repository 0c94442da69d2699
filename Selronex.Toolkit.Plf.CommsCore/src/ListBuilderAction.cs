/*
 * Four internal tags: add or remove a device, or bracket a rebuild.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
    internal enum ListBuilderAction
    {
        AddDevice,
        RemoveDevice,
        BeforeRebuild,
        AfterRebuild
    }
}
