/*
 * Checks three behaviours that rely on state outside the process: log lines appended to the file
 * at Common.LOG_FILE_PATH, licence acceptance kept in the current user's ProcID registry key, and
 * usage data that reaches the log only after privacy consent. Assertions read either the file's
 * last line or only the lines added since a count taken beforehand, so earlier log content does
 * not matter.
 */
using System;
using System.IO;
using Microsoft.Win32;
using ProcID.Utils;
using ProcID.ViewModels;
using Xunit;

namespace ProcID.Tests
{
    public class UsageAndLogTests
    {
        [Fact]
        public void LoggerAppendsLinesWithLevel()
        {
            Logging logger = Logging.GetInstance();
            // A fresh marker picks out this test's line among whatever the log already holds.
            string marker = Guid.NewGuid().ToString("N");

            logger.WriteLog(Common.LOG_LEVEL.ERROR, marker);

            string[] lines = File.ReadAllLines(Common.LOG_FILE_PATH);
            Assert.EndsWith("[ERROR] " + marker, lines[lines.Length - 1]);
        }

        [Fact]
        public void LicenceCountsAsAcceptedOnlyOnceAcceptanceIsStored()
        {
            string path = Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
            {
                // Passing false stops DeleteValue from throwing when the value is already missing,
                // so the test starts from no stored answer.
                key.DeleteValue(Common.RValue_EulaAccepted, false);
            }

            // With no value stored the result is 0, and the next check shows that the call also
            // writes the declined value.
            Assert.Equal(0, Utilities.IsEulaAccepted());
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                Assert.Equal(Common.RValue_Declined, key.GetValue(Common.RValue_EulaAccepted));
            }

            Utilities.UpdateEulaStatus(Common.RValue_Accepted);
            Assert.Equal(1, Utilities.IsEulaAccepted());
        }

        [Fact]
        public void UsageDataGoesOnOnlyWithPrivacyConsent()
        {
            Registry.CurrentUser.CreateSubKey(Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID).Close();
            CpuInformationViewModel vm = new CpuInformationViewModel(ProcessorDetection.Decode(RecordedCpuid.IntelCoreI7().Read), 1);
            vm.AnalyticsData["XTU"]++;
            vm.AnalyticsData.Screens = 12;

            Utilities.UpdatePrivacyStatus(Common.RValue_Declined);
            // Counting the lines first lets the assertion below look only at what this send
            // appended.
            int before = File.ReadAllLines(Common.LOG_FILE_PATH).Length;
            vm.SendAnalyticsData();
            string[] declined = File.ReadAllLines(Common.LOG_FILE_PATH);
            Assert.DoesNotContain("Usage data:", string.Join("\n", declined, before, declined.Length - before));

            Utilities.UpdatePrivacyStatus(Common.RValue_Accepted);
            vm.SendAnalyticsData();
            string[] accepted = File.ReadAllLines(Common.LOG_FILE_PATH);
            string record = accepted[accepted.Length - 1];
            Assert.Contains("Usage data: ClientID=", record);
            Assert.Contains("Screens=12; Processor=Intel(R) Core(TM) i7-6700 CPU @ 3.40GHz; CPUID=6-5E-3", record);
            Assert.EndsWith("XTU=1", record);
        }
    }
}
