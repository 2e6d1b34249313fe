/*
 * Builds a plain-text report of one processor from a filled ProcessorInfoStruct and two view-model
 * values, the processor count and graphics text, then writes it to disk. The text grows top to
 * bottom as one string: header, core counts, identification, caches, packaging, feature flags,
 * graphics, TDP and, when supported, a speed section. If the Common.Env_Mode environment variable
 * holds q in any case, the report goes silently to a Results folder beside the executable;
 * otherwise the user picks a folder. Any exception is logged, and outside q mode it is also shown
 * in a message box.
 */
using ProcID.ViewModels;
using System;
using System.IO;
using System.Windows.Forms;

namespace ProcID.Utils
{
    class Save
    {
        public Boolean bCommandLineInput = false;
        public Save()
        {           

        }

        /// <summary>
        /// Creates the *.txt file and saves the output
        /// </summary>
        public void SaveFile(Common.ProcessorInfoStruct ProcessorInfo, CpuInformationViewModel vm)
        {
            string sCores = string.Empty;
            string sMessage = string.Empty;
            string sFreq = string.Empty;
            string sFSB = string.Empty;            
            string sCPURpt = string.Empty;
            string sCPUExp = string.Empty;
            string sIMCRpt = string.Empty;
            string sIMCExp = string.Empty;
            string sQPIRpt = string.Empty;
            string sQPIExp=string.Empty;
            string sText = string.Empty;
            string sTXTExt = string.Empty;
            string sLogPath = string.Empty;

            try
            {
                sText = ProcID.Properties.strings.LABEL_TEXT_FILES;
                sTXTExt = ProcID.Properties.strings.LABEL_TXT_EXTENSION;
                            
                // The header carries the tool version, the local time to the second and the OS
                // version string.
                sMessage = "Intel® Processor Identification Utility" + Environment.NewLine;
                sMessage = sMessage + "Version : " + Common.CURRENT_VERSION + Environment.NewLine;
                sMessage = sMessage + "TimeStamp : " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine;
                sMessage = sMessage + "Operating System : " + Environment.OSVersion.VersionString + Environment.NewLine;

                // A count of 0 from the view model is printed as 1, so the report never shows zero
                // processors.
                if (vm.menuProcessorCount == 0)
                {
                    sCores = "Number of processors in system: " + 1 + Environment.NewLine;                                        
                }
                else
                {
                    sCores = "Number of processors in system: " + vm.menuProcessorCount + Environment.NewLine;                    
                }
                sMessage += sCores;
                sMessage = sMessage + "Current processor: " + ProcessorInfo.iCurrentCPU + Environment.NewLine;                
                sMessage = sMessage + "Active cores per processor: " + ProcessorInfo.iTotalCores + Environment.NewLine;
                

                // Every path below adds exactly one "Disabled cores" line. This first branch
                // covers parts whose multi-core flag is off or that report disabled cores, except
                // the five listed names, and prints iDisabledCoreCount as is, even when it is 0.
                if ((ProcessorInfo.bCMPEnabled == false || ProcessorInfo.iDisabledCoreCount > 0) &&
                    (ProcessorInfo.iCPUName != PMConstants.CPU_MEROM_CELERON) && (ProcessorInfo.iCPUName != PMConstants.CPU_YONAH_CELERON) && (ProcessorInfo.iCPUName != PMConstants.CPU_MEROM_CELERON_M)
                    && (ProcessorInfo.iCPUName != PMConstants.CPU_CONROE_SOLO) && (ProcessorInfo.iCPUName != PMConstants.CPU_FUTURE))
                {
                    sMessage = sMessage + "Disabled cores per processor: " + ProcessorInfo.iDisabledCoreCount + Environment.NewLine;
                }
                else
                {
                    // Reached only for the listed names or when multi-core is on and nothing is
                    // reported disabled, so a positive count here comes from one of the listed
                    // names.
                    if (ProcessorInfo.iDisabledCoreCount > 0)
                    {
                        sMessage = sMessage + "Disabled cores per processor: " + ProcessorInfo.iDisabledCoreCount + Environment.NewLine;
                    }
                    else if ((ProcessorInfo.iDisabledCoreCount == 0) && ((ProcessorInfo.iTotalCores < ProcessorInfo.iTotalCPU) &&
                            ProcessorInfo.iFamily != PMConstants.CPU_FAMILY_WILLAMETTE) && (ProcessorInfo.iTotalCores <= 4) && (ProcessorInfo.iIsServer == 1) &&
                            ((vm.menuProcessorCount - ProcessorInfo.iTotalCores) > 0))
                    {
                        sMessage = sMessage + "Disabled cores per processor: " + Convert.ToString(vm.menuProcessorCount - ProcessorInfo.iTotalCores) + Environment.NewLine;

                    }
                    else
                    {
                        // Any case the rules above do not match is reported as 0.
                        sMessage = sMessage + "Disabled cores per processor: 0" + Environment.NewLine;
                    }
                }
                sMessage = sMessage + "Processor Name: " + ProcessorInfo.strCPUBrand + Environment.NewLine;
                // Type, family, model, stepping and revision are printed in hexadecimal with no
                // prefix.
                sMessage = sMessage + "Type : " + ProcessorInfo.iType.ToString("X") + Environment.NewLine;
                sMessage = sMessage + "Family : " + ProcessorInfo.iFamily.ToString("X") + Environment.NewLine;
                // The extended model is shifted four bits left and added to the base model. For
                // example, iExtModel 1 and iModel 0xA give 0x1A, printed as "1A".
                sMessage = sMessage + "Model : " + ((ProcessorInfo.iExtModel<<4)+ProcessorInfo.iModel).ToString("X") + Environment.NewLine;
                sMessage = sMessage + "Stepping : " + ProcessorInfo.iStepping.ToString("X") + Environment.NewLine;                
           

                // VALUE_NO prints "Revision: N/A".
                if (ProcessorInfo.vMicroCodeRevisionAvailable == Common.ValueFlg.VALUE_NO)
                {
                    sMessage = sMessage + "Revision: N/A" + Environment.NewLine;
                }
                else if(ProcessorInfo.vMicroCodeRevisionAvailable == Common.ValueFlg.VALUE_YES)
                {
                    sMessage = sMessage + "Revision: " + ProcessorInfo.dwMicroCodeRevision.ToString("X") + Environment.NewLine;
                }
                else
                {
                    sMessage = sMessage + "Revision: Unknown" + Environment.NewLine;
                }

                // A maximum CPUID level of 0 leaves the line out entirely.
                if (ProcessorInfo.dwMaxCPUID != 0)
	            {
                    sMessage = sMessage + "Maximum CPUID Level: " + ProcessorInfo.dwMaxCPUID + Environment.NewLine;
	            }                
                
                // sCores is reused as scratch for each cache's formatted size. For the six listed
                // Pentium 4 names, the L1 instruction cache is labelled as a trace cache.
                sCores = Utilities.GetCacheMsg(ProcessorInfo.iL1ICache, ProcessorInfo.iL1ICacheUnit);	            
                if ((ProcessorInfo.iCPUName == PMConstants.CPU_P4_DESKTOP) || (ProcessorInfo.iCPUName == PMConstants.CPU_P4_SERVER) 
                    || (ProcessorInfo.iCPUName == PMConstants.CPU_MOBILE_P4) || (ProcessorInfo.iCPUName == PMConstants.CPU_MOBILE_P4_IST)
                    || (ProcessorInfo.iCPUName == PMConstants.CPU_P4_CELERON) || (ProcessorInfo.iCPUName == PMConstants.CPU_MOBILE_P4_CELERON))
                {
                    // A multiplier above 1 puts a count before the size. A multiplier of 2 gives
                    // "2 x " and then the size text, while 0 or 1 prints only the size.
                    if (ProcessorInfo.iL1IMultiplier > 1)
                    {
                        sMessage = sMessage + "L1 Trace Cache: " + ProcessorInfo.iL1IMultiplier + " x " + sCores + Environment.NewLine;
                    }
                    else
                    {
                        sMessage = sMessage +"L1 Trace Cache: " + sCores + Environment.NewLine;
                    }
                }
                else
                {
                    if (ProcessorInfo.iL1IMultiplier > 1)
                    {
                        sMessage = sMessage + "L1 Instruction Cache: " + ProcessorInfo.iL1IMultiplier + " x " + sCores + Environment.NewLine ;
                    }
                    else
                    {
                        sMessage = sMessage + "L1 Instruction Cache: " + sCores + Environment.NewLine;
                    }
                }

                // The data and L2 caches always get a line, whatever their size values are.
                sCores = Utilities.GetCacheMsg(ProcessorInfo.iL1DCache, ProcessorInfo.iL1DCacheUnit);	                            
                if (ProcessorInfo.iL1DMultiplier > 1)
                {
                    sMessage = sMessage + "L1 Data Cache: " + ProcessorInfo.iL1DMultiplier + " x " + sCores + Environment.NewLine;
                }
                else
                {
                    sMessage = sMessage + "L1 Data Cache: " + sCores + Environment.NewLine;
                }
                
                sCores = Utilities.GetCacheMsg(ProcessorInfo.iL2Cache, ProcessorInfo.iL2CacheUnit);	                            
	            if (ProcessorInfo.iL2Multiplier > 1)
                {
                    sMessage = sMessage + "L2 Cache: " + ProcessorInfo.iL2Multiplier + " x " + sCores + Environment.NewLine;
                }
                else
                {
                    sMessage = sMessage + "L2 Cache: " + sCores + Environment.NewLine;
                }

                // For CPU_P4_SERVER, any L3 value except -3 is printed, including -2, -1 and 0.
                // Every other processor skips the values -3 to 0, so the report has no L3 line for
                // them.
                if ((ProcessorInfo.iL3Cache != -3) && ProcessorInfo.iCPUName == PMConstants.CPU_P4_SERVER)
                {
                    sCores = Utilities.GetCacheMsg(ProcessorInfo.iL3Cache, ProcessorInfo.iL3CacheUnit);	                            
                    if (ProcessorInfo.iL3Multiplier > 1)
                    {
                        sMessage = sMessage + "L3 Cache: " + ProcessorInfo.iL3Multiplier + " x " + sCores + Environment.NewLine;
                    }
                    else
                    {
                        sMessage = sMessage + "L3 Cache: " + sCores + Environment.NewLine;
                    }
                }
                else
                {
                    if ((ProcessorInfo.iL3Cache != -3) &&
                        (ProcessorInfo.iL3Cache != -2) &&
                        (ProcessorInfo.iL3Cache != -1) &&
                        (ProcessorInfo.iL3Cache != 0))
                    {
                        sCores = Utilities.GetCacheMsg(ProcessorInfo.iL3Cache, ProcessorInfo.iL3CacheUnit);            
                        if (ProcessorInfo.iL3Multiplier > 1)
                        {
                            sMessage = sMessage + "L3 Cache: " + ProcessorInfo.iL3Multiplier + " x " + sCores + Environment.NewLine;
                        }
                        else
                        {
                            sMessage = sMessage + "L3 Cache: " + sCores + Environment.NewLine;
                        }
                    }
                }
                // Packaging is printed as given, even if empty.
                sMessage = sMessage + "Packaging: " + ProcessorInfo.strPackageName + Environment.NewLine;

                // The compatibility guide line appears only for these two names in the Willamette
                // family whose base model, not the combined one, is 3 or 4.
                if ((ProcessorInfo.iCPUName == PMConstants.CPU_P4_DESKTOP) || (ProcessorInfo.iCPUName == PMConstants.CPU_PENTIUM_D))
                {                   
                    if (ProcessorInfo.iFamily == PMConstants.CPU_FAMILY_WILLAMETTE)
                    {
                        if ((ProcessorInfo.iModel == 3) || (ProcessorInfo.iModel == 4))
                        {
                            sMessage = sMessage + "Platform Compatibility Guide: " + ProcessorInfo.strPCGIndicator + Environment.NewLine;                            
                        }
                    }
                    
                }
                // Flags stored as integers print Yes only when they equal 1. Hyper-Threading,
                // 64-bit and virtualization print Yes only when both the enabled flag is VALUE_YES
                // and the capability value is 1.
                sMessage = sMessage + "Enhanced Intel SpeedStep® Technology: " + (ProcessorInfo.iEISTEnabled == 1 ? "Yes" : "No") + Environment.NewLine;
                sMessage = sMessage + "MMX(TM): " + (ProcessorInfo.bHasMMX ? "Yes" : "No") + Environment.NewLine;                
                sMessage = sMessage + "Intel® SSE: " + (ProcessorInfo.bHasSSE ? "Yes" : "No") + Environment.NewLine;                
                sMessage = sMessage + "Intel® SSE2: " + (ProcessorInfo.bHasSSE2 ? "Yes" : "No") + Environment.NewLine;                
                sMessage = sMessage + "Intel® SSE3: " + (ProcessorInfo.bHasSSE3 ? "Yes" : "No") + Environment.NewLine;
                sMessage = sMessage + "Intel® SSE4: " + (ProcessorInfo.bHasSSE4 ? "Yes" : "No") + Environment.NewLine;
                sMessage = sMessage + "Intel® AES-NI: " + (ProcessorInfo.bHasAES ? "Yes" : "No") + Environment.NewLine;
                sMessage = sMessage + "Intel® AVX: " + (ProcessorInfo.bHasAVX ? "Yes" : "No") + Environment.NewLine;
                sMessage = sMessage + "Enhanced Halt State: " + (ProcessorInfo.iHasC1E == 1 ? "Yes" : "No") + Environment.NewLine;                
                sMessage = sMessage + "Execute Disable Bit: " + (ProcessorInfo.iHasXDBit == 1 ? "Yes" : "No") + Environment.NewLine;
                sMessage = sMessage + "Intel® Hyper-Threading Technology: " + ((ProcessorInfo.vHTEnabled == Common.ValueFlg.VALUE_YES) && (ProcessorInfo.iHasHT == 1) ? "Yes" : "No") + Environment.NewLine;
                sMessage = sMessage + "Intel® 64 Architecture: " + ((ProcessorInfo.vEM64TEnabled == Common.ValueFlg.VALUE_YES) && (ProcessorInfo.iHasEM64T == 1) ? "Yes" : "No") + Environment.NewLine;
                sMessage = sMessage + "Intel® virtualization technology: " + ((ProcessorInfo.vVTCapable == Common.ValueFlg.VALUE_YES) && (ProcessorInfo.iHasVT == 1) ? "Yes" : "No") + Environment.NewLine;
                sMessage = sMessage + "Intel® vt-x with extended page tables: " + (ProcessorInfo.iHasEPT == 1 ? "Yes" : "No") + Environment.NewLine;

                // A value of 1 prints add-in graphics and ignores the view model's graphics text.
                if(ProcessorInfo.iGFXDisabled == 1)
                {
                    sMessage = sMessage + "System Graphics: Add-in Graphics" + Environment.NewLine;
                }
                else
                {
                    sMessage = sMessage + "System Graphics: " + vm.GraphicsString + Environment.NewLine;
                }

                // The TDP line appears only for iLoadedPM values 11 and 12.
                if ((ProcessorInfo.iLoadedPM == 11) || (ProcessorInfo.iLoadedPM == 12))
                {
                    sMessage = sMessage + "Base TDP: " + ProcessorInfo.iConvertedTDPValue + Environment.NewLine;
                }

                // The whole speed section depends on iSupportSpeedTest being 1. Frequencies are
                // cast to Int32, dropping any fraction. For the bus, sFreq receives the reported
                // text and sFSB the expected text, following the order of the out arguments.
                if (ProcessorInfo.iSupportSpeedTest == 1)
                {
                    Utilities.GetFreqMsg((Int32)ProcessorInfo.fCPUFreqReported, (Int32)ProcessorInfo.fCPUFreqExpected, out sCPURpt, out sCPUExp, false);
                    Utilities.GetFreqMsg((Int32)ProcessorInfo.fFSBFreqReported, (Int32)ProcessorInfo.fFSBFreqExpected, out sFreq, out sFSB, true);

                    Boolean bCheckSpeed = false;
                    // Expected speeds are shown only for production parts that carry expected
                    // values, and never for CPU_UNKNOWN or CPU_FUTURE.
                    if ((ProcessorInfo.iCPUName != PMConstants.CPU_FUTURE) &&
                        (ProcessorInfo.iCPUName != PMConstants.CPU_UNKNOWN) &&
                        (ProcessorInfo.iIsProduction == 1) &&
                        (ProcessorInfo.iHasExpectedSpeeds == 1))
                    {
                        bCheckSpeed = true;
                    }
                    else
                    {
                        bCheckSpeed = false;
                    }

                    // The expected processor frequency is also skipped when its formatted text is
                    // exactly "0 MHz".
                    if (bCheckSpeed && (!sCPUExp.Equals("0 MHz")))
                    {
                        sMessage = sMessage + "Expected Processor Frequency: " + sCPUExp + Environment.NewLine;
                    }
                    sMessage = sMessage + "Reported Processor Frequency: " + sCPURpt + Environment.NewLine;
                    // The expected bus line is also suppressed when iLoadedPM is 10.
                    if (bCheckSpeed && (ProcessorInfo.iLoadedPM != 10))
                    {
                        sMessage = sMessage + "Expected System Bus Frequency: " + sFSB + Environment.NewLine;
                    }
                    sMessage = sMessage + "Reported System Bus Frequency: " + sFreq + Environment.NewLine;

				    // The QuickPath and memory-controller lines appear only for parts with
				    // iSupportQPI set to 1. QuickPath comes before the controller, with each
				    // expected line before its reported one.
				    if(ProcessorInfo.iSupportQPI == 1)
				    {
					    Utilities.GetFreqMsg((Int32)ProcessorInfo.fIMCFreqReported,(Int32)ProcessorInfo.fIMCFreqExpected, out sIMCRpt, out sIMCExp, true);
                        Utilities.GetThroughPutMsg((Int32)ProcessorInfo.fQPIFreqReported, (Int32)ProcessorInfo.fQPIFreqExpected, out sQPIRpt, out sQPIExp);

                        if (bCheckSpeed)
					    {
						    sMessage = sMessage + "Expected QuickPath Interconnect Speed: " + sQPIExp + Environment.NewLine;							
					    }

                        sMessage = sMessage + "Reported QuickPath Interconnect Speed: " + sQPIRpt + Environment.NewLine;

                        if (bCheckSpeed)
                        {
                            sMessage = sMessage + "Expected Integrated Memory Controller Frequency: " + sIMCExp + Environment.NewLine;
                        }
                        sMessage = sMessage + "Reported Integrated Memory Controller Frequency: " + sIMCRpt + Environment.NewLine;                        
				    }
                }

                // The row of asterisks marks the end of the report body.
                sMessage = sMessage + "*************************************************************" + Environment.NewLine;

                string saveFilePath = string.Empty;

                //For command line usecase save in Results folder
                string isEnvVariable = System.Environment.GetEnvironmentVariable(Common.Env_Mode);
                // The null check comes first because an unset variable returns null. Matching is
                // case-insensitive, so "Q" also selects this path.
                if(isEnvVariable != null && isEnvVariable.ToLower().Equals("q"))
                {
                    // The folder is created on demand under the application's base directory.
                    string resultFolder = AppDomain.CurrentDomain.BaseDirectory + "\\" + "Results";
                    if (!Directory.Exists(resultFolder))
                    {
                        Directory.CreateDirectory(resultFolder);
                    }
                    // The name is stamped to the second. A second save within the same second
                    // reuses the name, and StreamWriter overwrites that file.
                    saveFilePath = resultFolder + "\\" + "ProcessorID" + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
                    StreamWriter wrtSaveFile = new System.IO.StreamWriter(saveFilePath);                    

                    // WriteLine adds one more newline after the separator, so this file ends with
                    // a blank line, unlike the graphical path.
                    wrtSaveFile.WriteLine(sMessage);

                    wrtSaveFile.Close();

                    
                }
                else
                {
                    //For Graphical version
                    System.Windows.Forms.FolderBrowserDialog folderSaveDialog = new System.Windows.Forms.FolderBrowserDialog();

                    // If the dialog is cancelled, nothing is written and no message appears.
                    if (folderSaveDialog.ShowDialog() == DialogResult.OK)
                    {                        
                        // Same naming scheme as the q path, but AppendAllText adds to an existing
                        // file of the same name instead of replacing it.
                        saveFilePath = folderSaveDialog.SelectedPath + "\\" + "ProcessorID" + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
                        File.AppendAllText(saveFilePath, sMessage);
                    }
                }

                
            }
            catch (Exception ex)
            {
                // The error is logged in both modes before anything is shown.
                Utilities.WriteLog(ex.Message, Common.LOG_LEVEL.ERROR);
                // Only the graphical version has someone to tell.
                if (!"q".Equals(System.Environment.GetEnvironmentVariable(Common.Env_Mode), StringComparison.OrdinalIgnoreCase))
                {
                    // The message text and caption come from the localized string resources.
                    MessageBox.Show(ProcID.Properties.strings.MSG_ERROR_FILE_CREATE_WRITE, ProcID.Properties.strings.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }        
    }
}
