/*
 * Pins down the text that Utilities builds for frequencies and cache sizes. Also pins down the
 * registry values it writes under the current user's ProcID key on a first run and on a manual
 * update override. The registry tests delete keys first, so each one runs against a missing key.
 */
using Microsoft.Win32;
using ProcID.Utils;
using Xunit;

namespace ProcID.Tests
{
    public class UtilitiesTests
    {
        /// <summary>
        /// Collects GetFreqMsg's two out strings into one array, so each case is a single
        /// Assert.Equal.
        /// </summary>
        private static string[] Freq(int reported, int expected, bool bus)
        {
            string rep, exp;
            Utilities.GetFreqMsg(reported, expected, out rep, out exp, bus);
            return new[] { rep, exp };
        }

        [Fact]
        public void FrequencyFormatsByRange()
        {
            // From 1000 MHz up the value is shown in GHz with two decimals cut, not rounded: 2666
            // gives 2.66 and 3509 gives 3.50. Whole GHz gets one decimal, so 3000 gives 3.0.
            // Values below 1000, and an expected value of 0, stay in MHz.
            Assert.Equal(new[] { "2.66 GHz", "3.0 GHz" }, Freq(2666, 3000, false));
            Assert.Equal(new[] { "3.0 GHz", "3.50 GHz" }, Freq(3000, 3509, false));
            Assert.Equal(new[] { "798 MHz", "800 MHz" }, Freq(798, 800, false));
            Assert.Equal(new[] { "2.66 GHz", "0 MHz" }, Freq(2666, 0, false));
            Assert.Equal(new[] { "900 MHz", "0 MHz" }, Freq(900, 0, false));
            Assert.Equal(new[] { "100 MHz", "133 MHz" }, Freq(100, 133, true));
        }

        [Fact]
        public void FirstRunWritesDefaultsWithAutomaticUpdatesOn()
        {
            Registry.CurrentUser.CreateSubKey(Common.RKey_Softwares).Close();
            Registry.CurrentUser.DeleteSubKeyTree(Common.RKey_Softwares + @"\" + Common.RKey_Intel, false);

            // On a first run, reading the culture also writes the defaults: language "1033",
            // automatic updates "1" and licence "0", all stored as strings.
            Assert.Equal("1033", Utilities.GetCultureFromRegistry());
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID))
            {
                Assert.Equal(new object[] { "1033", "1", "0" }, new[] { key.GetValue(Common.RValue_Language), key.GetValue(Common.RValue_AutoUpdate), key.GetValue(Common.RValue_EulaAccepted) });
            }
            Assert.True(Utilities.IsAutoUpdateEnabled());
        }

        [Fact]
        public void ManualUpdateOverrideClearsTheSkippedVersion()
        {
            string updates = Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID + @"\" + Common.RKey_Updates;
            // The first call runs with no Updates key at all, and the test passes only if that
            // call does not throw.
            Registry.CurrentUser.DeleteSubKeyTree(updates, false);
            Utilities.ManualUpdateOverride();

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(updates))
            {
                key.SetValue("SkippedVersion", "2.0.0.0");
            }
            Utilities.ManualUpdateOverride();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(updates))
            {
                Assert.Null(key.GetValue("SkippedVersion"));
            }
        }

        [Fact]
        public void CacheFormatsBySizeAndUnit()
        {
            Assert.Equal("N/A", Utilities.GetCacheMsg(-1, 1));
            Assert.Equal("None", Utilities.GetCacheMsg(0, 1));
            Assert.Equal("256 KB", Utilities.GetCacheMsg(256, 1));
            Assert.Equal("12 Kuops", Utilities.GetCacheMsg(12, 3));
            // Sizes are in KB and switch to MB from 1024 up: whole when exact (6144 gives 6 MB)
            // and with one decimal otherwise (1536 gives 1.5 MB). -1 reads N/A, 0 reads None, and
            // unit 3 is Kuops.
            Assert.Equal("6 MB", Utilities.GetCacheMsg(6144, 1));
            Assert.Equal("1.5 MB", Utilities.GetCacheMsg(1536, 1));
            Assert.Equal("48 KB", Utilities.GetCacheMsg(48, 1));
            Assert.Equal("10 MB", Utilities.GetCacheMsg(10240, 1));
            Assert.Equal("2.5 MB", Utilities.GetCacheMsg(2560, 1));
        }
    }
}
