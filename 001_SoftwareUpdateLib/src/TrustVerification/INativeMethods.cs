using System;

namespace SoftwareUpdateLib.TrustVerification
{
  internal interface INativeMethods
  {
    WinVerifyTrustReturn CallWinVerifyTrust(IntPtr hwnd, Guid actionId, WinVerifyTrustData data);
  }

  /// <summary>
  /// Values match the Win32 union choice, which selects which member of WinVerifyTrustData
  /// WinVerifyTrust reads.
  /// </summary>
  internal enum WinVerifyTrustDataChoice : uint
  {
    File = 0x00000001,

    Catalog = 0x00000002,

    Blob = 0x00000003,

    Signer = 0x00000004,

    Certificate = 0x00000005
  };

  internal enum WinVerifyTrustDataRevocationChecks : uint
  {
    None = 0x00000000,

    WholeChain = 0x00000001
  };

  /// <summary>
  /// Verify opens state data that must later be released by a call with Close.
  /// </summary>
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
  /// HRESULT codes kept as uint because values like 0x800B0004 exceed int's range; anything except
  /// Success is a failure.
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
