namespace SoftwareUpdateLib.TrustVerification
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class with utility methods for creating marshalable types declared
    /// </summary>
    internal class WinVerifyTrustTypes
    {
        /// <summary>
        /// Invalid handle value to be used for comparison purposes
        /// </summary>
        public static readonly IntPtr InvalidHandleValue = new IntPtr(-1);

        /// <summary>
        /// Gets the action to use for performing verification via WinVerifyTrust where the whole chain must be verified
        /// </summary>
        public static Guid WinTrustActionGenericVerifyV2
        {
            // Guid is a struct, so callers receive a copy and cannot change the stored action
            // identifier.
            get { return winTrustActionGenericVerifyV2; }
        }

        /// <summary>
        /// Guid associated with the Verify V2 WinTrust API
        /// </summary>
        private static Guid winTrustActionGenericVerifyV2 = new Guid("{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}");

        /// <summary>
        /// Create a WinVerifyTrustFileInfo object with pre-defined values in all fields
        /// </summary>
        /// <returns>A WinVerifyTrustFileInfo object</returns>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "Encapsulated by trusted code")]
        public static WinVerifyTrustFileInfo CreateWinTrustFileInfo()
        {
            // StructSize must equal the marshaled size; FilePath stays zero for the caller to set
            // before marshaling.
            return new WinVerifyTrustFileInfo
            {
                StructSize = (uint)Marshal.SizeOf(typeof(WinVerifyTrustFileInfo)),
                FilePath = IntPtr.Zero,
                FileHandle = IntPtr.Zero,
                SubjectType = IntPtr.Zero,
            };
        }

        /// <summary>
        /// Create a WinVerifyTrustData object with predefined values in all fields for invocation through WinVerifyTrust with the intent to verify the integrity of a specified file
        /// </summary>
        /// <returns>A WinVerifyTrustData object</returns>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "Encapsulated by trusted code")]
        public static WinVerifyTrustData CreateWinTrustDataForFileVerification()
        {
            // UnionChoice File requires UnionPointer to be set to a marshaled file info before the
            // call; StateAction Ignore keeps no state, so no closing call is needed afterwards.
            return new WinVerifyTrustData
            {
                StructSize = (uint)Marshal.SizeOf(typeof(WinVerifyTrustData)),
                PolicyCallbackData = IntPtr.Zero,
                SubjInterfacePkg = IntPtr.Zero,
                UserInterfaceChoice = WinVerifyTrustDataUiChoice.None,
                RevocationChecks = WinVerifyTrustDataRevocationChecks.WholeChain,
                UnionChoice = WinVerifyTrustDataChoice.File,
                UnionPointer = IntPtr.Zero,
                StateAction = WinVerifyTrustDataStateAction.Ignore,
                StateData = IntPtr.Zero,
                UrlReference = null,
                ProviderFlags = WinVerifyTrustDataProviderFlags.SaferFlag,
                UserInterfaceContext = WinVerifyTrustDataUiContext.Execute
            };
        }
    }
}
