/*
 * Static helpers for a WPF front end, grouped into four jobs: turning GDI bitmaps and bitmap
 * resources into WPF image types, reading and writing per-user settings under the registry key
 * built from Common.RKey_Softwares, Common.RKey_Intel and Common.RKey_ProcID, setting the thread
 * culture from the stored language code, and formatting frequency, throughput and cache numbers
 * into localized display strings. GetCultureFromRegistry is the only method here that creates that
 * key, so it (usually through SetCulture) has to run before the Update*, SetSoftwareUpdateStatus
 * and timestamp methods, which open the key and use it without a null check. The display
 * formatters build their text from Properties.strings labels and culture-sensitive number formats,
 * so their output depends on the culture SetCulture has set on the calling thread. Every member is
 * static; the only shared state is the logger field.
 */
using Microsoft.Win32;
using ProcID.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ProcID.Utils
{
    /// <summary>
    /// All members are static; the class keeps no state besides the shared logger below.
    /// </summary>
    class Utilities
    {
        /// <summary>
        /// One shared Logging instance, obtained once when the type is initialized and used by
        /// WriteLog and by GetCacheMsg's error path.
        /// </summary>
        private static Logging logger = Logging.GetInstance();
          
        public static ImageBrush LoadImage(System.Drawing.Bitmap bmp)
        {
            // The HBITMAP from GetHbitmap is released once copied, as in ImageSourceForBitmap.
            // The caller's bitmap is disposed, so it must not be used after this call.
            IntPtr handle = bmp.GetHbitmap();
            BitmapSource imgsrc = Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            // The handle stays valid until CreateBitmapSourceFromHBitmap has returned, because the
            // pixels are read from it during that call; only then is the GDI object released.
            InteropServiceMethods.DeleteObject(handle);
            bmp.Dispose();
            return new ImageBrush(imgsrc);
        }

        /// <summary>
        /// Gets the image source.
        /// </summary>
        /// <returns>The image source.</returns>
        /// <param name="bmp">Bmp.</param>
        public static ImageSource ImageSourceForBitmap(System.Drawing.Bitmap bmp)
        {
            // Unlike LoadImage, this method does not dispose the Bitmap, so the caller keeps
            // ownership and must dispose it.
            var handle = bmp.GetHbitmap();
            // The finally block deletes the GDI handle on both the normal and the exception path.
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            }
            finally { InteropServiceMethods.DeleteObject(handle); }
        }

        /// <summary>
        /// Looks up a bitmap resource by name (falling back to the default logo), encodes it as PNG
        /// into memory, and decodes that into a frozen WPF BitmapImage.
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapImage Bitmap2BitmapImage(String bitmapName)
        {
            System.Drawing.Bitmap bitmap = GetBitmapFromResource(bitmapName);

            if (bitmap != null)
            {
                using (var memory = new System.IO.MemoryStream())
                {
                    // The System.Drawing bitmap is disposed right after encoding, because from
                    // here on only the PNG bytes in the memory stream are used.
                    bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                    bitmap.Dispose();
                    // Save leaves the stream position at the end; without rewinding, the decoder
                    // would find no data to read.
                    memory.Position = 0;

                    System.Windows.Media.Imaging.BitmapImage bitmapimage = new System.Windows.Media.Imaging.BitmapImage();
                    bitmapimage.BeginInit();
                    bitmapimage.StreamSource = memory;
                    // OnLoad makes EndInit read the whole stream at once, which is required
                    // because the using block disposes the MemoryStream as soon as the method
                    // returns.
                    bitmapimage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                    bitmapimage.EndInit();
                    // Freezing makes the image read-only, so it can be handed to UI elements on
                    // another thread.
                    bitmapimage.Freeze();

                    return bitmapimage;
                }
            }

            // Reached only when GetBitmapFromResource returns null, which takes the default logo
            // resource itself being null.
            return null;
        }

        /// <summary>
        /// Get Bitmap of logo Based on Logo Name
        /// </summary>
        /// <param name="ResName"></param>
        /// <returns></returns>
        private static System.Drawing.Bitmap GetBitmapFromResource(String ResName)
        {
            // A null ResName skips the lookup, and a name with no matching resource makes
            // GetObject return null; both end at the default logo. A resource that exists but is
            // not a Bitmap makes the cast throw InvalidCastException.
            System.Drawing.Bitmap bitmap = null;

            /*1 Priority: Get Logo from ProcID.Resources.Bitmaps Resources */
            if (ResName != null)
                bitmap = (System.Drawing.Bitmap)ProcID.Resources.Bitmaps.ResourceManager.GetObject(ResName);

            /*2 Priority: Get Default Logo*/
            if (bitmap == null)
                bitmap = ProcID.Resources.Bitmaps.DEFAULT_LOGO_NEW;

            return bitmap;
        }

        /// <summary>
        /// Check if EULA Status is Agreed
        /// </summary>
        /// <returns></returns>
        public static Int32 IsEulaAccepted()
        {
            // Opened writable because a missing value is written back below. If the key does not
            // exist the result is 0 and nothing is created.
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);

            if (keyUser != null)
            {
                List<string> arrList = keyUser.GetValueNames().OfType<string>().ToList();

                //if value is missing.
                if (arrList.Contains(Common.RValue_EulaAccepted) == false)
                {
                    // The missing value is stored as "0" so later reads find it; UpdateEulaStatus
                    // opens its own handle to the same key.
                    UpdateEulaStatus("0");
                    return 0;
                }

                // The value must be stored as a string, as UpdateEulaStatus and
                // GetCultureFromRegistry write it, or the cast throws. Any text other than
                // Common.RValue_Accepted counts as not accepted.
                string isAccepted = (string)keyUser.GetValue(Common.RValue_EulaAccepted, Common.RValue_Declined);
                if (isAccepted == Common.RValue_Accepted)
                    return 1;
                else
                    return 0;
            }
            else
                return 0;
        }

        /// <summary>
        /// Check if Privacy Statement Status is Agreed
        /// </summary>
        /// <returns></returns>
        public static int IsPrivacyAccepted()
        {
            // Same flow as IsEulaAccepted, for the privacy value: a missing key gives 0, and a
            // missing value is written as "0" and reported as 0.
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);

            if (keyUser != null)
            {
                List<string> arrList = keyUser.GetValueNames().OfType<string>().ToList();

                //if value is missing.
                if (arrList.Contains(Common.RValue_PrivacyAccepted) == false)
                {
                    // GetCultureFromRegistry's defaults do not include this value, so the first
                    // read after key creation always lands here.
                    UpdatePrivacyStatus("0");
                    return 0;
                }

                string state = (string)keyUser.GetValue(Common.RValue_PrivacyAccepted, Common.RValue_Declined);
                if (state == Common.RValue_Accepted)
                    return 1;
                else
                    return 0;
            }
            else
                return 0;
        }

        /// <summary>
        /// Check if the Privacy Key is Enabled
        /// </summary>
        /// <returns>0 or 1 if enabled; -1 if error </returns>
        public static int IsShowPrivacyApproved()
        {
            // Unlike the two methods above, a missing key gives -1, which callers can tell apart
            // from the stored 0 or 1.
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);


            if (keyUser != null)
            {
                List<string> arrList = keyUser.GetValueNames().OfType<string>().ToList();
                if (arrList.Contains(Common.RValue_DisplayPrivacy) == false)
                {
                    // A missing value defaults to showing the statement: "1" is written and 1 is
                    // returned.
                    UpdateDisplayPrivacy("1");
                    return 1;
                }

                // Once the value exists, only Common.RValue_Accepted gives 1; any other string
                // gives 0.
                string state = (string)keyUser.GetValue(Common.RValue_DisplayPrivacy, Common.RValue_Declined);
                if (state == Common.RValue_Accepted)
                    return 1;
                else
                    return 0;
            }

            return -1;
        }

        /// <summary>
        /// Check if AutoSWU Status is enabled
        /// </summary>
        /// <returns> true if enabled, false if disabled </returns>
        public static bool IsAutoUpdateEnabled()
        {
            // A missing value reads as "0" (disabled), and nothing is written back.
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);

            if (keyUser != null)
            {
                // Only the exact string "1" counts as enabled, matching what
                // GetCultureFromRegistry writes as its default; SetSoftwareUpdateStatus writes the
                // same value.
                string status = (string)keyUser.GetValue(Common.RValue_AutoUpdate, "0");

                if (status == "1")
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the stored language code as a string, creating the parent key and then the
        /// program's key on first run. It is the only method here that creates these keys.
        /// </summary>
        public static string GetCultureFromRegistry()
        {
            RegistryKey key = null;
            RegistryKey keyIntel = null;
            RegistryKey keyUser = null;

            // The parent key under Software is opened first, because CreateSubKey for the program
            // key needs a handle to it.
            keyIntel = Registry.CurrentUser.OpenSubKey(Common.RKey_Softwares + @"\" + Common.RKey_Intel, true);
            if (keyIntel == null)
            {
                key = Registry.CurrentUser.OpenSubKey(Common.RKey_Softwares, true);
                if (key != null)
                {
                    // CreateSubKey returns the existing key if another process created it in the
                    // meantime. A null result is logged, and the method then falls through to the
                    // "1033" default.
                    keyIntel = key.CreateSubKey(Common.RKey_Intel); //create folder in HKCU\Software
                    if (keyIntel == null)
                    {
                        WriteLog("Intel Key not created", Common.LOG_LEVEL.ERROR);
                    }
                }
            }

            // Opened again after the parent step, whether or not that step created anything, to
            // see if the program key itself exists.
            keyUser = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true); 

            // Default values are written only when the key is created here, the first time.
            if (keyUser == null)  //Key is created here with default values
            {
                if (keyIntel != null)
                {
                    // Language, auto-update and EULA values are written only when the key is
                    // created here. An existing key missing any of them is not filled in; the Is*
                    // readers and GetValue defaults cover that case.
                    keyUser = keyIntel.CreateSubKey(Common.RKey_ProcID, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (keyUser != null)
                    {
                        keyUser.SetValue(Common.RValue_Language, "1033");
                        keyUser.SetValue(Common.RValue_AutoUpdate, "1");
                        keyUser.SetValue(Common.RValue_EulaAccepted, "0");  
                    }
                    
                }
                // The first run returns "1033" without reading it back, and so does the case where
                // no parent key could be opened or created. SetCulture maps "1033" to its default
                // English branch.
                return "1033";
            }

            // A key without a language value also yields "1033".
            return (string)keyUser.GetValue(Common.RValue_Language, "1033");
        }

        /// <summary>
        /// To update Eula status
        /// </summary>
        public static void UpdateEulaStatus(string value)
        {
            // Expects the key to exist already, because GetCultureFromRegistry creates it;
            // OpenSubKey returns null for a missing key. The value is written as a string, which
            // is the form the Is* readers cast to.
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);

            keyUser.SetValue(Common.RValue_EulaAccepted, value);
        }

        public static void UpdatePrivacyStatus(string value)
        {
            // Same precondition as UpdateEulaStatus; IsPrivacyAccepted reads this value.
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);

            keyUser.SetValue(Common.RValue_PrivacyAccepted, value);
        }

        public static void UpdateDisplayPrivacy(string value)
        {
            // Same precondition as UpdateEulaStatus; IsShowPrivacyApproved treats only
            // Common.RValue_Accepted as shown.
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);

            keyUser.SetValue(Common.RValue_DisplayPrivacy, value);
        }

        /// <summary>
        /// Maps the stored language code to a neutral culture and applies it to the current thread
        /// only. Other threads keep their own culture, and the resource labels and number formats
        /// used by the formatters below follow the thread that calls them.
        /// </summary>
        public static void SetCulture()
        {
            string cId = GetCultureFromRegistry();
            switch (cId)
            {
                case "2052"://Chinese - simple
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-Hans");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-Hans");
                    // Also sets a process-wide environment variable, named by
                    // Common.RValue_Language, to the lowercase culture name. Child processes
                    // started afterwards inherit it.
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "zh-hans");    //zh-CHS windows
                    break;
                case "1028":     //Chinese - traditional
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-Hant");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-Hant");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "zh-hant");
                    break;
                case "1031":     //Deutsch 
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "de");
                    break;
                case "1036":     //France  
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "fr");
                    break;
                case "1040":     //Italiano
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "it");
                    break;
                case "1041":     //日本
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ja");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "ja");
                    break;
                case "1042":     //한국
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ko");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ko");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "ko");
                    break;
                case "1046":     //Portuguese
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pt");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "pt");
                    break;
                case "1049":     //RUSSIAN
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "ru");
                    break;
                case "3082":     //Castellano
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "es");
                    break;
                // Any code not listed, including "1033", an empty string or an unexpected value,
                // falls back to English.
                default:     //English
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                    Environment.SetEnvironmentVariable(Common.RValue_Language, "en");
                    break;
            }
        }

        /// <summary>
        /// Deletes files recursively and skips any file whose path contains "DM.dll". A folder that
        /// still holds such a file is left in place, and the rest is still removed.
        /// </summary>
        public static void DeleteDirectory(string target_dir)
        {
            // Only the direct children are listed here; subfolders are handled by the recursive
            // call below, so the tree is processed depth first.
            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);

            foreach (string file in files)
            {
                if (!file.Contains("DM.dll"))
                {
                    // Clearing read-only and other attributes first lets File.Delete remove files
                    // that would otherwise throw UnauthorizedAccessException.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
            }

            foreach (string dir in dirs)
            {
                // Each subfolder is emptied, and removed if possible, before this folder is
                // checked.
                DeleteDirectory(dir);
            }

            // The non-recursive Delete runs only when nothing is left, so a folder that still
            // holds a skipped file, or a subfolder holding one, stays in place without throwing.
            if (Directory.GetFileSystemEntries(target_dir).Length == 0)
                Directory.Delete(target_dir, false);
        }

        /// <summary>
        /// The arguments are passed to the logger in the opposite order: level first, then message.
        /// </summary>
        public static void WriteLog(string Message, Common.LOG_LEVEL TAG)
        {
            logger.WriteLog(TAG, Message);
        }

        /// <summary>
        /// The inputs are frequencies in MHz. With bFSB set, both are shown unchanged in MHz.
        /// Otherwise the expected value picks the branch: 1000 or more shows both in GHz, 1 to 999
        /// shows both in MHz, and zero or less formats the reported value by its own size while the
        /// expected value stays in MHz.
        /// </summary>
        public static void GetFreqMsg(int iRepFreqValue, int iExpFreqValue,
                    out string szRepFreq, out string szExpFreq, Boolean bFSB)
        {
            string szRepReal = string.Empty;
            string szExpReal = string.Empty;
            string szUnit = string.Empty;

            szRepFreq = string.Empty;
            szExpFreq = string.Empty;

            float fRepReal = 0;
            float fExpReal = 0;

            try
            {
                //Convert
                if (bFSB)
                {
                    // In bus mode no scaling happens, so 1333 becomes "1333" plus the space label
                    // and the MHz label.
                    szUnit = Properties.strings.LABEL_METRIC_MHZ;
                    szRepFreq = iRepFreqValue.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                    szExpFreq = iExpFreqValue.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                }
                else
                {
                    //high than 1GHz
                    if (iExpFreqValue >= 1000)
                    {
                        // A whole number of GHz gets one decimal: 3000 becomes 3.0f and then
                        // "3.0".
                        if (iRepFreqValue % 1000 == 0)
                        {
                            fRepReal = iRepFreqValue / 1000f;
                            szRepReal = fRepReal.ToString("0.0");
                        }
                        else
                        {
                            // Integer division drops the last digit before scaling: 2456 / 10 * 10
                            // = 2450, and 2450 / 1000f = 2.45, shown as "2.45". Formatting uses
                            // the thread's culture, so under "de" this prints "2,45".
                            fRepReal = (iRepFreqValue / 10 * 10) / 1000f;
                            szRepReal = fRepReal.ToString("0.00");
                        }

                        if (iExpFreqValue % 1000 == 0)
                        {
                            fExpReal = iExpFreqValue / 1000f;
                            szExpReal = fExpReal.ToString("0.0");
                        }
                        else
                        {
                            fExpReal = (iExpFreqValue / 10 * 10) / 1000f;
                            szExpReal = fExpReal.ToString("0.00");
                        }

                        szUnit = Properties.strings.LABEL_METRIC_GHZ;

                        szRepFreq = szRepReal + Properties.strings.LABEL_SPACE + szUnit;
                        szExpFreq = szExpReal + Properties.strings.LABEL_SPACE + szUnit;

                    }
                    //lower than 1GHz
                    else if (iExpFreqValue > 0)
                    {
                        // With an expected value below 1 GHz, both values stay in MHz; a reported
                        // 1200 is shown as "1200" here, not in GHz.
                        szUnit = Properties.strings.LABEL_METRIC_MHZ;
                        szRepFreq = iRepFreqValue.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                        szExpFreq = iExpFreqValue.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                    }
                    else
                    {
                        // A zero or negative expected value means only the reported value is
                        // scaled: 1800 becomes "1.80" with the GHz label, and 800 stays "800" with
                        // the MHz label.
                        if (iRepFreqValue >= 1000)
                        {
                            if (iRepFreqValue % 1000 == 0)
                            {
                                fRepReal = iRepFreqValue / 1000f;
                                szRepReal = fRepReal.ToString("0.0");
                            }
                            else
                            {
                                fRepReal = (iRepFreqValue / 10 * 10) / 1000f;
                                szRepReal = fRepReal.ToString("0.00");
                            }

                            szUnit = Properties.strings.LABEL_METRIC_GHZ;
                            szRepFreq = szRepReal + Properties.strings.LABEL_SPACE + szUnit;
                        }
                        else
                        {
                            szUnit = Properties.strings.LABEL_METRIC_MHZ;
                            szRepFreq = iRepFreqValue.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                        }

                        // The expected value is always shown in MHz in this branch, for example
                        // "0" plus the MHz label.
                        szUnit = Properties.strings.LABEL_METRIC_MHZ;
                        szExpFreq = iExpFreqValue.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only printed to the console; the out strings keep whatever was
                // assigned before the failure, starting from empty.
                Console.WriteLine("ERROR :  " + System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /// <summary>
        /// Same branch structure as GetFreqMsg, applied to float values: 1000 or more is divided by
        /// 1000, and everything is labelled with the throughput label.
        /// </summary>
        public static void GetThroughPutMsg(float fRepValue, float fExpValue,
                                        out string szRep, out string szExp)
        {
            szRep = string.Empty;
            szExp = string.Empty;

            string szRepReal = string.Empty;
            string szExpReal = string.Empty;
            string szUnit = string.Empty;

            float fRepReal = 0;
            float fExpReal = 0;

            int iRepInt = 0;
            int iExpInt = 0;

            try
            {
                // The casts truncate toward zero, and the % 1000 checks below use these integers.
                // The float itself is used for whole-thousand values, so any fraction below one
                // unit still reaches the output.
                iRepInt = (int)fRepValue;
                iExpInt = (int)fExpValue;

                if (fExpValue >= 1000)
                {
                    // A value below 1 counts as a whole thousand here: 0.5 truncates to 0, 0 %
                    // 1000 == 0, and 0.5 / 1000 = 0.0005 is shown as "0.0".
                    if (iRepInt % 1000 == 0)
                    {
                        fRepReal = fRepValue / 1000;
                        szRepReal = fRepReal.ToString("0.0");
                    }
                    else
                    {
                        // Dropping the last integer digit before scaling: 8456.7 truncates to
                        // 8456, becomes 8450, and shows as "8.45".
                        iRepInt /= 10;
                        iRepInt *= 10;
                        fRepReal = iRepInt / 1000f;
                        szRepReal = fRepReal.ToString("0.00");
                    }

                    if (iExpInt % 1000 == 0)
                    {
                        fExpReal = fExpValue / 1000;
                        szExpReal = fExpReal.ToString("0.0");
                    }
                    else
                    {
                        iExpInt = (int)fExpValue;
                        iExpInt /= 10;
                        iExpInt *= 10;
                        fExpReal = iExpInt / 1000f;
                        szExpReal = fExpReal.ToString("0.00");
                    }

                    szRep = szRepReal + Properties.strings.LABEL_SPACE + Properties.strings.LABEL_METRIC_GT;
                    szExp = szExpReal + Properties.strings.LABEL_SPACE + Properties.strings.LABEL_METRIC_GT;
                }
                else if (fExpValue > 0)
                {
                    // Between 0 and 1000, values are shown unscaled with two decimals, so 8
                    // becomes "8.00".
                    szRep = fRepValue.ToString("0.00") + Properties.strings.LABEL_SPACE + Properties.strings.LABEL_METRIC_GT;
                    szExp = fExpValue.ToString("0.00") + Properties.strings.LABEL_SPACE + Properties.strings.LABEL_METRIC_GT;
                }
                else
                {
                    // A zero or negative expected value scales only the reported value, the same
                    // way as the branch above.
                    if (fRepValue >= 1000)
                    {
                        if (iRepInt % 1000 == 0)
                        {
                            fRepReal = fRepValue / 1000;
                            szRepReal = fRepReal.ToString("0.0");
                        }
                        else
                        {
                            iRepInt /= 10;
                            iRepInt *= 10;
                            fRepReal = iRepInt / 1000f;
                            szRepReal = fRepReal.ToString("0.00");
                        }
                        szRep = szRepReal + Properties.strings.LABEL_SPACE + Properties.strings.LABEL_METRIC_GT;
                    }
                    else
                    {
                        szRep = fRepValue.ToString("0.00") + Properties.strings.LABEL_SPACE + Properties.strings.LABEL_METRIC_GT;
                    }

                    // The expected value is never scaled in this branch; 0 shows as "0.00".
                    szExp = fExpValue.ToString("0.00") + Properties.strings.LABEL_SPACE + Properties.strings.LABEL_METRIC_GT;
                }

            }
            catch (Exception ex)
            {
                // As in GetFreqMsg, the error is only printed; the out strings keep what was
                // assigned before the failure.
                Console.WriteLine("ERROR : " + Common.RPG_RT_E_FAIL.ToString() + ex.Message);
            }
        }

        /// <param name="iCacheValue">cache total size</param>
        /// <param name="iCacheUnit">cache KB or uop</param>
        /// <returns>reformat cache size</returns>
        public static string GetCacheMsg(int iCacheValue, int iCacheUnit)
        {
            string szUnit1 = string.Empty;
            string szUnit2 = string.Empty;
            string szUnit = string.Empty;
            string sziCacheValue = string.Empty;
            int integer = 0;
            int decimals = 0;
            try
            {
                #region other condition
                if (iCacheValue == -1)
                {
                    sziCacheValue = Properties.strings.LABEL_NA;
                }
                else if (iCacheValue == 0)
                {
                    sziCacheValue = Properties.strings.LABEL_NONE;
                }
                else
                {
                    #region  Unit1 - MByte or KByte
                    // The M prefix is chosen only for the plain K unit at 1024 or more. The KUOP
                    // unit always gets K, and any other unit gets no prefix at all.
                    if (iCacheUnit == PMConstants.CACHE_UNIT_K && iCacheValue >= 1024)
                    {
                        szUnit1 = Properties.strings.LABEL_METRIC_M;
                    }
                    else if (iCacheUnit == PMConstants.CACHE_UNIT_K || iCacheUnit == PMConstants.CACHE_UNIT_KUOP)//workaround to cover CACHE_UNIT_KUOP
                    {
                        szUnit1 = Properties.strings.LABEL_METRIC_K;
                    }
                    #endregion

                    #region Unit2 - Byte of uop
                    // KB,MB
                    if (iCacheUnit == PMConstants.CACHE_UNIT_KUOP)
                    {
                        szUnit2 = Properties.strings.LABEL_METRIC_UOP;
                    }
                    else
                    {
                        szUnit2 = Properties.strings.LABEL_METRIC_BYTE;
                    }
                    #endregion

                    szUnit = szUnit1 + szUnit2;
                    #region 
                    // The listed sizes are formatted with the unit built above; every other value
                    // goes to the default case, which replaces the unit with KB or MB.
                    switch (iCacheValue)
                    {
                        case 8:
                        case 12:
                        case 16:
                        case 24:
                        case 32:
                        case 64:
                        case 128:
                        case 192:
                        case 256:
                        case 384:
                        case 512:
                            // Sizes below 1024 are shown as they are: 512 with the K unit gives
                            // "512" plus the space label and "KB".
                            sziCacheValue = iCacheValue.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                            break;
                        case 1024:
                        case 2048:
                        case 3072:
                        case 4096:
                        case 6144:
                        case 8192:
                        case 12288:
                        case 16384:
                        case 18432:
                        case 24576:
                        case 32768:
                            // Whole multiples of 1024 are shown divided by 1024: 3072 gives "3".
                            // For the KUOP unit the prefix is still K, so 2048 shows "2" followed
                            // by the K and uop labels.
                            sziCacheValue = (iCacheValue / 1024).ToString() + Properties.strings.LABEL_SPACE + szUnit;
                            break;
                        case 1536:
                        case 8448:
                        case 14080:
                        case 39424:
                            // The single decimal digit is the remainder divided by 100, truncated:
                            // 1536 gives 1 and 512 / 100 = 5, so "1.5"; 8448 gives 8 and 256 / 100
                            // = 2, so "8.2"; 14080 gives 13 and 768 / 100 = 7, so "13.7".
                            integer = iCacheValue / 1024;
                            decimals = (iCacheValue % 1024) / 100;
                            sziCacheValue = integer.ToString() + Properties.strings.LABEL_DOT + decimals.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                            break;
                        default:
                            if (iCacheValue < 1024)
                            {
                                // Unlisted sizes below 1024 always get KB, whatever iCacheUnit is;
                                // 48 becomes "48 KB".
                                szUnit = Properties.strings.LABEL_METRIC_K + Properties.strings.LABEL_METRIC_BYTE;
                                sziCacheValue = iCacheValue.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                            }
                            else if (iCacheValue % 1024 == 0)
                            {
                                szUnit = Properties.strings.LABEL_METRIC_M + Properties.strings.LABEL_METRIC_BYTE;
                                sziCacheValue = (iCacheValue / 1024).ToString() + Properties.strings.LABEL_SPACE + szUnit;
                            }
                            else
                            {
                                // Unlisted sizes that are not whole multiples use the same
                                // one-digit rule, with MB: 2560 gives 2 and 512 / 100 = 5, so
                                // "2.5" plus MB.
                                integer = iCacheValue / 1024;
                                decimals = (iCacheValue % 1024) / 100;
                                szUnit = Properties.strings.LABEL_METRIC_M + Properties.strings.LABEL_METRIC_BYTE;
                                sziCacheValue = integer.ToString() + Properties.strings.LABEL_DOT + decimals.ToString() + Properties.strings.LABEL_SPACE + szUnit;
                                break;
                            }
                            break;
                    }

                    #endregion
                }
                #endregion

                return sziCacheValue;
            }
            catch (Exception ex)
            {
                logger.WriteLog(Common.LOG_LEVEL.ERROR, ex.Message);
                // Callers get null only on an exception; the N/A and None cases return label text.
                return null;
            }
        }

        /// <summary>
        /// Writes the value read by IsAutoUpdateEnabled, which counts only "1" as enabled. It
        /// expects the key to exist, as created by GetCultureFromRegistry.
        /// </summary>
        public static void SetSoftwareUpdateStatus(string status)
        {
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);

            keyUser.SetValue(Common.RValue_AutoUpdate, status);
        }

        public static void ManualUpdateOverride()
        {
            // Opens the Updates subkey under the program key, writable so the value can be
            // deleted.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(
                                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID + @"\" + Common.RKey_Updates, true);
            // Removes the update library's skip marker so a version the user skipped is offered
            // again. Without the Updates key there is no marker to remove.
            if (key != null && key.GetValue("SkippedVersion") != null)
                key.DeleteValue("SkippedVersion");
        }

        public static void CreateInstallTimeStamp()
        {
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);

            // Writes a stamp only when the value is missing or empty, so once it is set, repeated
            // calls keep the first stamp. The key must already exist.
            if (keyUser.GetValue(Common.RValue_TimeStamp, string.Empty).ToString().Equals(string.Empty))
            {
                // The local time is stored as 17 digits, from year down to milliseconds, so stamps
                // from the same time zone sort in time order as plain strings.
                keyUser.SetValue(Common.RValue_TimeStamp, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            }
        }

        public static string GetClientInstallationTimestamp()
        {
            // Uses its own handle for the read; CreateInstallTimeStamp writes through a separate
            // handle, and the read in the return statement sees that write.
            RegistryKey keyUser = Registry.CurrentUser.OpenSubKey(
                    Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID, true);

            //make sure the value is not empty
            if (keyUser.GetValue(Common.RValue_TimeStamp, string.Empty).ToString().Equals(string.Empty))
            {
                //create a new timestamp
                CreateInstallTimeStamp();
            }

            // Read again after the possible write, so the caller gets the stamp just created
            // rather than an empty string.
            return keyUser.GetValue(Common.RValue_TimeStamp, string.Empty).ToString();
        }

        public static int MakeHResult(uint code)
        {
            // The code fills the low bits under the fixed high bits 0x80040000: code 5 gives
            // 0x80040005, which is negative as an int. unchecked allows the cast of a constant
            // above int.MaxValue; a code that sets bits above the low 16 changes the upper part
            // too.
            return unchecked((int)0x80040000) | (int)code;
        }

        public static string GetPublicKeyContent()
        {
            System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();

            // Manifest resource names are the default namespace followed by the folder path and
            // file name, joined with dots; a different name makes GetManifestResourceStream return
            // null, and StreamReader then throws ArgumentNullException.
            string resourceName = "ProcID.Resources.PublicKey.dsa_pub.pem";
            string result = string.Empty;
            using (Stream stream = _assembly.GetManifestResourceStream(resourceName))
            {                
                using (StreamReader reader = new StreamReader(stream))
                {
                    // The whole embedded text is read in one call and returned as it is.
                    result = reader.ReadToEnd();
                }
            }
            return result;
        }

        public static string GetVersion()
        {
            var assemblyPath = Assembly.GetExecutingAssembly().Location;
            var fileVersionInfo = FileVersionInfo.GetVersionInfo(assemblyPath);
            // Returns the file version from the assembly file's Win32 version resource, which can
            // differ from the assembly version.
            return fileVersionInfo.FileVersion;
        }
        public static string GetProgramFilesx86Directory()
        {
            // A 64-bit process (8-byte pointers), or a 32-bit process on 64-bit Windows (where
            // PROCESSOR_ARCHITEW6432 is set), gets ProgramFiles(x86).
            if (IntPtr.Size == 8 || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }
            // Only a 32-bit process on 32-bit Windows reaches this line, where ProgramFiles is
            // already the 32-bit folder.
            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        public static Boolean IsConnected()
        {
            try
            {
                // Connectivity is judged only by resolving Common.PingSite through DNS; no
                // connection to that host is opened.
                System.Net.Dns.GetHostEntry(Common.PingSite);
                return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                // Only SocketException is turned into false; other exceptions from GetHostEntry,
                // such as a null or too long host name, reach the caller.
                return false;
            }
        }
    }
}
