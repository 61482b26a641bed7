/*
 * The first step of the wizard. Construction fills in the title and application version, disables
 * toolbar buttons from the frmWizard base, and ends the process if the current culture uses
 * different decimal separators for currency and numbers. The first Shown event closes the splash
 * screen and sets the window size and position, from stored Parameters or from the screen bounds.
 * It then, when configured, checks for a database update and for application updates, and finally
 * moves a downloaded updater executable into place. Each step reports progress through
 * uxBezigMetUpdatesLabel and the cursor, by way of ZetWachtCursor/ZetNormaleCursor pairs.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using Sim4Tree.Classes;
using Sim4Tree.Database.Laden;
using Util_Library;
using Sim4Tree.Classes.Utils.Registratie;

namespace Sim4Tree.Forms
{
    public partial class frmWelkom : frmWizard
    {
        /// <summary>
        /// Holds an AutoUpdate only while CheckForUpdatesApplication runs; it is cleared right
        /// after the update count is read when the check succeeds.
        /// </summary>
        private AutoUpdate AutoUpdate { get; set; }

        /// <summary>
        /// Gebruikt voor Frm binding.
        /// </summary>
        private Boolean mFormShownCalled = false;

        public frmWelkom()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it writes to controls created there; the
            // version text is appended to the designer label text, so a second call would append
            // it twice.
            ConfigureUI();
        }

        private void ConfigureUI()
        {
            uxStapTitelToolStripTextBox.Text = "Welkom tot " + this.Text;
            // Clears the designer placeholder so the status line stays empty until a check writes
            // to it.
            uxBezigMetUpdatesLabel.Text = "";

            this.uxVorigeStapToolStripButton.Enabled = false;
            this.uxHerbeginToolStripButton.Enabled = false;
            this.uxToolStripButtonSaveScenario.Enabled = false;
            
            this.uxVersieApplicatieLabel.Text += " " + Util.ApplicationProductVersion();

            //Check if the decimal separator for currency and number are the same
            //Otherwise we cannot import scenario's since the GetSingle from probreader and Convert.ToSingle from the database don't work with the same separator
            String decimalSepCurrency = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            String decimalSepNumber = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Example: a culture using "," for numbers but "." for currency shows the warning, and
            // Environment.Exit(-1) then ends the whole process with exit code -1 before the form
            // is ever shown.
            if (decimalSepCurrency != decimalSepNumber)
            {
                MessageBox.Show(String.Format("Sim4Tree vereist hetzelfde decimaal scheidingsteken voor getallen en bedragen.\nHet decimaal scheidingsteken voor bedragen is {0}\nHet decimaal scheidingsteken voor getallen is {1}", decimalSepCurrency, decimalSepNumber), "Sim4Tree controle", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Environment.Exit(-1);
            }

            // Resets the shared flag so the session starts with IsGeladenScenario false.
            Sim4Tree.Classes.Parameters.IsGeladenScenario = false;
        }

        private void uxUitlegRichTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Process.Start with a plain string passes the link text to the shell, which opens it
            // with its default handler; DoEvents then lets the form repaint.
            Process.Start(e.LinkText);
            System.Windows.Forms.Application.DoEvents();
        }


        #region Shown Forms events
        /// <summary>
        /// The mFormShownCalled guard runs the window setup and update checks once, even if Shown
        /// fires again; the registration check at the end is outside the guard and runs on each
        /// Shown.
        /// </summary>
        private void frmWelkom_Shown(object sender, EventArgs e)
        {
            // BUGFIX -> Bepaalt het midden van het scherm waar de applicatie moet geopend worden.
            if (!mFormShownCalled)
            {
                mFormShownCalled = true;
                // The DoEvents calls between steps let pending messages be processed, so the
                // splash closes and this form is activated before the screen bounds are measured.
                Application.DoEvents();
                SplashScreen.CloseForm();

                Application.DoEvents();
                this.Activate();

                Application.DoEvents();
                Rectangle rectScreen = Screen.FromControl(this).Bounds;

                // A stored size with zero width or height counts as no stored size. In that case
                // only a form wider than the screen is narrowed to the screen width, and it is
                // made taller by one horizontal scrollbar height.
                if (Parameters.FormSize.Width == 0 || Parameters.FormSize.Height == 0)
                {
                    if (this.Width > rectScreen.Width)
                    {
                        this.Width = rectScreen.Width;
                        this.Height += SystemInformation.HorizontalScrollBarHeight;
                    }
                }
                else
                {
                    this.Size = Parameters.FormSize;
                }

                // locatie
                if (Parameters.FormLocation.X != 0 && Parameters.FormLocation.Y != 0)
                {
                    // The stored location is used only when both X and Y are non-zero; a stored
                    // point of (0, 200) falls back to the computed position.
                    this.Location = new System.Drawing.Point(Parameters.FormLocation.X, Parameters.FormLocation.Y);
                }
                else
                {
                    // Centres the form horizontally and puts its top at one fifth of the spare
                    // height; e.g. a 1920x1080 screen and a 1346x715 form give (287, 73).
                    this.Location = new System.Drawing.Point((rectScreen.Width - this.Width) / 2, (rectScreen.Height - this.Height) / 5);
                }

                if (Config.Instance.Autoupdate_CheckForupdates == true)
                {
                    // Both checks are skipped when no updater name is configured, and the database
                    // check runs first. CheckForUpdatesAutoUpdateApplication below runs whatever
                    // these settings are.
                    if (Config.Instance.Autoupdate_UpdateApp != "")
                    {
                        this.CheckForUpdatesDatabase();         // CheckForUpdatesDatabase() toont zijn eigen waarschuwingsvenster

                        this.CheckForUpdatesApplication();      // CheckForUpdatesApplication() toont zijn eigen waarschuwingsvenster
                    }
                }

                this.CheckForUpdatesAutoUpdateApplication();
            }

            LaadRegistratie laadRegistratie = new LaadRegistratie();
            // Registration data is loaded on every Shown, and RegistratieForm is shown modally
            // when IsEersteKeer is set.
            RegistratieDto registratie = laadRegistratie.Laad();
            if (registratie.IsEersteKeer)
            {
                RegistratieForm registratieForm = new RegistratieForm();
                registratieForm.ShowDialog();
            }
        }
        #endregion

        #region Checken van updates in onze online update server
        private void CheckForUpdatesApplication()
        {
            this.ZetWachtCursor("Bezig met het zoeken naar applicatie updates...");

            this.AutoUpdate = new AutoUpdate();

            // The count is read only when CheckForUpdates(false) returns true; with at least one
            // update, the status line shows the count and the user is asked whether to open the
            // update tool.
            if (AutoUpdate.CheckForUpdates(false))
            {
                int numberOfUpdates = AutoUpdate.NumberOfUpdatesAvailable;
                AutoUpdate = null;

                if (numberOfUpdates > 0)
                {
                    this.uxBezigMetUpdatesLabel.Text = "Updates gevonden: " + numberOfUpdates + " update(s) beschikbaar";

                    // The cursor goes back to default before the question dialog; ZetNormaleCursor
                    // still runs at the end on every path.
                    this.Cursor = Cursors.Default;

                    if (MessageBox.Show(numberOfUpdates + " update(s) voor " + Config.Instance.Application_Title + " gevonden." + Util.NL(2) + "Updatetool Opstarten?", "Sim4Tree Bevestiging", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Opens the update tool through the same handler as the menu item, passing
                        // null sender and args.
                        this.uxUpdateSoftwareToolStripMenuItem_Click(null, null);   // Open the AutoUpdate form om gebruikers te laten kiezen of ze willen updaten.
                    }
                }
            }

            this.ZetNormaleCursor("");
        }



        private void CheckForUpdatesDatabase()
        {
            this.ZetWachtCursor("Bezig met het zoeken naar database updates...");

            Version databaseLastestVersion = null;
            // DatabaseParameters_Version must parse as a Version, or the constructor throws before
            // any check runs.
            Version databaseCurrentVersion = new Version(DataSim4Tree.Instance.DatabaseParameters_Version);

            // If the online config cannot be read, databaseLastestVersion stays null and no update
            // is attempted.
            if (AutoUpdateOnlineConfig.Instance.ReadConfigFile(Config.Instance.Autoupdate_UpdateXml, Config.Instance.Autoupdate_ProxyServer) == true)
            {
                databaseLastestVersion = AutoUpdateOnlineConfig.Instance.Database_Latest_Version;
            }

            // Example: current 2.1 and online latest 2.2 enter the update path; equal or older
            // versions do nothing.
            if (databaseLastestVersion != null && databaseLastestVersion > databaseCurrentVersion)
            {
                this.uxBezigMetUpdatesLabel.Text = "Bezig met het updaten database...";
                Application.DoEvents();

                // The backup name is built from DatabaseExpected_Version with dots turned into
                // underscores, e.g. "2.2" gives Backup_Database_Sim4Tree_v2_2.backup in the
                // application directory; the update goes ahead only if that file exists.
                String backupFilePathName = Util.ApplicationDirectory() + "Backup_Database_Sim4Tree_v" + DataSim4Tree.Instance.DatabaseExpected_Version.Replace(".", "_") + ".backup";

                if (File.Exists(backupFilePathName) == true)
                {
                    this.Cursor = Cursors.Default;

                    if (MessageBox.Show("Update van de Sim4Tree database gevonden (versie " + DataSim4Tree.Instance.DatabaseExpected_Version + ")." + Util.NL(2) + "Druk op OK om te installeren.", "Sim4Tree database update", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;

                        this.uxBezigMetUpdatesLabel.Text = "Bezig met het sluiten van de connectie naar de huidige database...";
                        Application.DoEvents();
                        // The connection is closed before the restore script runs. The two batch
                        // files run one after the other, each awaited with WaitForExit, so the
                        // user-data copy starts only after the restore has finished.
                        DataUtil.Instance.CloseConnection();

                        this.uxBezigMetUpdatesLabel.Text = "Bezig met de restore van de nieuwe database...";
                        Application.DoEvents();
                        Process restore_database = new Process();
                        restore_database.StartInfo.WorkingDirectory = Util.ApplicationDirectory() + "Install_PostgreSQL_en_Database";
                        restore_database.StartInfo.FileName = "restore_database.bat";
                        // The path is quoted so that a directory with spaces reaches the batch
                        // file as a single argument.
                        restore_database.StartInfo.Arguments = "\"" + backupFilePathName + "\"";
                        restore_database.StartInfo.CreateNoWindow = false;
                        restore_database.Start();
                        restore_database.WaitForExit();             // Say we want to wait for the process to end before going on

                        this.uxBezigMetUpdatesLabel.Text = "Bezig met kopiëren van scenario's en N2-bossen van oude database naar nieuwe...";
                        Application.DoEvents();
                        Process copy_database = new Process();
                        copy_database.StartInfo.WorkingDirectory = restore_database.StartInfo.WorkingDirectory;
                        copy_database.StartInfo.FileName = "copy_sim4tree_user_added_data.bat";
                        copy_database.StartInfo.Arguments = "";
                        copy_database.StartInfo.CreateNoWindow = false;
                        copy_database.Start();
                        copy_database.WaitForExit();
                        Application.DoEvents();

                        this.uxBezigMetUpdatesLabel.Text = "Update van de Sim4Tree database afgerond. Heropstart nodig.";
                        Application.DoEvents();

                        this.Cursor = Cursors.Default;

                        MessageBox.Show("Update van de Sim4Tree database afgerond." + Util.NL(2) + "Na een druk op OK zal Sim4Tree zichzelf afsluiten." + Util.NL(2) + "Gelieve daarna Sim4Tree terug op te starten.", "Sim4Tree database update");
                        // The application is closed through the close-button handler after the
                        // completion message, so the restored database is only opened on the next
                        // start.
                        this.uxAfsluitenToolStripButton_Click(null, null);
                    }
                }
            }

            this.ZetNormaleCursor("");
        }


        private void CheckForUpdatesAutoUpdateApplication()
        {
            this.ZetWachtCursor("Bezig met het zoeken naar update van automatische update applicatie...");

            // Runs only when the AutoUpdate subfolder holds a file with the configured updater
            // name. Every .exe in that folder is then moved to the application directory under the
            // updater name, replacing any existing file. With several .exe files, each move
            // deletes the one before, so the last one enumerated remains.
            if (File.Exists(Util.ApplicationDirectory() + @"AutoUpdate\" + Config.Instance.Autoupdate_UpdateApp) == true)
            {
                DirectoryInfo sourceDir = new DirectoryInfo(Util.ApplicationDirectory() + @"AutoUpdate\");
                foreach (FileInfo sourceFile in sourceDir.GetFiles("*.exe"))
                {
                    if (File.Exists(Util.ApplicationDirectory() + Config.Instance.Autoupdate_UpdateApp) == true)
                    {
                        File.Delete(Util.ApplicationDirectory() + Config.Instance.Autoupdate_UpdateApp);
                    }

                    sourceFile.MoveTo(Util.ApplicationDirectory() + Config.Instance.Autoupdate_UpdateApp);
                }
            }

            this.ZetNormaleCursor("");
        }

        private void VerwijderOverbodigePixels()
        {
            this.ZetWachtCursor("Verwijderen van overbodige pixels.");
            // Wraps the DataUtil cleanup in a wait/normal cursor pair so the status line shows the
            // work in progress.
            DataUtil.Instance.VerwijderOverbodigePixels();
            this.ZetNormaleCursor("");
        }
        #endregion
        #region normaliseren van de cursor
        private void ZetWachtCursor(String text)
        {
            // DoEvents lets the label and cursor repaint before the following long-running work
            // blocks the UI thread.
            this.Cursor = Cursors.WaitCursor;
            this.uxBezigMetUpdatesLabel.Text = text;
            Application.DoEvents();
        }
        private void ZetNormaleCursor(String text)
        {
            // The first DoEvents handles messages queued during the work; the second repaints the
            // new status text and cursor. Passing "" clears the status line.
            Application.DoEvents();
            this.uxBezigMetUpdatesLabel.Text = text;
            this.Cursor = Cursors.Default;
            Application.DoEvents();
        }
        #endregion
    }
}
