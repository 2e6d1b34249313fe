/*
 * Stores CPUID register sets keyed by leaf and subleaf and plays them back through Read. Read's
 * signature lets tests pass it as the read delegate for processor detection. Leaf records one set
 * of four registers, Brand spreads a brand string over the three extended brand leaves, and the
 * static factories chain both to build whole processors.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ProcID.Tests
{
    /// <summary>
    /// CPUID registers recorded from processors, played back by leaf and subleaf (a leaf not
    /// recorded reads as zeros, as an unsupported leaf does).
    /// </summary>
    public class RecordedCpuid
    {
        /// <summary>
        /// The key is the leaf in the upper 32 bits and the subleaf in the lower 32, so leaf 4
        /// subleaf 2 becomes 0x0000000400000002. Each value holds EAX, EBX, ECX and EDX in that
        /// order.
        /// </summary>
        private readonly Dictionary<ulong, uint[]> leaves = new Dictionary<ulong, uint[]>();

        public RecordedCpuid Leaf(uint leaf, uint subleaf, uint eax, uint ebx, uint ecx, uint edx)
        {
            // The indexer overwrites, so recording the same leaf and subleaf twice keeps the later
            // registers.
            this.leaves[((ulong)leaf << 32) | subleaf] = new[] { eax, ebx, ecx, edx };
            return this;
        }

        public RecordedCpuid Brand(string brand)
        {
            // Padding with NUL to 48 characters fills all three leaves. A longer brand is not cut,
            // but only its first 48 bytes are read below, and non-ASCII characters become '?'.
            byte[] bytes = Encoding.ASCII.GetBytes(brand.PadRight(48, '\0'));
            for (uint i = 0; i < 3; i++)
            {
                // Leaf 0x80000002 + i takes bytes 16*i to 16*i+15 as four uints in the machine's
                // byte order, always at subleaf 0. For i = 1 these are the uints starting at bytes
                // 16, 20, 24 and 28.
                this.Leaf(0x80000002 + i, 0, BitConverter.ToUInt32(bytes, (int)i * 16), BitConverter.ToUInt32(bytes, (int)i * 16 + 4), BitConverter.ToUInt32(bytes, (int)i * 16 + 8), BitConverter.ToUInt32(bytes, (int)i * 16 + 12));
            }
            return this;
        }

        public uint[] Read(uint leaf, uint subleaf)
        {
            uint[] registers;
            // An unrecorded pair yields a fresh zeroed array. A recorded pair returns the stored
            // array itself, so writing to it changes the recording.
            return this.leaves.TryGetValue(((ulong)leaf << 32) | subleaf, out registers) ? registers : new uint[4];
        }

        /// <summary>
        /// A 4-core, 8-thread desktop processor of 2015 (signature 506E3) with AES and AVX.
        /// </summary>
        public static RecordedCpuid IntelCoreI7() => new RecordedCpuid()
            .Leaf(0, 0, 0x16, 0x756E6547, 0x6C65746E, 0x49656E69)
            .Leaf(1, 0, 0x000506E3, 0x00100800, 0x7FFAFBBF, 0xBFEBFBFF)
            .Leaf(4, 0, 0x1C004121, 0x01C0003F, 0x0000003F, 0)
            .Leaf(4, 1, 0x1C004122, 0x01C0003F, 0x0000003F, 0)
            .Leaf(4, 2, 0x1C004143, 0x00C0003F, 0x000003FF, 0)
            .Leaf(4, 3, 0x1C03C163, 0x03C0003F, 0x00001FFF, 0x00000006)
            .Leaf(5, 0, 0x40, 0x40, 0x3, 0x11142120)
            .Leaf(0xB, 0, 0x1, 0x2, 0x100, 0x1)
            .Leaf(0xB, 1, 0x4, 0x8, 0x201, 0x1)
            .Leaf(0x16, 0, 0xD48, 0xFA0, 0x64, 0)
            .Leaf(0x80000000, 0, 0x80000008, 0, 0, 0)
            .Leaf(0x80000001, 0, 0, 0, 0x121, 0x2C100800)
            .Brand("Intel(R) Core(TM) i7-6700 CPU @ 3.40GHz");

        /// <summary>
        /// Another vendor's 4-core processor of 2009 (signature 100F42), without the deterministic cache leaf.
        /// </summary>
        public static RecordedCpuid OtherVendor() => new RecordedCpuid()
            .Leaf(0, 0, 0xD, 0x68747541, 0x444D4163, 0x69746E65)
            .Leaf(1, 0, 0x00100F42, 0x00040800, 0x00802009, 0x178BFBFF)
            .Leaf(0x80000000, 0, 0x8000001B, 0, 0, 0)
            .Leaf(0x80000001, 0, 0x00100F42, 0, 0x000037FF, 0xEFD3FBFF)
            .Leaf(0x80000005, 0, 0xFF30FF10, 0xFF30FF20, 0x40020140, 0x40020140)
            .Leaf(0x80000006, 0, 0, 0x42004200, 0x02006140, 0x0030B140)
            .Brand("AMD Phenom(tm) II X4 965 Processor");
    }
}
