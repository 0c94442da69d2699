/*
 * Declares P/Invoke entry points into the native ldv32.dll for opening, reading, writing and
 * closing a device, plus the enums used with them. Open writes a short device handle into its ref
 * argument, and that handle is what Read, Write and Close take. The four public calls return a
 * ReturnCode, where OK is 0.
 */
using System;
using System.Runtime.InteropServices;

internal static class LdvDriver
{
#region Methods

/// <summary>
/// Returns a raw native pointer; any conversion to text is left to the caller.
/// </summary>
[DllImport("ldv32.dll", EntryPoint = "ldv_get_version")]
private static extern IntPtr GetVersion();

/// <summary>
/// deviceId is passed by reference so the native side can write the opened handle into it.
/// </summary>
[DllImport("ldv32.dll", EntryPoint = "ldv_open")]
public static extern LdvDriver.ReturnCode Open(string deviceName, ref short deviceId);

[DllImport("ldv32.dll", EntryPoint = "ldv_close")]
public static extern LdvDriver.ReturnCode Close(short deviceId);

/// <summary>
/// max is a short, so at most 32767 bytes can be requested and it should not exceed data.Length; a
/// byte array is pinned during the call, so native writes land in data.
/// </summary>
[DllImport("ldv32.dll", EntryPoint = "ldv_read")]
public static extern LdvDriver.ReturnCode Read(short deviceId, byte[] data, short max);

[DllImport("ldv32.dll", EntryPoint = "ldv_write")]
public static extern LdvDriver.ReturnCode Write(short deviceId, byte[] data, short length);

#endregion

#region Nested Types

/// <summary>
/// Members after OK take consecutive implicit values, so NOT_FOUND is 1 and NOT_OPEN is 3;
/// inserting or reordering a member shifts every later value away from the native codes.
/// </summary>
public enum ReturnCode : short
{
OK = 0,
NOT_FOUND,
ALREADY_OPEN,
NOT_OPEN,
DEVICE_ERR,
INVALID_DEVICE_ID,
NO_MSG_AVAIL,
NO_BUFF_AVAIL,
NO_RESOURCES,
INVALID_BUF_LEN,
NOT_ENABLED,
X_INITIALIZATION_FAILED,
X_OPEN_FAILED,
X_CLOSE_FAILED,
X_READ_FAILED,
X_WRITE_FAILED,
X_REGISTER_FAILED,
X_INVALID_XDRIVER,
X_DEBUG_FAILED,
X_ACCESS_DENIED,
CAPABLE_DEVICE_NOT_FOUND,
NO_MORE_CAPABLE_DEVICES,
CAPABILITY_NOT_SUPPORTED,
INVALID_DRIVER_INFO,
INVALID_DEVICE_INFO,
DEVICE_IN_USE,
NOT_IMPLEMENTED,
INVALID_PARAMETER,
INVALID_DRIVER_ID,
INVALID_DATA_FORMAT,
INTERNAL_ERROR,
EXCEPTION,
DRIVER_UPDATE_FAILED,
DEVICE_UPDATE_FAILED,
STD_DRIVER_TYPE_READ_ONLY
}

/// <summary>
/// Code116A/Code116B, Code125A/Code125B and Code126A/Code126B share values, so ToString returns
/// only one of each pair and a switch cannot list both names of a pair.
/// </summary>
internal enum DeviceCode : byte
{
Code0 = 0,
Code62 = 62,
Code64 = 64,
Code78 = 78,
Code80 = 80,
Code81 = 81,
Code82 = 82,
Code83 = 83,
Code84 = 84,
Code95 = 95,
Code96 = 96,
Code97 = 97,
Code98 = 98,
Code99 = 99,
Code100 = 100,
Code101 = 101,
Code102 = 102,
Code103 = 103,
Code104 = 104,
Code105 = 105,
Code106 = 106,
Code107 = 107,
Code108 = 108,
Code109 = 109,
Code110 = 110,
Code111 = 111,
Code112 = 112,
Code113 = 113,
Code114 = 114,
Code115 = 115,
Code125A = 125,
Code116A = 116,
Code116B = 116,
Code117 = 117,
Code118 = 118,
Code119 = 119,
Code120 = 120,
Code121 = 121,
Code122 = 122,
Code123 = 123,
Code124 = 124,
Code125B = 125,
Code126A = 126,
Code126B = 126,
Code127 = 127,
Code128 = 128,
Code255 = 255
}

/// <summary>
/// Flag0A and Flag0B are both 0 and cannot be told apart at run time.
/// </summary>
internal enum StatusFlag : byte
{
Flag0A = 0,
Flag0B = 0,
Flag1 = 1,
Flag2 = 2,
Flag3 = 3,
Flag126 = 126,
Flag127 = 127,
Flag128 = 128
}

internal enum Band : byte
{
Band80 = 80,
Band96 = 96,
Band112 = 112,
Band128 = 128,
Band144 = 144,
Band230 = 230
}

#endregion
}
