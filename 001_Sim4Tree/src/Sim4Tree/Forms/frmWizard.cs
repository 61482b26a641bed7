/*
 * Serves as the base wizard form, supplying the shared toolbar for step navigation, restart,
 * manual, service desk and exit, plus an Extra menu for scenarios, the tree species list, the
 * configuration file, database backup, update, registration and licence. Derived step forms
 * override CheckForm, SaveParameters, LoadParameters and Test. The Next handler calls CheckForm,
 * and only when it passes does it call SaveParameters, hand the form to WizardNavigation and then
 * close it (or hide it, for frmWelkom); Previous and Restart save without checking. The saveSender
 * field tells an override which button started the save, and only_close_form_do_not_exit decides
 * whether exiting closes just this form or the whole application.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using Util_Library;
using Sim4Tree.Classes;
using OfficeRenderer;

namespace Sim4Tree.Forms
{
    public partial class frmWizard : System.Windows.Forms.Form
    {
        #region Form Designer code

        /// <summary>
        /// Adding this bit to the window class style disables the title-bar close button, so the
        /// user leaves the form through the toolbar handlers instead.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from base.CreateParams keeps every style Windows Forms already set;
                // only the class-style bit is added.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | CP_NOCLOSE_BUTTON;
                return cp;
            }
        }

        #endregion

        #region Fields...
        protected object saveSender = null;
        /// <summary>
        /// When true, the next exit click only closes this form and resets the flag to false; when
        /// false, which is the default, it also closes the database connection and exits the
        /// application.
        /// </summary>
        protected bool only_close_form_do_not_exit;
        #endregion

        #region Constructor...
        public frmWizard()
        {
            // InitializeComponent must run first because ConfigureUI works on the toolbar controls
            // it creates.
            InitializeComponent();
            ConfigureUI();
        }
        #endregion

        #region Methods...
        private void ConfigureUI()
        {
            //Werkbalk...
            this.uxWizardToolStrip.Renderer = new Office2007Renderer();

            // The form, the toolbar and the title box each get their own call; the title box's
            // font overload returns a Font that has to be assigned back.
            this.FontScaleSizeUsingDpiX(120); //Control + (child)controls
            this.uxWizardToolStrip.FontScaleSizeUsingDpiX(120);
            this.uxStapTitelToolStripTextBox.Font = this.uxStapTitelToolStripTextBox.Font.FontScaleSizeUsingDpiX(120);
            // Mono sizes a toolstrip text box by its text box's preferred size, not by its Size (AutoSize is off): the designed width as minimum.
            this.uxStapTitelToolStripTextBox.TextBox.MinimumSize = new System.Drawing.Size(this.uxStapTitelToolStripTextBox.Width, 0);

            // For example, a configured title followed by " versie " and the product version
            // string from Util.
            this.Text = Config.Instance.Application_Title + " versie " + Util_Library.Util.ApplicationProductVersion();  
        }

        private void uxStapTitelToolStripTextBox_TextChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Protected Methods...
        /// <summary>
        /// To be overriden
        /// </summary>
        protected virtual bool CheckForm()
        {
            // The base accepts every step. An override that returns false keeps the user on the
            // step, because the Next handler then restores the cursor and button and saves
            // nothing.
            return true;
        }

        /// <summary>
        /// To be overriden
        /// </summary>
        protected virtual void SaveParameters()
        {
        }

        /// <summary>
        /// To be overriden
        /// </summary>
        protected virtual void LoadParameters()
        {
        }

        /// <summary>
        /// To be overriden
        /// </summary>
        protected virtual void Test()
        {
        }
        #endregion

        #region Events...
        private void uxTestVoorOntwikkelingToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // DoEvents lets pending UI messages be handled before the cursor is reset and Test
            // runs.
            Application.DoEvents();
            this.Cursor = Cursors.Default;
            Test();
        }

        protected void uxVorigeStapToolStripButton_Click(object sender, System.EventArgs e)
        {
            // Disabling the button before DoEvents stops a second click from starting a second
            // save and navigation while the wait cursor is shown.
            this.Cursor = Cursors.WaitCursor;
            uxVorigeStapToolStripButton.Enabled = false;
            Application.DoEvents();

            // Stored so that SaveParameters overrides can tell whether Previous or Next triggered
            // them.
            saveSender = sender;
            SaveParameters();

            Application.DoEvents();
            // Previous saves without CheckForm, so input on this step is stored even if it would
            // not pass validation, and navigation is requested before this form closes.
            WizardNavigation.GoToPreviousForm(this);

            Application.DoEvents();
            Close();
        }

        protected void uxVolgendeStapToolStripButton_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            uxVolgendeStapToolStripButton.Enabled = false;
            Application.DoEvents();

            saveSender = sender;
            // On failure nothing is saved or navigated; the else branch re-enables Next so the
            // user can correct the input and retry.
            if (CheckForm())
            {
                SaveParameters();

                WizardNavigation.GoToNextForm(this);

                Application.DoEvents();
                
                // frmWelkom is hidden rather than closed, with its cursor and Next button
                // restored, so the same instance stays usable; every other step is closed after
                // navigation.
                if (this.Name == "frmWelkom") //Speciale afhandeling
                {
                    this.Cursor = Cursors.Default;
                    this.Hide();
                    this.uxVolgendeStapToolStripButton.Enabled = true;
                }
                else
                {
                    Close();
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                uxVolgendeStapToolStripButton.Enabled = true;
            }
        }

        private void uxHerbeginToolStripButton_Click(object sender, System.EventArgs e)
        {
            uxHerbeginToolStripButton.Enabled = false;
            Application.DoEvents();

            // Restart saves without validation, then goes to the first form; the button stays
            // disabled because this form closes.
            SaveParameters();
            WizardNavigation.GoToFirstForm();
            Close();
        }

        protected void uxUpdateSoftwareToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string filepath = Util_Library.Util.ApplicationDirectory() + Config.Instance.Autoupdate_UpdateApp;
            // The configured updater name must be non-empty, and it must exist as a file in the
            // application directory, before it is started.
            if (Config.Instance.Autoupdate_UpdateApp != "" && File.Exists(filepath))
            {
                System.Diagnostics.Process.Start(Config.Instance.Autoupdate_UpdateApp);
                Application.DoEvents();

                // Clearing the flag sends the exit handler down its full-exit branch: close, close
                // the database connection, dispose, Application.Exit.
                only_close_form_do_not_exit = false;
                uxAfsluitenToolStripButton_Click(null, null); //Sim4Tree afsluiten
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("De update-applicatie '" + filepath + "' bestaat niet." + Util.NL(2) + "Controleer de opties of het configuratiebestand.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void uxScenarioBeheerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            frmScenario f = new frmScenario();
            // Opens the scenario manager for browsing only, with its OK button and separator
            // hidden, as a modal dialog.
            f.uxOKToolStripButton.Visible = false;
            f.uxToolStripSeparator1.Visible = false;
            f.ShowDialog();
        }

        protected void uxAfsluitenToolStripButton_Click(object sender, System.EventArgs e)
        {
            Application.DoEvents();

            // The flag is reset before closing, so it only affects a single exit click.
            if (only_close_form_do_not_exit == true)
            {
                only_close_form_do_not_exit = false;
                this.Close();
            }
            else
            {
                this.Close();
                DataUtil.Instance.CloseConnection();

                Application.DoEvents();
                this.Dispose();
                Application.Exit(); //alles afsluiten
            }
        }

        private void uxFeedbackToolStripButton_Click(object sender, EventArgs e)
        {
            frmServicedesk f = new frmServicedesk();
            f.ShowDialog();
        }

        protected virtual void uxHelpToolStripButton_Click(object sender, EventArgs e)
        {
            Manual.Instance.ShowUrlHelp("");
        }

        private void uxToonConfiguratiebestandToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // XTrans.exe in the application directory is preferred for opening the configuration
            // file; if it is missing, or starting it throws, Notepad opens the file instead. Both
            // paths are quoted so that spaces survive.
            string filepath = Util_Library.Util.ApplicationDirectory() + "XTrans.exe";
            if (File.Exists(filepath))
            {
                try
                {
                    System.Diagnostics.Process.Start("\"" + filepath + "\"", "\"" + Config.Instance.ConfigPath + "\"");
                }
                catch
                {
                    System.Diagnostics.Process.Start("notepad.exe", "\"" + Config.Instance.ConfigPath + "\"");
                }
            }
            else
            {
                System.Diagnostics.Process.Start("notepad.exe", "\"" + Config.Instance.ConfigPath + "\"");
            }
        }

        private void uxBoomsoortenlijstToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string ttbl = "Boomsoortnamen en synoniemen";
            string stbl = "species";
            // Keeps only letters, digits and underscores from the configured language, with null
            // treated as empty, so the column suffix holds only identifier characters; for example
            // "nl" selects and sorts by spc_name_nl.
            string lang = new string((Config.Instance.Application_Language ?? "").Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
            string sSQL = "SELECT spc_name_" + lang + " AS boomsoortnaam_NL, spc_name_en AS boomsoortnaam_EN, spc_name_scientific AS boomsoortnaam_wetenschappelijk, spc_synonym1_nl AS synoniem_NL_1, spc_synonym2_nl AS synoniem_NL_2, spc_synonym1_en AS synoniem_EN_1, spc_synonym2_en AS synoniem_EN_2, spc_indigenous AS inheems, spc_broad_leaved_tree AS loofhout" + Util_Library.Util.NL() +
                          "FROM species" + Util_Library.Util.NL() +
                          "WHERE spc_id > 0" + Util_Library.Util.NL() +
                          "ORDER BY spc_name_" + lang;
            // stbl names the result table for ExecuteSimpleQuery; the DataTable is shown in
            // frmInfoList under the caption in ttbl. The spc_id > 0 filter leaves out rows with an
            // id of zero or below.
            DataTable dt = DataUtil.Instance.ExecuteSimpleQuery(stbl, sSQL);
            
            frmInfoList f = new frmInfoList(ttbl, dt);
            f.ShowDialog();
        }

        private void volledigeBackupDatabaseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The Backup folder under the application directory is created if it is missing and
            // becomes the dialog's start folder. The suggested name is Sim4Tree_, then the
            // DateNowReversedSimple string, then .backup.
            string backupdir = Util_Library.Util.ApplicationDirectory() + "Backup";
            DirectoryInfo Dir = new DirectoryInfo(backupdir);
            if (!Dir.Exists)
            {
                Directory.CreateDirectory(backupdir);
            }

            saveFileDialog1.InitialDirectory = backupdir;
            saveFileDialog1.FileName = "Sim4Tree_" + Util_Library.Util.DateNowReversedSimple() + ".backup";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                //Replace space in file name 
                saveFileDialog1.FileName = Path.Combine(Path.GetDirectoryName(saveFileDialog1.FileName), Path.GetFileName(saveFileDialog1.FileName).Replace(" ", "_"));

                // Spaces were replaced only in the file-name part, for example "my backup.backup"
                // becomes "my_backup.backup"; any spaces in the folder part stay.
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.WorkingDirectory = Util_Library.Util.ApplicationDirectory() + @"Install_PostgreSQL_en_Database";                
                // Full path: Mono looks for a bare file name in the current directory, not in WorkingDirectory.
                p.StartInfo.FileName = Path.Combine(p.StartInfo.WorkingDirectory, "create_backup.bat");
                // The path is passed quoted, so spaces in the folder part keep it a single batch
                // argument.
                p.StartInfo.Arguments = "\"" + saveFileDialog1.FileName + "\"";
                p.StartInfo.CreateNoWindow = false;
                p.Start();
                // WaitForExit blocks the UI thread until the batch file ends, so the completion
                // message appears only after the backup script returns.
                p.WaitForExit();

                this.Cursor = Cursors.Default;
                MessageBox.Show("Back-up van de Sim4Tree database afgerond." + Util.NL(2) + "Bestand met back-up: '" + saveFileDialog1.FileName + "'", "Sim4Tree database back-up");
            }
        }
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            frmScenarioSave uxForm = new frmScenarioSave();

            // The scenario is built and saved only when the save dialog returns OK; cancelling
            // does nothing.
            if (uxForm.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                Scenario s = new Scenario();
                // A new scenario takes its trimmed name and description from the text boxes.
                // Overwriting takes id, name and description from the current grid row, and only
                // that branch sets Id.
                if (uxForm.uxNieuwRadioButton.Checked) //nieuw
                {
                    s.Naam = uxForm.uxNaamTextBox.Text.Trim();
                    s.Beschrijving = uxForm.uxBeschrijvingTextBox.Text.Trim();
                }
                else //overschrijven
                {
                    int r = Util_Library.Util.DataGridViewCurrentRow(uxForm.uxScenarioDataGridView);
                    s.Id = Convert.ToInt32(uxForm.uxScenarioDataGridView.Rows[r].Cells["sce_id"].Value);
                    s.Naam = uxForm.uxScenarioDataGridView.Rows[r].Cells["sce_name"].Value.ToString();
                    s.Beschrijving = uxForm.uxScenarioDataGridView.Rows[r].Cells["sce_description"].Value.ToString();
                }

                // Single quotes are removed after trimming, for example "Park's plan " becomes
                // "Parks plan".
                s.Naam = s.Naam.Trim().Replace("'", ""); //Remove ' (quotation mark) 
                // ParametersToScenario fills the scenario from the current parameters before
                // Scenario_Save; the derived data and output derived data are then saved for the
                // same object, in that order.
                s.ParametersToScenario();
                DataSim4Tree.Instance.Scenario_Save(s);
                Application.DoEvents();

                DataSim4Tree.Instance.Scenario_derived_data_Insert(s);
                DataSim4Tree.Instance.Scenario_Output_Derived_Data_Save(s);
                Application.DoEvents();

                this.Cursor = Cursors.Default;
                MessageBox.Show("Gelukt, scenario '" + s.Naam + "' bewaard.", "Sim4Tree");
            }

        }

        private void licentieToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The licence PDF is given as a relative path, so it is resolved against the current
            // working directory.
            System.Diagnostics.Process.Start("Documenten\\2018_Licentie gebruik Sim4Tree v3.pdf");
        }

        private void RegistratieSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegistratieForm f = new RegistratieForm();
            f.ShowDialog();
        }


        #endregion
    }
}
