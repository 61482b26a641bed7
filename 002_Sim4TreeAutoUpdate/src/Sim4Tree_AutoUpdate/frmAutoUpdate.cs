/*
 * Shows a wizard-like window that searches for updates once, when first shown, and lists them
 * through an AutoUpdate object. The download button stops the configured process, downloads,
 * unpacks the downloads, and on success stores the update time in the configuration. All work runs
 * on the UI thread, so Application.DoEvents is called between steps to let the status label,
 * cursor and progress bar repaint. The AutoUpdate object created in the Shown handler is shared by
 * the download and install handlers. Every path ends on the second panel, where the user can
 * restart the application or close the window.
 */
using System;
using Sim4Tree.Classes;
using System.Windows.Forms;
using System.Diagnostics;   // voor Process
using Util_Library;

namespace Sim4Tree_AutoUpdate
{
    public partial class frmAutoUpdate : Form
    {
// form attributes
        private AutoUpdate mAutoUpdate;
        /// <summary>
        /// Shown can fire more than once; this flag limits the update search to the first time.
        /// </summary>
        private bool mFormShownCalled = false;
        /// <summary>
        /// Set by either install path and read afterwards to pick the message on the second panel.
        /// </summary>
        private bool mApplyUpdatesSucceeded = false;
// constructors
        public frmAutoUpdate()
        {
            // InitializeComponent must run first because ConfigureUI uses the controls it creates.
            InitializeComponent();
            ConfigureUI();
        }

        private void ConfigureUI()
        {
// add version
            this.Text = this.Text + " " + Util.ApplicationProductVersion();
// resizen voor hoge DPI-setting
            Util.FontScaleSizeUsingDpiX(this, 120);
// uxStatusProgressBar
            uxStatusProgressBar.Value = 0;
        }
// closing and closed events
        private void uxCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        // shown event
        private void frmAutoUpdate_Shown(object sender, EventArgs e)
        {
            if (!mFormShownCalled)
            {
                mFormShownCalled = true;
                // Lets the form finish painting before the search blocks the UI thread.
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                uxStatusLabel.Text = "Zoeken naar updates...";
                uxDownloadAndInstallButton.Enabled = false;
                Application.DoEvents();
                // Created only here, so the download and install handlers depend on this having
                // run; the download button stays disabled until updates are found.
                mAutoUpdate = new AutoUpdate();
                bool ok = mAutoUpdate.CheckForUpdates(false);
                if (ok)
                {
                    if (mAutoUpdate.NumberOfUpdatesAvailable == 0)
                    {
                        NoUpdatesAvailable();
                    }
                    else
                    {
                        // For example, 3 updates shows "Updates gevonden: 3 update(s)
                        // beschikbaar".
                        uxStatusLabel.Text = "Updates gevonden: " + mAutoUpdate.NumberOfUpdatesAvailable.ToString() + " update(s) beschikbaar";
                        mAutoUpdate.ShowTasks(uxUpdateTaksListView);
                        uxDownloadAndInstallButton.Enabled = true;
                    }
                }
                else
                {
                    // On failure the download button stays disabled, leaving only the cancel
                    // button.
                    uxStatusLabel.Text = "Zoeken naar updates mislukt!";
                }

                Application.DoEvents();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Switches to the second panel and offers the restart link only when the configured
        /// process is not running.
        /// </summary>
        private void NoUpdatesAvailable()
        {
            uxUI_Step1Panel.Visible = false;
            uxUI_Step2Panel.Visible = true;
            uxDownloadAndInstallButton.Visible = false;
            uxDownloadAndInstallButton.Enabled = false;
            uxCancelButton.Text = "Sluiten";
            uxTitelLabel.Text = "U heeft de laatste versie van Sim4Tree";
            uxStatusLabel.Text = "Geen nieuwe updates beschikbaar.";
            uxUI_Step2Label1.Text = "";
            bool processExists = Util.ProcessExists(Config.Instance.Autoupdate_ProcessToKill);
            uxAppToRestartLinkLabel.Visible = !processExists;
            uxAppToRestartPictureBox.Visible = !processExists;
        }
        private void uxWhatsChangedDocPictureBox_Click(object sender, EventArgs e)
        {
            // Hands the configured document path or URL to the shell, which opens it with its
            // default program.
            Process.Start(Config.Instance.Autoupdate_WhatsChangedDoc);
            Application.DoEvents();
        }
        private void uxDownloadAndInstallButton_Click(object sender, EventArgs e)
        {
            // Reset so that a result from an earlier attempt cannot choose the final message.
            mApplyUpdatesSucceeded = false;
            this.Cursor = Cursors.WaitCursor;
            uxDownloadAndInstallButton.Enabled = false;
            uxUI_Step1Panel.Visible = true;
            Application.DoEvents();
            // Stops the configured process before anything is downloaded or unpacked.
            KillProcess();
            uxStatusLabel.Text = "Updates aan het downloaden...";
            Application.DoEvents();
            // Progress goes to the bar and label; a count of zero or less is handled as a failed
            // download.
            int updateCount = mAutoUpdate.Download(uxStatusProgressBar, uxStatusLabel);
            Application.DoEvents();
            if (updateCount > 0)
            {
                uxStatusLabel.Text = "Gelukt: " + updateCount.ToString() + " bestanden gedownload";
                uxTitelLabel.Text = "Updates klaar om te installeren";
                Application.DoEvents();
                // Cleared because the unpack step reuses the same progress bar.
                uxStatusProgressBar.Value = 0;
                uxStatusLabel.Text = "Updates aan het installeren...";
                Application.DoEvents();
                mApplyUpdatesSucceeded = mAutoUpdate.Unzip(uxStatusProgressBar, uxStatusLabel, true); // install
                if (mApplyUpdatesSucceeded)
                {
                    uxStatusLabel.Text = "Updates geïnstalleerd!";
                    Application.DoEvents();
// save last successful update time
                    Config.Instance.Autoupdate_LastSuccessfulUpdate = DateTime.Now;
                    Config.Instance.SaveConfigfile();
                }
                else
                {
                    uxStatusLabel.Text = "Updates niet kunnen installeren!";
                }
            }
            else
            {
                uxStatusLabel.Text = "Mislukt: 0 bestanden gedownload";
            }
            Application.DoEvents();
            this.Cursor = Cursors.Default;
            // Whatever the outcome, the download button is removed, so another attempt requires
            // reopening the window.
            uxDownloadAndInstallButton.Visible = false;
            uxCancelButton.Text = "Afsluiten";
            uxUI_Step1Panel.Visible = false;
            uxUI_Step2Panel.Visible = true;
// uxUI_Step2Label1
            if (mApplyUpdatesSucceeded)
            {
                uxUI_Step2Label1.Text = "Updates geïnstalleerd!";
            }
            else
            {
                uxUI_Step2Label1.Text = "Updates niet kunnen installeren!";
            }
        }

        private void KillProcess()
        {
            uxStatusLabel.Text = Config.Instance.Autoupdate_ProcessToKill + " aan het afsluiten...";
            Application.DoEvents();
            Util.ProcessKill(Config.Instance.Autoupdate_ProcessToKill);
            Application.DoEvents();
        }

        /// <summary>
        /// Shared by the restart picture and the link label: launches the configured application,
        /// then closes this window.
        /// </summary>
        private void uxAppToRestartPictureBox_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            uxStatusLabel.Text = Config.Instance.Autoupdate_AppToRestart + " aan het heropstarten...";
            Application.DoEvents();
            Process.Start(Config.Instance.Autoupdate_AppToRestart);
            Application.DoEvents();
            uxStatusLabel.Text = Config.Instance.Autoupdate_AppToRestart + " heropgestart.";
            this.Cursor = Cursors.Default;
            // The cancel handler ignores its arguments, so passing nulls is acceptable here.
            uxCancelButton_Click(null, null); // close this form!
        }

        /// <summary>
        /// Unpacks a fixed archive name added to the unzip list, skipping both the download and the
        /// process stop; on success it saves the time, like the download path.
        /// </summary>
        private void BtnInstallUpdates_Click(object sender, EventArgs e)
        {
            mAutoUpdate.UnzipList.Add("Sim4Tree_Update_v3_6.zip");
            mApplyUpdatesSucceeded = mAutoUpdate.Unzip(uxStatusProgressBar, uxStatusLabel, true); // install
            if (mApplyUpdatesSucceeded)
            {
                uxStatusLabel.Text = "Updates geïnstalleerd!";
                Application.DoEvents();
                // save last successful update time
                Config.Instance.Autoupdate_LastSuccessfulUpdate = DateTime.Now;
                Config.Instance.SaveConfigfile();
            }
            else
            {
                uxStatusLabel.Text = "Updates niet kunnen installeren!";
            }
        }
    }
}
