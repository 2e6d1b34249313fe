namespace SoftwareUpdateLib.TrustVerification
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Class of utility methods for external library invocation
    /// </summary>
    internal class NativeMethods : INativeMethods
    {
        /// <summary>
        /// CreateProcess invocation flag value to ensure the new process is breakaway
        /// </summary>
        public const int CREATE_BREAKAWAY_FROM_JOB = 16777216;

        /// <summary>
        /// Invalid handle value to be used for comparison purposes
        /// </summary>
        public static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        /// <summary>
        /// Static, so WinVerifyTrust calls from every instance run one at a time.
        /// </summary>
        private static object synchObject = new object();

        /// <summary>
        /// Call an external program through WinVerifyTrust API
        /// </summary>
        /// <param name="hwnd">Window to use as UI</param>
        /// <param name="pgActionId">Action to perform</param>
        /// <param name="pWVTData">Data to consider for performing action</param>
        /// <returns>Execution result</returns>
        [SecurityCritical]
        [DllImport("wintrust.dll", ExactSpelling = true, SetLastError = false, CharSet = CharSet.Unicode)]
        private static extern WinVerifyTrustReturn WinVerifyTrust([In] IntPtr hwnd, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pgActionId /* Non-standard marshaling */, [In] IntPtr pWVTData);

        /// <summary>
        /// Call an external program through CreateProcess API
        /// </summary>
        /// <param name="applicationName">File to execute</param>
        /// <param name="commandLine">Parameters for the application execution</param>
        /// <param name="processAttributes">Process attributes</param>
        /// <param name="threadAttributes">Thread attributes</param>
        /// <param name="inheritHandles">Should the created process inherit handles from the caller</param>
        /// <param name="creationFlags">Behavior creation flags, as defined by the API</param>
        /// <param name="environment">Environment data to be used, IntPtr.Zero specifies current environment</param>
        /// <param name="currentDirectory">Directory to consider as current, must be an absolute path</param>
        /// <param name="startupInfo">Extra process attributes</param>
        /// <param name="processInformation">Process information for the created process</param>
        /// <returns>Execution result</returns>
        [SecurityCritical]
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool CreateProcess([MarshalAs(UnmanagedType.LPTStr)] string applicationName, System.Text.StringBuilder commandLine, IntPtr processAttributes, IntPtr threadAttributes, bool inheritHandles, int creationFlags, IntPtr environment, [MarshalAs(UnmanagedType.LPTStr)] string currentDirectory, NativeMethods.StartupInfo startupInfo, NativeMethods.ProcessInformation processInformation);

        /// <summary>
        /// Closes a handle that CreateProcess returned
        /// </summary>
        /// <param name="handle">Process or thread handle</param>
        /// <returns>True if the handle was closed</returns>
        [SecurityCritical]
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Call the WinVerifyTrust API from the native library wintrust.dll
        /// </summary>
        /// <param name="hwnd">Handle of the window associated with the request</param>
        ///     <remarks>
        ///     Counterintuitively, this handle is often unused even if a UI option is selected. Consider putting IntPtr.Zero instead of any specific value.
        /// </remarks>
        /// <param name="actionId">Action to request from WinVerifyTrust</param>
        /// <param name="data">A data structure containing a specification of parameters sent to WinVerifyTrust</param>
        /// <returns>An error code or WinVerifyTrustReturn.Success</returns>
        [SecuritySafeCritical]
        public WinVerifyTrustReturn CallWinVerifyTrust(IntPtr hwnd, Guid actionId, WinVerifyTrustData data)
        {
            WinVerifyTrustReturn returnValue;

            var unmanagedWVTData = IntPtr.Zero;

            try
            {
                // The block is sized to the marshaled layout of WinVerifyTrustData, not the
                // managed size.
                unmanagedWVTData = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(WinVerifyTrustData)));

                // fDeleteOld is false because the block is fresh; true would try to free whatever
                // garbage pointers it holds.
                Marshal.StructureToPtr(data, unmanagedWVTData, false);

                lock (synchObject)
                {
                    returnValue = WinVerifyTrust(hwnd, actionId, unmanagedWVTData);
                }
            }
            finally
            {
                // Runs even if marshaling or the call throws; only this outer block is freed,
                // while pointers inside data, such as the file info and path, stay owned by the
                // caller.
                if (unmanagedWVTData != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(unmanagedWVTData);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Start an executable through CreateProcess
        /// </summary>
        /// <param name="applicationPath">Path to the executable to be started</param>
        /// <param name="arguments">Arguments for CreateProcess</param>
        /// <param name="processId">Process Id for the newly created process</param>
        /// <returns>CreateProcess result, the actual value is ignored</returns>
        [SecuritySafeCritical]
        public static bool CallCreateProcess(string applicationPath, string arguments, out uint processId)
        {
            // Only a null or empty path returns false without throwing; every other failure
            // surfaces as an Exception.
            var returnValue = false;
            processId = 0;

            try
            {
                var applicationCallArgs = new System.Text.StringBuilder();
                if (string.IsNullOrEmpty(applicationPath))
                {
                    return returnValue;
                }
                else
                {
                    // With a null application name CreateProcess takes the executable from the
                    // first token, so "C:\Program Files\x\setup.exe" is quoted to keep it from
                    // splitting at the space; already quoted paths are left unchanged.
                    if (applicationPath.IndexOf(' ') >= 0 && !applicationPath.StartsWith("\""))
                    {
                        applicationCallArgs.Append("\"").Append(applicationPath).Append("\"");
                    }
                    else
                    {
                        applicationCallArgs.Append(applicationPath);
                    }

                    // Arguments are appended verbatim after one space; the caller must quote them.
                    if (!string.IsNullOrEmpty(arguments))
                    {
                        applicationCallArgs.Append(" ");
                        applicationCallArgs.Append(arguments);
                    }
                }

                var startupInfo = new StartupInfo();
                var processInfo = new ProcessInformation();

                // A StringBuilder is passed because CreateProcess may write into the command line
                // buffer; CREATE_BREAKAWAY_FROM_JOB (0x01000000) lets the child leave the caller's
                // job, and the call fails if that job forbids breakaway.
                returnValue = CreateProcess(
                    null,
                    applicationCallArgs,
                    IntPtr.Zero,
                    IntPtr.Zero,
                    true,
                    CREATE_BREAKAWAY_FROM_JOB,
                    IntPtr.Zero,
                    null,
                    startupInfo,
                    processInfo);

                if (!returnValue)
                {
                    // The error code is meaningful only because the declaration sets SetLastError,
                    // and it must be read before any other interop call.
                    var errorCode = Marshal.GetLastWin32Error();
                    throw new Exception(string.Format("Application invocation failed. Error Code = {0}, Application = {1}", errorCode, applicationPath));
                }

                if (processInfo.hProcess != IntPtr.Zero && processInfo.hProcess != INVALID_HANDLE_VALUE)
                {
                    processId = processInfo.dwProcessId;
                    // The caller opens the process again by its id, so both handles are closed here.
                    CloseHandle(processInfo.hProcess);
                    CloseHandle(processInfo.hThread);
                }
                else
                {
                    // processId is still 0 in this message because it is only assigned after the
                    // handle check.
                    throw new Exception(string.Format("Application was launched but process handle is invalid. PID = {0}, Application = {1}", processId, applicationPath));
                }
            }
            catch (Exception e)
            {
                // The two exceptions above are wrapped as well, so callers always get this outer
                // exception with the cause in InnerException.
                throw new Exception("Exception caught during update invocation", e);
            }

            return returnValue;
        }

        /// <summary>
        /// Structure for return values in the function CreateProcess
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class ProcessInformation
        {
            /// <summary>
            /// Process handle
            /// </summary>
            public IntPtr hProcess = IntPtr.Zero;

            /// <summary>
            /// Thread handle
            /// </summary>
            public IntPtr hThread = IntPtr.Zero;

            /// <summary>
            /// Process identifier
            /// </summary>
            public uint dwProcessId;

            /// <summary>
            /// Thread identifier
            /// </summary>
            public uint dwThreadId;
        }

        /// <summary>
        /// Structure for specifying the window station, desktop, standard handles, and appearance of the main window for a
        /// process at creation time
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class StartupInfo
        {
            /// <summary>
            /// Struct size used for determining length 
            /// </summary>
            public int cb;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public IntPtr lpReserved = IntPtr.Zero;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public IntPtr lpDesktop = IntPtr.Zero;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public IntPtr lpTitle = IntPtr.Zero;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public int dwX;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public int dwY;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public int dwXSize;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public int dwYSize;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public int dwXCountChars;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public int dwYCountChars;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public int dwFillAttribute;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public int dwFlags;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public short wShowWindow;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public short cbReserved2;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public IntPtr lpReserved2 = IntPtr.Zero;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public IntPtr hStdInput = IntPtr.Zero;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public IntPtr hStdOutput = IntPtr.Zero;

            /// <summary>
            /// Reserved for other windows API usage
            /// </summary>
            public IntPtr hStdError = IntPtr.Zero;

            /// <summary>
            /// Initializes a new instance of the StartupInfo class.
            /// </summary>
            public StartupInfo()
            {
                // cb must equal the marshaled size of the structure, which CreateProcess reads to
                // tell the structure's layout.
                this.cb = Marshal.SizeOf(this);
            }
        }
    }
}
