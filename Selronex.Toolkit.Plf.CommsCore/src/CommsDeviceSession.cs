/*
 * Holds the state of one device session, tying a device to a comms core, a selection lister, a
 * list builder action and a logging service; one static counter is shared by all sessions, beside
 * each instance's own id.
 */
using Selronex.Toolkit.Logging;

#nullable disable
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal sealed class CommsDeviceSession
  {
    private static int nextId;
    private int id;
    private Selronex.Toolkit.Plf.CommsCore.ISelectionLister selectionLister;
    private Selronex.Toolkit.Plf.CommsCore.AbstractCommsCore commsCore;
    private Selronex.Toolkit.Plf.DeviceIdentifier.Device device;
    private Selronex.Toolkit.Plf.CommsCore.ListBuilderAction listBuilderAction;
    private readonly ILoggingService loggingService;
  }
}
