/*
 * Declares kernel32 LoadLibrary and GetProcAddress with ANSI strings, loading a native library by
 * file name and looking up an export's address by name.
 */
using System;
using System.Runtime.InteropServices;

#nullable disable
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal static class NativeMethods
  {
    [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "LoadLibrary")]
    private static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr), In] string fileName);

    [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "GetProcAddress")]
    private static extern IntPtr GetProcAddress([In] IntPtr module, [MarshalAs(UnmanagedType.LPStr), In] string procName);
  }
}
