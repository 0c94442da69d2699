/*
 * Declares a contract for discovering a device's flash component: start or cancel discovery, then
 * read the completion flag, the device and the untyped component data.
 */
using Selronex.Toolkit.Plf.DeviceIdentifier;
using System;
 
namespace Selronex.Toolkit.Addins.Feuu
{
    public interface IFlashComponentDiscovery
    {
        event EventHandler<DiscoveryCompletedEventArgs> DiscoveryCompleted;
        
        object ComponentData { get; }
        Device Device { get; }
        bool Completed { get; }
        void StartDiscovery();
        void CancelDiscovery();
    }
}
