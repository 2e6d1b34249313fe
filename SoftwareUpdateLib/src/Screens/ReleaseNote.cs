/*
 * Shows a borderless WinForms dialog offering an update and returns the user's choice through
 * DialogResult: OK to install, Cancel for remind-later or skip, where skip also stores the version
 * under HKCU. The constructor fills localized labels with the version text and loads the release
 * notes into the embedded browser only for non-http URLs whose server certificate is accepted.
 * That check works through a process-wide ServicePointManager callback that writes a static flag,
 * which CheckCertificate reads only after its probe request has completed. Any failure during
 * setup makes the dialog close itself with Cancel as soon as it is shown.
 */
namespace SoftwareUpdateLib.Screens
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography.X509Certificates;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// This class initiates the Release note screen.
    /// </summary>
    public class ReleaseNote : Form
    {
        /// <summary>
        /// Window message and hit-test code sent together so that Windows treats a click on the
        /// custom header as a press on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        private string appName = string.Empty;
        private string currentVersion = string.Empty;
        private string latestVersion = string.Empty;
        /// <summary>
        /// Subkey path under HKEY_CURRENT_USER where the skip button writes SkippedVersion.
        /// </summary>
        private string registryLocation = string.Empty;
        private string releaseNoteLocation = string.Empty;
        static ReleaseNote()
        {
        }

        /// <summary>
        /// Shared by every instance and every request in the process; written by
        /// ValidateServerCertficate and read by CheckCertificate right after its request returns.
        /// </summary>
        private static bool isCertificateValid;

        /// <summary>
        /// This constructor initializes the Release note screen.
        /// </summary>
        /// <param name="appName">Name of the application.</param>
        /// <param name="currentVersion">Current version of the application on the PC.</param>
        /// <param name="latestVersion">Latest version of thh application found on the cloud.</param>
        /// <param name="releaseNoteLocation">Location where the release has to be picked from.</param>
        /// <param name="registryLocation">Registry location where the skip version information is present.</param>
        /// <param name="forceUpdate">True if the update is forced.</param>
        public ReleaseNote(
            string appName,
            string currentVersion,
            string latestVersion,
            string releaseNoteLocation,
            string registryLocation,
            bool forceUpdate)
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent, because webBrowser1 does not exist before that
            // call.
            this.webBrowser1.DocumentCompleted += this.OnWebBrowserDocumentCompleted;
            // An idle time of zero keeps idle connections from being held for reuse.
            ServicePointManager.MaxServicePointIdleTime = 0;
            // Combined with any callback already registered; a multicast delegate returns its last
            // delegate's value, so this validator decides whether the handshake is accepted.
            ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(ValidateServerCertficate));
            this.appName = appName;
            this.currentVersion = currentVersion;
            this.latestVersion = latestVersion;
            this.registryLocation = registryLocation;
            this.releaseNoteLocation = releaseNoteLocation;
            // With FormBorderStyle.None there is no system caption, so lblAppName shows the title
            // inside the painted header strip.
            this.Text = SoftwareUpdateLib.Properties.strings.LABEL_TITLE;
            this.lblAppName.Text = SoftwareUpdateLib.Properties.strings.LABEL_TITLE;
            this.btnInstall.Text = SoftwareUpdateLib.Properties.strings.LABEL_INSTALL;
            this.btnRemind.Text = SoftwareUpdateLib.Properties.strings.LABEL_REMIND_LATER;
            this.btnSkip.Text = SoftwareUpdateLib.Properties.strings.LABEL_SKIP_VERSION;
            this.lblReleaseNotes.Text = SoftwareUpdateLib.Properties.strings.LABEL_RELEASE_NOTES;
            // With a forced update, Install is the only button left enabled, so the dialog can
            // only end with OK or through the failure path below.
            if (forceUpdate)
            {
                // On a forced update, the remind me later and skip this version buttons are disabled.
                this.btnRemind.Enabled = false;
                this.btnSkip.Enabled = false;
            }

            try
            {
                // The placeholder is filled from the APP_NAME resource, not from the appName
                // argument.
                this.lblTitle.Text = SoftwareUpdateLib.Properties.strings.LABEL_TITLE_DESC.Replace("[APPNAME]", SoftwareUpdateLib.Properties.strings.APP_NAME);
                this.lblDescription.Text = SoftwareUpdateLib.Properties.strings.LABEL_DESCRIPTION.Replace("[APPNAME]", SoftwareUpdateLib.Properties.strings.APP_NAME);
                // For example, with a template "[APPNAME] [UPDATEVERSION] is ready, you have
                // [CURRENTVERSION]", current 1.2 and latest 1.3, the label becomes "<APP_NAME> 1.3
                // is ready, you have 1.2".
                this.lblDescription.Text = this.lblDescription.Text.Replace("[CURRENTVERSION]", currentVersion);
                this.lblDescription.Text = this.lblDescription.Text.Replace("[UPDATEVERSION]", latestVersion);
                Uri url;
                // If the location is not an absolute URI, url stays null, reading Scheme throws,
                // and control reaches the catch below.
                Uri.TryCreate(releaseNoteLocation, UriKind.Absolute, out url);
                // Only non-http schemes are navigated; for an http location the browser stays
                // empty and the dialog still opens.
                if (!url.Scheme.Equals("http"))
                {
                    // A rejected certificate usually surfaces as an exception from the probe
                    // request rather than as false, and that exception also goes to the catch.
                    if (this.CheckCertificate(releaseNoteLocation))
                    {
                        this.webBrowser1.Navigate(releaseNoteLocation);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError("Release notes could not be shown - {0}", e);
                // Closing before the form has a handle would dispose it, so it closes once shown.
                this.DialogResult = DialogResult.Cancel;
                this.Load += (sender, args) => this.Close();
            }
        }

        /// <summary>
        /// This method is invoked when user clicks install button.
        /// </summary>
        /// <param name="sender">Sender object of this invoke</param> 
        /// <param name="e">Arguments of this invoke</param>  
        private void btnInstall_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so the caller of ShowDialog sees OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// This method is invoked when user clicks remindme later button.
        /// </summary>
        /// <param name="sender">Sender object of this invoke</param> 
        /// <param name="e">Arguments of this invoke</param> 
        private void btnRemind_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Once the webbrowser control is loaded with the release notes.
        /// </summary>
        /// <param name="sender">Sender object of this invoke</param> 
        /// <param name="e">Arguments of this invoke</param> 
        private void OnWebBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Forces a full reload of the page each time a document finishes loading.
            this.webBrowser1.Refresh(WebBrowserRefreshOption.Completely);
        }

        /// <summary>
        /// This method is invoked when user clicks skip version button.
        /// </summary>
        /// <param name="sender">Sender object of this invoke</param> 
        /// <param name="e">Arguments of this invoke</param> 
        private void btnSkip_Click(object sender, EventArgs e)
        {
            try
            {
                // The key is opened writable; OpenSubKey returns null when the path does not
                // exist, and that case is handled below.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(this.registryLocation, true))
                {
                    if (key == null)
                    {
                        // CreateSubKey creates every missing level of the path and returns a
                        // writable key.
                        using (RegistryKey metadataRegistryKey = Registry.CurrentUser.CreateSubKey(this.registryLocation))
                        {
                            // The value stores the exact latestVersion string passed to the
                            // constructor.
                            metadataRegistryKey.SetValue("SkippedVersion", this.latestVersion);
                        }
                    }
                    else
                    {
                        key.SetValue("SkippedVersion", this.latestVersion);
                    }
                }

                // Reached only after the registry write succeeds; if it throws, the dialog stays
                // open and nothing is recorded.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception)
            {
                // Capturing the exception
            }
        }

        /// <summary>
        /// This method is to check the certificate of the server server hosted remote release notes.
        /// </summary>
        /// <param name="url">URL of the remote server containing the release files</param>
        /// <returns>Returns true if the certificate is valid</returns>
        private bool CheckCertificate(string url)
        {
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            // The timeout is 2000 ms; when it expires, GetResponse throws a WebException.
            request.Timeout = 2000;
            // Sending the request triggers the TLS handshake, which runs ValidateServerCertficate
            // and sets isCertificateValid before this call returns.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            response.Close();
            // Reads the static flag, so its value reflects the last certificate validated anywhere
            // in the process.
            return isCertificateValid;
        }

        /// <summary>
        /// Validate the remote certificate
        /// </summary>
        /// <param name="sender">Sender object of this call</param>
        /// <param name="certificate">Certificate to be validated</param>
        /// <param name="chain">X.509 Chain</param>
        /// <param name="certificateErrors">Certficate validation errors</param>
        /// <returns>Returns true if the certificate is valid</returns>
        private static bool ValidateServerCertficate(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors certificateErrors)
        {
            // SslPolicyErrors.None means the platform found no chain, name or availability error;
            // the local revocation check must also pass.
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
        /// Check if the certificate is a valid one.
        /// </summary>
        /// <param name="certificate">Certificate to be verified</param>
        /// <returns>Returns true if the certificate is valid.</returns>
        private static bool CheckRevocationList(X509Certificate2 certificate)
        {
            var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
            // A TimeSpan built from 1000 ticks is 0.1 ms, the limit for fetching revocation data
            // online.
            chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(1000);
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
            chain.ChainPolicy.VerificationTime = DateTime.Now;
            // The Build result is not consulted; the return value depends only on the Disallowed
            // store and Verify below.
            chain.Build(certificate);

            var revokedCertStore = new X509Store(StoreName.Disallowed, StoreLocation.LocalMachine);
            revokedCertStore.Open(OpenFlags.ReadOnly);
            // X509Certificate equality compares issuer and serial number, so the exact object does
            // not need to be in the store.
            var isRevoked = revokedCertStore.Certificates.Contains(certificate);
            revokedCertStore.Close();

            // Verify applies the default chain policy, so a revoked certificate or one with an
            // invalid chain fails here.
            return !isRevoked && certificate.Verify();
        }

        /// <summary>
        /// The header picture spans the full 585-pixel width, which makes the whole strip a drag
        /// handle for the borderless form.
        /// </summary>
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                // ReleaseCapture must run first so the mouse capture taken by the control does not
                // block the system move loop that this message starts.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void lblAppName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called from Dispose(), not during finalization, and
            // only if it was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReleaseNote));
            this.btnInstall = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnRemind = new System.Windows.Forms.Button();
            this.btnSkip = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblReleaseNotes = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblAppName = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnInstall
            // 
            this.btnInstall.Location = new System.Drawing.Point(417, 328);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(156, 35);
            this.btnInstall.TabIndex = 0;
            this.btnInstall.Text = "Install update";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(63, 138);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(510, 180);
            this.webBrowser1.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(66, 83);
            this.lblDescription.MaximumSize = new System.Drawing.Size(520, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            // 
            // btnRemind
            // 
            this.btnRemind.Location = new System.Drawing.Point(241, 328);
            this.btnRemind.Name = "btnRemind";
            this.btnRemind.Size = new System.Drawing.Size(152, 35);
            this.btnRemind.TabIndex = 3;
            this.btnRemind.Text = "Remind me later";
            this.btnRemind.UseVisualStyleBackColor = true;
            this.btnRemind.Click += new System.EventHandler(this.btnRemind_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.Location = new System.Drawing.Point(63, 328);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(152, 35);
            this.btnSkip.TabIndex = 4;
            this.btnSkip.Text = "Skip This Version";
            this.btnSkip.UseVisualStyleBackColor = true;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(65, 46);
            this.lblTitle.MaximumSize = new System.Drawing.Size(520, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(33, 18);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Title";
            // 
            // lblReleaseNotes
            // 
            this.lblReleaseNotes.AutoSize = true;
            this.lblReleaseNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReleaseNotes.Location = new System.Drawing.Point(65, 117);
            this.lblReleaseNotes.Name = "lblReleaseNotes";
            this.lblReleaseNotes.Size = new System.Drawing.Size(94, 13);
            this.lblReleaseNotes.TabIndex = 6;
            this.lblReleaseNotes.Text = "Release Notes:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.lblAppName.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppName.ForeColor = System.Drawing.Color.White;
            this.lblAppName.Location = new System.Drawing.Point(10, 8);
            this.lblAppName.MaximumSize = new System.Drawing.Size(520, 0);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(33, 18);
            this.lblAppName.TabIndex = 8;
            this.lblAppName.Text = "Title";
            this.lblAppName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAppName_MouseDown);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(585, 35);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            // 
            // ReleaseNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 384);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblReleaseNotes);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.btnRemind);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReleaseNote";
            this.Text = "Intel® Easy Streaming Wizard ";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Button btnRemind;
        private System.Windows.Forms.Button btnSkip;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblReleaseNotes;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
