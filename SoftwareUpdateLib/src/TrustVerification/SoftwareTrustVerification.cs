/*
 * Checks downloaded executables in two separate calls: VerifyFileSignature checks Authenticode
 * integrity through WinVerifyTrust, then checks the signer certificate against the machine's
 * Disallowed store, while VerifyFileTrustChain requires that a pinned certificate appears in the
 * signer's chain. The pinned set is fixed in the constructor, which keeps only supplied
 * certificates that pass Verify; with none supplied, VerifyFileTrustChain accepts every file. Both
 * calls use only the stream's Name, so the file is read again from that path and the stream's
 * contents are never read. Every failure path logs a trace line and returns false instead of
 * throwing, except a null stream.
 */
namespace SoftwareUpdateLib.TrustVerification
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// Trust verification helper class for verifying digital signatures and certificate chain for executables
    /// </summary>
    internal class SoftwareTrustVerification
    {
        /// <summary>
        /// Trusted certificates collection
        /// </summary>
        private readonly List<X509Certificate2> trustedCertificatesData = new List<X509Certificate2>();

        /// <summary>
        /// Helper class responsible for invoking native methods
        /// </summary>
        private readonly INativeMethods nativeMethods = new NativeMethods();

        /// <summary>
        /// Initializes a new instance of the SoftwareTrustVerification class
        /// </summary>
        /// <param name="trustedCertificatesData">Data defining trusted certificates to consider during verification</param>
        public SoftwareTrustVerification(IEnumerable<byte[]> trustedCertificatesData)
        {
            // Verify the trust store data if provided
            if (trustedCertificatesData != null)
            {
                // The count is taken before filtering so the check after the loop can tell an
                // empty input from an input where every certificate was rejected.
                var count = trustedCertificatesData.Count();
                foreach (var certificateRawData in trustedCertificatesData)
                {
                    // One null entry aborts the whole constructor, even if earlier entries were
                    // valid.
                    if (certificateRawData == null)
                    {
                        throw new ArgumentException("Certificate data must be non-null", "trustedCertificatesData");
                    }

                    X509Certificate2 certificate = null;
                    try
                    {
                        certificate = new X509Certificate2(certificateRawData);
                    }
                    catch (Exception e)
                    {
                        // Parse failures are rethrown as ArgumentException with the original error
                        // kept as the inner exception.
                        throw new ArgumentException("Provided certificate data must represent valid certificates", "trustedCertificatesData", e);
                    }

                    // A certificate that fails the machine's default chain validation is skipped
                    // with a trace line, not reported as an error.
                    if (!certificate.Verify())
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Could not verify trusted cert {0} - It can not be considered as trusted", certificate.FriendlyName));
                        continue;
                    }

                    this.trustedCertificatesData.Add(certificate);
                }

                // For example, three supplied certificates that all fail Verify throw here, while
                // zero supplied certificates leave an empty list and pinning turned off.
                if (this.trustedCertificatesData.Count == 0 && count > 0)
                {
                    throw new ArgumentException("All provided certificate data failed certificate verification", "trustedCertificatesData");
                }
            }
        }

        /// <summary>
        /// Verify the certificate chain of the provided file stream against the trusted certificates collection
        /// </summary>
        /// <param name="fileStream">File stream for the file to verify for signature and trust</param>
        /// <returns>True if the verification succeeds, false otherwise</returns>
        public bool VerifyFileTrustChain(FileStream fileStream)
        {
            if (fileStream == null)
            {
                throw new ArgumentNullException("fileStream");
            }

            // An empty pinned set means no pinning was asked for, so every file passes this check.
            if (this.trustedCertificatesData.Count == 0)
            {
                return true;
            }

            try
            {
                // Any exception is treated as a failed check and returns false.
                if (!this.VerifyCertificateChain(fileStream.Name))
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Signature verified, but required trust chain could not be verified on file {0}", fileStream.Name));
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Exception caught while attempting to verify file {0} - assuming verification failure", fileStream.Name));
                System.Diagnostics.Trace.WriteLine(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Verify the digital signature of the file provided
        /// </summary>
        /// <param name="fileStream">FileStream for the file to verify for integrity</param>
        /// <returns>True if verification succeeds, false otherwise</returns>
        public bool VerifyFileSignature(FileStream fileStream)
        {
            if (fileStream == null)
            {
                throw new ArgumentNullException("fileStream");
            }

            try
            {
                // Check for digital signature
                if (!this.VerifyDigitalSignature(fileStream.Name))
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Signature verification failed on file {0}", fileStream.Name));
                    return false;
                }

                // Check certificate revocation status
                X509Certificate2 certificate = new X509Certificate2(X509Certificate2.CreateFromSignedFile(fileStream.Name));
                // Revocation is checked only after WinVerifyTrust succeeds, because
                // CreateFromSignedFile throws for an unsigned file.
                if (!this.CheckRevocationList(certificate))
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Signature found on revocation list {0}", fileStream.Name));
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Exception caught while attempting to verify file {0} - assuming verification failure", fileStream.Name));
                System.Diagnostics.Trace.WriteLine(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Verify a file for a certificate chain information
        /// </summary>
        /// <param name="filePath">Path to file to verify</param>
        /// <returns>Verification pass/fail</returns>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "Encapsulated by trusted code")]
        private bool VerifyCertificateChain(string filePath)
        {
            bool returnValue = false;

            X509Certificate2 appCertificate = null;
            X509Chain chain = null;

            try
            {
                // Pinned certificates are verified again on each call, since one that passed in
                // the constructor can fail later, for example after it expires.
                bool trustedCertificatesPresent = this.trustedCertificatesData.Where(v => v.Verify()).Count() > 0;
                if (!trustedCertificatesPresent)
                {
                    System.Diagnostics.Trace.WriteLine("There are no verifiable trusted certificates available - assuming verification failure");
                    return false;
                }

                // Extracts the Authenticode signer certificate; an unsigned file throws, which
                // ends in the catch and returns false.
                appCertificate = new X509Certificate2(X509Certificate2.CreateFromSignedFile(filePath));
                if (!appCertificate.Verify())
                {
                    System.Diagnostics.Trace.WriteLine(string.Format(
                        "File certificate could not be verified on {0} - assuming verification failure",
                        filePath));
                    return false;
                }

                chain = new X509Chain();
                // The Build result is ignored; only membership of a chain element in the pinned
                // set counts.
                chain.Build(appCertificate);
                foreach (X509ChainElement element in chain.ChainElements)
                {
                    // List.Contains uses X509Certificate equality, so a match means the same
                    // issuer and serial number, at any position from leaf to root.
                    if (this.trustedCertificatesData.Contains(element.Certificate))
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Trusted certificate '{0}' found in certificate chain", element.Certificate.ToString()));
                        returnValue = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Exception caught while attempting to verify certificate chain information for file {0} - assuming verification failure", filePath));
                System.Diagnostics.Trace.WriteLine(e.ToString());
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Helper method to verify the digital signature of a certain file
        /// </summary>
        /// <param name="filePath">Path to file to verify for digital signature presence and integrity</param>
        /// <returns>True if verification succeeds, false otherwise</returns>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "Encapsulated by trusted code")]
        private bool VerifyDigitalSignature(string filePath)
        {
            // Both pointers start at Zero so the finally block frees only the buffers that were
            // actually allocated.
            var unmanagedWVTFileInfo = IntPtr.Zero;
            var unmanagedFileName = IntPtr.Zero;
            var returnValue = false;

            try
            {
                var wvtData = WinVerifyTrustTypes.CreateWinTrustDataForFileVerification();
                var wvtFileInfo = WinVerifyTrustTypes.CreateWinTrustFileInfo();

                // The path is copied to unmanaged memory as a wide string, which is what the
                // file-info structure expects.
                unmanagedFileName = Marshal.StringToCoTaskMemAuto(filePath);
                wvtFileInfo.FilePath = unmanagedFileName;

                // The file-info structure must stay allocated until CallWinVerifyTrust returns,
                // because wvtData refers to it only by this pointer.
                unmanagedWVTFileInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(WinVerifyTrustFileInfo)));
                Marshal.StructureToPtr(wvtFileInfo, unmanagedWVTFileInfo, false);

                wvtData.UnionPointer = unmanagedWVTFileInfo;

                // Any result other than Success, including a missing signature or a revoked or
                // untrusted chain, becomes false.
                returnValue = this.nativeMethods.CallWinVerifyTrust(WinVerifyTrustTypes.InvalidHandleValue, WinVerifyTrustTypes.WinTrustActionGenericVerifyV2, wvtData) == WinVerifyTrustReturn.Success;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Exception caught verifying file integrity: {0}", e.ToString()));
                returnValue = false;
            }
            finally
            {
                if (unmanagedWVTFileInfo != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(unmanagedWVTFileInfo);
                }

                if (unmanagedFileName != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(unmanagedFileName);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Verify certificate against the revocation list of the computer
        /// </summary>
        /// <param name="certificate">Certificate to verify</param>
        /// <returns>Verification result</returns>
        private bool CheckRevocationList(X509Certificate2 certificate)
        {
            var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
            // A TimeSpan built from 1000 ticks is 0.1 ms.
            chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(1000);
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
            chain.ChainPolicy.VerificationTime = DateTime.Now;
            chain.Build(certificate);

            var revokedCertStore = new X509Store(StoreName.Disallowed, StoreLocation.LocalMachine);
            revokedCertStore.Open(OpenFlags.ReadOnly);
            // The store lookup uses issuer and serial number equality, so a certificate placed in
            // Disallowed on the local machine is rejected.
            var isRevoked = revokedCertStore.Certificates.Contains(certificate);
            revokedCertStore.Close();

            // The file passes only if its signer certificate is absent from Disallowed and also
            // passes default chain verification.
            return !isRevoked && certificate.Verify();
        }
    }
}
