/*
 * Declares the Windows API entry points and flag values the program calls directly.
 * ProcessorDetection uses the topology, affinity, feature and virtual-memory calls to pin a thread
 * to one processor package and run CPUID from allocated code. ConsoleAllocator uses the console
 * pair.
 */
using System;
using System.Runtime.InteropServices;

namespace ProcID.Utils
{
    /// <summary>
    /// Windows calls: GDI object release, console, thread affinity, processor topology and
    /// features, and executable memory for the CPUID thunk.
    /// </summary>
    static class InteropServiceMethods
    {
        /// <summary>
        /// MEM_COMMIT (0x1000) combined with MEM_RESERVE (0x2000), so a single VirtualAlloc call
        /// both reserves and commits the pages.
        /// </summary>
        public const uint MEM_COMMIT_RESERVE = 0x3000;
        /// <summary>
        /// Passed to VirtualFree, which with this flag needs a size of zero and releases the whole
        /// region.
        /// </summary>
        public const uint MEM_RELEASE = 0x8000;
        public const uint PAGE_EXECUTE_READWRITE = 0x40;
        public const uint PF_SECOND_LEVEL_ADDRESS_TRANSLATION = 20;

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool AllocConsole();

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetConsoleWindow();

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetCurrentThread();

        [DllImport("kernel32.dll")]
        public static extern UIntPtr SetThreadAffinityMask(IntPtr hThread, UIntPtr mask);

        /// <summary>
        /// Called first with a null buffer to learn the needed byte length, then again with a
        /// buffer of that length.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetLogicalProcessorInformation(IntPtr buffer, ref uint returnLength);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr VirtualAlloc(IntPtr address, UIntPtr size, uint allocationType, uint protect);

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool VirtualFree(IntPtr address, UIntPtr size, uint freeType);

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsProcessorFeaturePresent(uint processorFeature);
    }
}
