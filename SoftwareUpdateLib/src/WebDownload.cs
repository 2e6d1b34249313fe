namespace SoftwareUpdateLib
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading;

    /// <summary>
    /// File download functionality
    /// </summary>
    internal class WebDownload
    {
        /// <summary>
        /// Byte array read buffer size
        /// </summary>
        private const uint BufferSize = 10 * 1024;

        /// <summary>
        /// Current AcquireStatusUpdateArgs
        /// </summary>
        private AcquireStatusUpdateArgs lastArgs;

        /// <summary>
        /// Written output stream
        /// </summary>
        private Stream outputStream;

        /// <summary>
        /// Worker download thread
        /// </summary>
        private Thread downloadThread;

        /// <summary>
        /// Download file Uri
        /// </summary>
        private Uri downloadUri;

        /// <summary>
        /// Computed flag indicating whether the host certificate is valid or not
        /// </summary>
        private static bool isCertificateValid;

        /// <summary>
        /// Flag indicating if the Download should be cancelled
        /// </summary>
        private bool cancelDownload;

        /// <summary>
        /// Flag indicating if the Download has started
        /// </summary>
        private bool downloadStarted;

        /// <summary>
        /// Local lock object
        /// </summary>
        private object synchLock = new object();

        /// <summary>
        /// Initializes a new instance of the WebDownload class
        /// </summary>
        /// <param name="fileUrl">Fully specified file Uri to download</param>
        /// <param name="outStream">Stream to write downloaded content to</param>
        public WebDownload(string fileUrl, Stream outStream)
        {
            // These are process-wide ServicePointManager settings, so they replace any certificate
            // callback the host application installed.
            ServicePointManager.MaxServicePointIdleTime = 0;
            // The callback records its verdict in the static isCertificateValid flag, which
            // AsyncDownload reads after the response arrives.
            ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertficate;

            if (string.IsNullOrEmpty(fileUrl))
            {
                throw new ArgumentException("fileUrl must not be null or empty", "fileUrl");
            }

            if (null == outStream || false == outStream.CanWrite)
            {
                throw new ArgumentException("Provided stream must not be null, and must be writable", "outStream");
            }

            // Only absolute URLs are accepted; the https check is deferred to the worker thread so
            // it reports through the status event.
            if (Uri.TryCreate(fileUrl, UriKind.Absolute, out downloadUri) == false)
            {
                throw new ArgumentException("fileUrl must be a valid URL", "fileUrl");
            }

            this.outputStream = outStream;
            // The thread is created once here, so an instance can run only one download.
            this.downloadThread = new Thread(this.AsyncDownload);
            this.cancelDownload = false;
            this.downloadStarted = false;
        }

        /// <summary>
        /// Event raised when there's a status update on the underlying acquisition process
        /// </summary>
        public event EventHandler<AcquireStatusUpdateArgs> AcquireStatusUpdate;

        /// <summary>
        /// Gets a value indicating if the download has been cancelled
        /// </summary>
        public bool DownloadCancelled
        {
            get
            {
                return this.cancelDownload;
            }
        }

        /// <summary>
        /// Asynchronously begins downloading the specified Uri to the provided stream
        /// </summary>
        public void AsyncBeginDownload()
        {
            // The lock plus flag makes repeated start calls harmless; Thread.Start would throw on
            // a second call.
            lock (this.synchLock)
            {
                if (false == this.downloadStarted)
                {
                    this.downloadThread.Start();
                    this.downloadStarted = true;
                }
            }
        }

        /// <summary>
        /// Cancels an in-progress download
        /// </summary>
        public void CancelDownload()
        {
            lock (this.synchLock)
            {
                // A cancel before the download starts is ignored, so the flag cannot pre-cancel a
                // download that has not begun.
                if (this.downloadStarted)
                {
                    this.cancelDownload = true;
                }
            }
        }

        /// <summary>
        /// Waits on and returns the result of the download
        /// </summary>
        /// <returns>The acquire status encapsulating the result of the download</returns>
        public AcquireStatus JoinDownload()
        {
            // Join only returns once AsyncDownload has finished, so lastArgs holds the final
            // status; Unknown means no status was ever raised.
            this.downloadThread.Join();

            AcquireStatus retStatus = AcquireStatus.Unknown;
            if (this.lastArgs != null)
            {
                retStatus = this.lastArgs.Status;
            }

            return retStatus;
        }

        /// <summary>
        /// Raises the AcquireStatusUpdate event
        /// </summary>
        /// <param name="args">Event arguments object</param>
        private void OnAcquireStatusUpdate(AcquireStatusUpdateArgs args)
        {
            EventHandler<AcquireStatusUpdateArgs> handler = this.AcquireStatusUpdate;

            // lastArgs is recorded even when nobody is subscribed, so JoinDownload can report the
            // outcome.
            this.lastArgs = args;

            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Does the actual work of downloading from the url to the stream
        /// </summary>
        private void AsyncDownload()
        {
            try
            {
                // Validate that the url is https, as we don't allow downloading from HTTP urls or any other protocol
                if (downloadUri.Scheme != "https")
                {
                    this.OnAcquireStatusUpdate(new AcquireStatusUpdateArgs { Status = AcquireStatus.Error });
                    return;
                }

                HttpWebRequest httpRequest = WebRequest.Create(this.downloadUri) as HttpWebRequest;
                this.OnAcquireStatusUpdate(new AcquireStatusUpdateArgs { Status = AcquireStatus.SendingRequest, Indeterminate = true });
                using (WebResponse response = httpRequest.GetResponse())
                {
                    // if the certificate is not valid, error out before downloading it.
                    if (!isCertificateValid)
                    {
                        this.OnAcquireStatusUpdate(new AcquireStatusUpdateArgs { Status = AcquireStatus.Error });
                        return;
                    }

                    DateTime downloadStartTime = DateTime.Now;
                    int bytesRead = 0;
                    long totalBytesRead = 0;
                    // A negative ContentLength means the server sent no length, so progress is
                    // reported as indeterminate.
                    AcquireStatusUpdateArgs downloadArgs = new AcquireStatusUpdateArgs { Status = AcquireStatus.Downloading, Indeterminate = response.ContentLength < 0, PercentageComplete = 0.1M };
                    if (this.cancelDownload)
                    {
                        OnAcquireStatusUpdate(new AcquireStatusUpdateArgs { Status = AcquireStatus.Cancelled });
                        return;
                    }

                    this.OnAcquireStatusUpdate(downloadArgs);
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        long totalBytesToRead = response.ContentLength;
                        byte[] buffer = new byte[WebDownload.BufferSize];
                        // Cancellation is checked before each read, so at most one further buffer
                        // (10 KB) is written after CancelDownload.
                        while (false == this.cancelDownload && (bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            this.outputStream.Write(buffer, 0, bytesRead);

                            totalBytesRead += bytesRead;

                            double elapsedSeconds = (DateTime.Now - downloadStartTime).TotalSeconds;
                            if (elapsedSeconds > 0.0)
                            {
                                // The rate is bytes per second since the response arrived, e.g.
                                // 2,000,000 bytes in 4 s gives 500,000.
                                downloadArgs.DownloadRate = (uint)(totalBytesRead / elapsedSeconds);
                            }

                            if (totalBytesToRead > 0)
                            {
                                // Example: 5,120 of 20,480 bytes read gives 25.0 percent.
                                downloadArgs.PercentageComplete = ((decimal)totalBytesRead / (decimal)totalBytesToRead) * 100.0M;

                                // sanity check against read length being greater than content length
                                if (downloadArgs.PercentageComplete > 100.0M)
                                {
                                    Trace.WriteLine(string.Format("Warning - Download status percentage is over 100 percent - Total Read: {0}, Reported Response Length: {1}", totalBytesRead, totalBytesToRead));
                                    downloadArgs.PercentageComplete = 100.0M; // clamp
                                }
                            }

                            this.OnAcquireStatusUpdate(downloadArgs);
                        }
                    }
                }

                // Reaching here after a cancel still reports Cancelled rather than Completed, so
                // JoinDownload distinguishes the two.
                if (this.cancelDownload)
                {
                    this.OnAcquireStatusUpdate(new AcquireStatusUpdateArgs { Status = AcquireStatus.Cancelled });
                }
                else
                {
                    this.OnAcquireStatusUpdate(new AcquireStatusUpdateArgs { Status = AcquireStatus.Completed, PercentageComplete = 100.0M });
                }
            }
            catch (Exception e)
            {
                // Any failure, including the certificate rejection surfacing as a WebException,
                // ends with an Error status.
                Trace.TraceError("Exception caught during web download - {0}", e);
                this.OnAcquireStatusUpdate(new AcquireStatusUpdateArgs { Status = AcquireStatus.Error });
            }
        }

        /// <summary>
        /// Validate the Server Certificate
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="certificate">certificate</param>
        /// <param name="chain">chain</param>
        /// <param name="certificateErrors">certificateErrors</param>
        /// <returns>returns true if the signature is valid, false otherwise</returns>
        private static bool ValidateServerCertficate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors certificateErrors)
        {
            // Return True if the Certificate is valid
            if (certificateErrors == SslPolicyErrors.None && CheckRevocationList(new X509Certificate2(certificate)))
            {
                isCertificateValid = true;
            }
            else
            {
                isCertificateValid = false;
            }

            return isCertificateValid;
        }

        /// <summary>
        /// Check revocationlist using Windows Certificate Store
        /// </summary>
        /// <param name="certificate">client certificate</param>
        /// <returns>True if CRL list does not contain the certificate or the certificate is valid, False otherwise.</returns>
        private static bool CheckRevocationList(X509Certificate2 certificate)
        {
            // Enable revocation checking including the certificate chaining list.
            X509Chain chain = new X509Chain();
            // Revocation is checked online for every certificate in the chain.
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
            // TimeSpan(1000) is 1000 ticks, i.e. 0.1 ms, not one second.
            chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(1000);
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
            // The chain is built only to apply these policies; its result is not read, and the
            // verdict comes from the Disallowed store and Verify below.
            chain.ChainPolicy.VerificationTime = DateTime.Now;

            // Create a Chain with certificate.
            chain.Build(certificate);

            // Open the machine's disallowed certificate store to serve as the CRLList.
            X509Store CRLList = new X509Store(StoreName.Disallowed, StoreLocation.LocalMachine);

            // Open the CRLList for reading only, which a user without administrator rights may do.
            CRLList.Open(OpenFlags.ReadOnly);

            // Check whether the certificate contains in CRL list.
            bool CRLListcontainCert = CRLList.Certificates.Contains(certificate);

            // The store is closed before returning, so it is never left open.
            CRLList.Close();

            // Returns True if the CRL list does not contain the certificate and the certificate is not revoked.
            if (CRLListcontainCert == false)
            {
                // A certificate absent from the Disallowed store still has to pass
                // X509Certificate2.Verify to be accepted.
                return certificate.Verify();
            }

            return false;
        }
    }
}
