/*
 * Declares the managed shapes for calling the Win32 WinVerifyTrust function: an interface method,
 * the WINTRUST_DATA and WINTRUST_FILE_INFO layouts, and enums for their fields and result. A
 * caller fills a WinVerifyTrustFileInfo, sets UnionChoice to File with UnionPointer at it, passes
 * the data and an action GUID to CallWinVerifyTrust, then reads the WinVerifyTrustReturn. After a
 * Verify state action, StateData holds native state that a later call with Close releases.
 */
using System;
using System.Runtime.InteropServices;

namespace SoftwareUpdateLib.TrustVerification
{
  internal interface INativeMethods
  {
    WinVerifyTrustReturn CallWinVerifyTrust(IntPtr hwnd, Guid actionId, WinVerifyTrustData data);
  }

  internal enum WinVerifyTrustDataChoice : uint
  {
    File = 0x00000001,

    Catalog = 0x00000002,

    Blob = 0x00000003,

    Signer = 0x00000004,

    Certificate = 0x00000005
  };

  /// <summary>
  /// WINTRUST_DATA: the parameters WinVerifyTrust reads; UnionPointer points at the member
  /// UnionChoice selects.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  internal class WinVerifyTrustData
  {
    /// <summary>
    /// Set to the marshaled size of this class, as WinVerifyTrust expects.
    /// </summary>
    public uint StructSize;

    public IntPtr PolicyCallbackData;

    public IntPtr SubjInterfacePkg;

    public WinVerifyTrustDataUiChoice UserInterfaceChoice;

    public WinVerifyTrustDataRevocationChecks RevocationChecks;

    public WinVerifyTrustDataChoice UnionChoice;

    public IntPtr UnionPointer;

    public WinVerifyTrustDataStateAction StateAction;

    public IntPtr StateData;

    [MarshalAs(UnmanagedType.LPWStr)]
    public string UrlReference;

    public WinVerifyTrustDataProviderFlags ProviderFlags;

    public WinVerifyTrustDataUiContext UserInterfaceContext;
  };

  /// <summary>
  /// WINTRUST_FILE_INFO: the file to verify, by path or handle.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct WinVerifyTrustFileInfo
  {
    public uint StructSize;

    /// <summary>
    /// Points at unmanaged UTF-16 text that the caller allocates and frees, since the marshaler
    /// does not handle an IntPtr.
    /// </summary>
    public IntPtr FilePath;

    public IntPtr FileHandle;

    public IntPtr SubjectType;
  };

  [Flags]
  internal enum WinVerifyTrustDataProviderFlags : uint
  {
    SaferFlag = 0x00000100
  };

  internal enum WinVerifyTrustDataRevocationChecks : uint
  {
    None = 0x00000000,

    WholeChain = 0x00000001
  };

  internal enum WinVerifyTrustDataStateAction : uint
  {
    Ignore = 0x00000000,

    Verify = 0x00000001,

    Close = 0x00000002,

    AutoCache = 0x00000003,

    AutoCacheFlush = 0x00000004
  };

  internal enum WinVerifyTrustDataUiChoice : uint
  {
    All = 1,

    None = 2,

    NoBad = 3,

    NoGood = 4
  };

  internal enum WinVerifyTrustDataUiContext : uint
  {
    Execute,
    Install
  };

  /// <summary>
  /// An unlisted code keeps its raw value after the cast, so only Success means the subject
  /// verified.
  /// </summary>
  internal enum WinVerifyTrustReturn : uint
  {
    Success = 0x00000000,

    SubjectNotTrusted = 0x800B0004,

    ProviderUnknown = 0x800B0001,

    ActionUnknown = 0x800B0002,

    SubjectFormUnknown = 0x800B0003
  };
}
