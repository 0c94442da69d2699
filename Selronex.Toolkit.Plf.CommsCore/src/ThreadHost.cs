/*
 * Keeps one static Thread and a private delegate taking a handle and a by-ref bool.
 */
using System;
using System.Threading;

#nullable disable
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal sealed class ThreadHost
  {
    private static Thread thread;
    private delegate bool Callback(IntPtr handle, ref bool result);
  }
}
