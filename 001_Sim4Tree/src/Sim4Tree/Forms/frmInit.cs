/*
 * Lets the user choose a region, status filters, model type, yield-table year, simulation end year
 * and climate scenario, and moves those choices between the controls and the shared Parameters
 * object. The constructor fills the lists from DataSim4Tree, restores saved choices through
 * LoadParameters, and then runs the model-type handler to build the list of end years. Two flags
 * guard the event handlers: mConfiguringUI ignores model-type changes during setup, and
 * mCheckedChanged_FirstRun makes the shared radio-button handler skip every second call. CheckForm
 * validates the choices before SaveParameters writes them back, and submodels are loaded only when
 * the next-step button started the save. Clicks on focused controls clear
 * Parameters.SimulatieUitgevoerd, so any changed choice marks the last simulation as outdated.
 */
namespace Sim4Tree.Forms
{
    using Sim4Tree.Classes;
    using System;
    using System.Windows.Forms;
    using Util_Library;

    /// <summary>
    /// Overrides the CheckForm, SaveParameters and LoadParameters hooks of frmWizard, and uses the
    /// base class's toolbar controls and its saveSender field.
    /// </summary>
    public class frmInit : frmWizard
    {
        // start > designer handled controls

        private System.ComponentModel.IContainer components;
        private GroupBox uxRegioGroupBox;
        private RadioButton uxIHDgebieden_Zone_RadioButton;
        private RadioButton uxVlaanderen_Bos_RadioButton;
        private RadioButton uxBosgroepenRadioButton;
        private RadioButton uxBeheerregiosRadioButton;
        private RadioButton uxEcoregiosRadioButton;
        private RadioButton uxProvincies_Bestand_RadioButton;
        /// <summary>
        /// Holds the ids of the chosen sub-regions. It is refilled by
        /// uxVlaanderenRadioButton_CheckedChanged whenever the kind of region changes, and it is
        /// hidden while the whole region is selected.
        /// </summary>
        private CheckedListBox uxRegioCheckedListBox;
        private GroupBox uxAndereSimulatieParametersGroupBox;
        private ComboBox uxSimulatieduurComboBox;
        private Label uxSimulatieduurLabel;
        private GroupBox uxModeltypeGroupBox;
        private ComboBox uxKlimaatscenarioComboBox;
        private Label uxKlimaatscenarioLabel;
        private DataGridView uxOppervlaktePerSoortDataGridView;
        private Button uxToonOppervlaktePerSoortButton;
        private GroupBox uxStatuutGroupBox;
        /// <summary>
        /// Can be hidden while IHD areas are the region choice at level 1, but its checked items
        /// still count in RegioGeselecteerd and are still saved.
        /// </summary>
        private CheckedListBox uxIHDCheckedListBox;
        private CheckedListBox uxVENCheckedListBox;
        private CheckedListBox uxEigenaarscategorieCheckedListBox;
        private Label uxModeltypeLabel;
        private ComboBox uxModeltypeComboBox;
        private Button uxCopyToClipboardButton;
        private GroupBox uxOppervlakteGroupBox;
        private Label uxTotaalOppBosLabel;
        private Label uxTotaalOppBosLabel2;
        private TextBox uxTotaalOppBosTextBox;
        /// <summary>
        /// Read in SaveParameters only while it is visible, so a stale check on a hidden box is
        /// never saved as EnkelVlaams.
        /// </summary>
        private CheckBox uxUseOnlyFlemishSubmodelsCheckBox;
        /// <summary>
        /// Has the fixed items "NL &amp; VL 1996" and "VL 2020". The selected text is stored as
        /// YieldTableRegionYear, and its first run of digits gives the year used in the checks.
        /// </summary>
        private ComboBox uxModelYearComboBox;
        private CheckBox uxUseScalingFactorCheckBox;

        // end <designer handled controls

        public bool InitieleRun { get; set; }
        /// <summary>
        /// True from construction until ConfigureUI ends. During that time
        /// uxModeltypeComboBox_SelectedIndexChanged does nothing unless it is called with a null
        /// sender, so filling and preselecting the model combo does not rebuild the end-year list
        /// too early.
        /// </summary>
        private bool mConfiguringUI = true;
        /// <summary>
        /// Starts true. Each full run of uxVlaanderenRadioButton_CheckedChanged sets it to false,
        /// and the next call only sets it back to true and returns. Of every two calls, one runs
        /// and one is skipped, which matches the two CheckedChanged events that one radio switch
        /// raises.
        /// </summary>
        private bool mCheckedChanged_FirstRun = true;

        /// <summary>
        /// Builds the controls and then configures them in that order, because ConfigureUI uses the
        /// designer controls and also reads Parameters while it runs.
        /// </summary>
        public frmInit() : base()
        {
            InitializeComponent();
            ConfigureUI();
        }

        /// <summary>
        /// Fills the lists and restores saved values. The order matters: lists first, then
        /// LoadParameters, then the model-type handler, then the saved end year again.
        /// </summary>
        private void ConfigureUI()
        {
            // Dit gebeurt NA elke SelectedIndexChanged van een combobox !!! --> zie mConfiguringUI
            this.mConfiguringUI = true;

            //InitieleRun
            InitieleRun = true;

            // uxStapTitelToolStripTextBox and uxToolStripButtonSaveScenario belong to the
            // frmWizard base form.
            this.uxStapTitelToolStripTextBox.Text = "Wat-indien vraag stap2: Simulatiekeuzes";
          
            //Titel
            this.Text = this.Text + " - Scenario: " + Parameters.ScenarioNaam;

            //Opslaan?
            this.uxToolStripButtonSaveScenario.Enabled = false;

            //Regio?
            if (Parameters.Beslissingsniveau == 1)
            {
                // Level 1 offers all six kinds of region. Level 2 reuses three of the buttons as
                // whole forest, zone and stand, and hides the other three.
                this.uxEcoregiosRadioButton.Visible = true;
                this.uxBeheerregiosRadioButton.Visible = true;
                this.uxBosgroepenRadioButton.Visible = true;
            }
            else if (Parameters.Beslissingsniveau == 2)
            {
                this.uxVlaanderen_Bos_RadioButton.Text = "Bos '" + Parameters.BosNaam + "'";
                this.uxIHDgebieden_Zone_RadioButton.Text = "Zone";
                this.uxProvincies_Bestand_RadioButton.Text = "Bestand";
                this.uxEcoregiosRadioButton.Visible = false;
                this.uxBeheerregiosRadioButton.Visible = false;
                this.uxBosgroepenRadioButton.Visible = false;
            }
            // Hidden until uxVlaanderenRadioButton_CheckedChanged finds that a sub-region button
            // is checked.
            this.uxRegioCheckedListBox.Visible = false;          

            //Statuut
            Parameters.Statuut.LoadVENCheckedListBox(this.uxVENCheckedListBox);
            Parameters.Statuut.LoadIHDCheckedListBox(this.uxIHDCheckedListBox);
            Parameters.Statuut.LoadEigenaarscategorieCheckedListBox(this.uxEigenaarscategorieCheckedListBox);
            // All owner categories start checked. frmInit_Shown checks them all again after
            // LoadParameters has set them.
            for (int i = 0; i < this.uxEigenaarscategorieCheckedListBox.Items.Count; i++)
            {
                this.uxEigenaarscategorieCheckedListBox.SetItemChecked(i, true);
            }

            //Modeltype
            Util_Library.DataUtil.Instance.LoadComboBox(this.uxModeltypeComboBox, DataSim4Tree.Instance.ModelNames(Parameters.Beslissingsniveau), false, false, "mod_id", "mod_name_" + Config.Instance.Application_Language);
            //Opgelet: het modeltype kan wegvallen in npg, maar dan wel net gestandardiseerd gebruikt worden
            int tempModelStandardId;
            // The code treats -99 as "no standard model", and then the combo keeps whatever
            // selection the load left.
            tempModelStandardId = DataSim4Tree.Instance.ModelStandardId(Parameters.Beslissingsniveau);
            if (tempModelStandardId != -99) {
                this.uxModeltypeComboBox.SelectedValue = tempModelStandardId;
            } 
            
            //Klimaatscenario's afhankelijk van modeltype
            Util_Library.DataUtil.Instance.LoadComboBox(this.uxKlimaatscenarioComboBox, DataSim4Tree.Instance.Climate_change_scenario_DataTable_Full, false, false, "ccs_id", "ccs_description_long_" + Config.Instance.Application_Language);
            // Preselects the first scenario. The table must hold at least one row, because setting
            // index 0 on an empty ComboBox throws. LoadParameters can replace this choice with a
            // saved KlimaatscenarioId.
            uxKlimaatscenarioComboBox.SelectedIndex = 0;
           
            //Simulatietijd
            this.uxSimulatieduurLabel.Text = "Simulatieduur: Van " + Parameters.StartYear.ToString() + " tot";
            
            //Parameters
            this.LoadParameters();

         
            //Fill gegevens juiste combo (NA LoadParameters)
            this.uxModeltypeComboBox_SelectedIndexChanged(null, null);           
            // The call above cleared and refilled the end-year items and selected the last one.
            // When LoadParameters set the saved year, the list was still empty, so the saved year
            // is applied again here. Zero means no year has been saved.
            if (this.uxSimulatieduurComboBox.Items.Count > 0 && Parameters.SimulatieduurTot != 0)
            {
                this.uxSimulatieduurComboBox.Text = Parameters.SimulatieduurTot.ToString();
            }



            this.mConfiguringUI = false;
        }

        /// <summary>
        /// Runs all three checks, even after one fails, so the user can get up to three error boxes
        /// in one go. Returns true only if all three pass and the user confirms the long Vlaanderen
        /// run. The cursor is reset before each box so that a wait cursor does not stay on while
        /// the box is open.
        /// </summary>
        protected override bool CheckForm()
        {
            bool tempCheckOutcome_RegioGeselecteerd = RegioGeselecteerd();

            bool tempCheckOutcome_ModeltypeGeselecteerd = (this.uxModeltypeComboBox.SelectedIndex > -1);
            if (!tempCheckOutcome_ModeltypeGeselecteerd)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Geen modeltype geselecteerd.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            bool tempCheckOutcome_SimulatieduurenKlimaatscenarioGeselecteerd = (this.uxSimulatieduurComboBox.SelectedIndex > -1 && this.uxKlimaatscenarioComboBox.SelectedIndex > -1);
            if (!tempCheckOutcome_SimulatieduurenKlimaatscenarioGeselecteerd)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Simulatieduur en/of klimaatscenario niet correct geselecteerd.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            bool tempCheckOutcome_DoorgaanGelijk = true;
            // The confirmation is asked only at level 1 and only when everything else is valid, so
            // a failed check never leads to a second question.
            if (tempCheckOutcome_RegioGeselecteerd && tempCheckOutcome_ModeltypeGeselecteerd && tempCheckOutcome_SimulatieduurenKlimaatscenarioGeselecteerd
                && uxVlaanderen_Bos_RadioButton.Checked && Parameters.Beslissingsniveau == 1) // simulatie regio Vlaanderen
            {
                this.Cursor = Cursors.Default;
                tempCheckOutcome_DoorgaanGelijk = (MessageBox.Show("Weet u zeker dat u wilt verder gaan met regio Vlaanderen (voor heel dit gebied duurt de simulatie op het einde enkele uren)?", "Sim4Tree bevestiging", MessageBoxButtons.YesNo) == DialogResult.Yes);
            }

            return (tempCheckOutcome_RegioGeselecteerd && tempCheckOutcome_ModeltypeGeselecteerd && tempCheckOutcome_SimulatieduurenKlimaatscenarioGeselecteerd && tempCheckOutcome_DoorgaanGelijk);
        }

        /// <summary>
        /// Passes when the whole-region button is checked or at least one sub-region is checked,
        /// and each of the VEN, IHD and owner-category lists has at least one checked item. An
        /// empty statuut list fails even when the region is valid. Also used by the area button
        /// before it saves.
        /// </summary>
        private bool RegioGeselecteerd()
        {
            bool tempCheckOutcome = ((this.uxVlaanderen_Bos_RadioButton.Checked || this.uxRegioCheckedListBox.CheckedItems.Count > 0)
                && (this.uxVENCheckedListBox.CheckedItems.Count > 0 && this.uxIHDCheckedListBox.CheckedItems.Count > 0 && this.uxEigenaarscategorieCheckedListBox.CheckedItems.Count > 0));
            if (!tempCheckOutcome)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Regio en/of statuut niet correct geselecteerd.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return tempCheckOutcome;
        }

        /// <summary>
        /// Writes the control state into Parameters. The yield-table switch and the species reload
        /// run first, on every save, so the later model and submodel loads see the chosen table
        /// year.
        /// </summary>
        protected override void SaveParameters()
        {
            // 0/ Jaartallen lookup tables
            DataSim4Tree.Instance.SwitchYieldTableOfSpecificYear(int.Parse(System.Text.RegularExpressions.Regex.Match(Parameters.YieldTableRegionYear, @"\d+").Value));
            DataSim4Tree.Instance.LoadModel_Species_And_Model_Species_Derivative();

            //Regio
            if (this.uxVlaanderen_Bos_RadioButton.Checked)
            {
                if (Parameters.Beslissingsniveau == 1)
                {
                    Parameters.Regio.RegioType = Regio.RegioType_enum.Vlaanderen;
                }
                else if (Parameters.Beslissingsniveau == 2)
                {
                    Parameters.Regio.RegioType = Regio.RegioType_enum.HeelHetBos;
                }
            }
            else if (this.uxIHDgebieden_Zone_RadioButton.Checked)
            {
                if (Parameters.Beslissingsniveau == 1)
                {
                    Parameters.Regio.RegioType = Regio.RegioType_enum.IHDgebieden;
                }
                else if (Parameters.Beslissingsniveau == 2)
                {
                    Parameters.Regio.RegioType = Regio.RegioType_enum.Zone;
                }
            }
            else if (this.uxProvincies_Bestand_RadioButton.Checked)
            {
                if (Parameters.Beslissingsniveau == 1)
                {
                    Parameters.Regio.RegioType = Regio.RegioType_enum.Provincies;
                }
                else if (Parameters.Beslissingsniveau == 2)
                {
                    Parameters.Regio.RegioType = Regio.RegioType_enum.Bestand; 
                }
            } 
            else if (this.uxEcoregiosRadioButton.Checked)
            {
                Parameters.Regio.RegioType = Regio.RegioType_enum.Ecoregios;
            }
            else if (this.uxBeheerregiosRadioButton.Checked)
            {                
                Parameters.Regio.RegioType = Regio.RegioType_enum.Beheerregios;
            }
            else if (this.uxBosgroepenRadioButton.Checked)
            {
                Parameters.Regio.RegioType = Regio.RegioType_enum.Bosgroepen;
            }
            
            // A whole-region choice saves an empty id list. Any other choice saves the ids checked
            // in the sub-region list.
            if (this.uxVlaanderen_Bos_RadioButton.Checked)
            {
                Parameters.Regio.RegioIdList.Clear();               
            }
            else
            {
                Parameters.Regio.RegioIdList = Util.CheckedListBoxValuesToIntList(this.uxRegioCheckedListBox);
            }

            //Statuut
            Parameters.Statuut.SetVENStatuten(this.uxVENCheckedListBox);
            Parameters.Statuut.SetIHDStatuten(this.uxIHDCheckedListBox);
            Parameters.Statuut.SetEigenaarscategorieStatuten(this.uxEigenaarscategorieCheckedListBox);

            //Model
            Parameters.Model = new Model(Util.ComboBoxGetSelectedIntValue(this.uxModeltypeComboBox), Parameters.Beslissingsniveau);
            // Both flags are true only if their checkbox is visible and checked. Visibility
            // follows the model and yield-table year, so a hidden option is always saved as false.
            Parameters.EnkelVlaams = (uxUseOnlyFlemishSubmodelsCheckBox.Visible && uxUseOnlyFlemishSubmodelsCheckBox.Checked);

            //Scaling factor
            Parameters.ScalingFactor = (uxUseScalingFactorCheckBox.Visible && uxUseScalingFactorCheckBox.Checked);

            //Simulatietijd
            if (this.uxSimulatieduurComboBox.SelectedIndex > -1 && this.uxSimulatieduurComboBox.Text != "" && Util.CheckIsInteger(this.uxSimulatieduurComboBox.Text))
            {
                Parameters.SimulatieduurTot = Convert.ToInt32(this.uxSimulatieduurComboBox.Text);
            }

            //Klimaatscenario
            Parameters.KlimaatscenarioId = Util.ComboBoxGetSelectedIntValue(this.uxKlimaatscenarioComboBox);
            
            // The submodel loads are expensive, so they run only when the save was started by the
            // next-step button. The preview button in uxToonOppervlaktePerSoortButton_Click saves
            // without reaching this branch unless saveSender is that button. LoadSubregions must
            // run before LoadModelSpecifics, and the level-2 load runs last.
            if (this.saveSender == this.uxVolgendeStapToolStripButton)
            {
                // Op basis van regio, statuut en model worden alle submodellen geladen
                DataSim4Tree.Instance.LoadSubregions(Parameters.Regio, Parameters.Statuut);
                
                DataSim4Tree.Instance.LoadModelSpecifics(Parameters.Beslissingsniveau, Parameters.Model.Id);

                if (Parameters.Beslissingsniveau == 2)
                {
                    DataSim4Tree.Instance.LoadSubregionsN2(Parameters.Regio);
                }                            
            }//Einde laden submodellen
        }

        /// <summary>
        /// Copies Parameters into the controls. Zero in Model.Id, SimulatieduurTot or
        /// KlimaatscenarioId means "not chosen", and the control is left as it is.
        /// </summary>
        protected override void LoadParameters()
        {
            this.Size = Parameters.FormSize;
            this.Location = Parameters.FormLocation;

            // NotSelected maps to the whole-region button, so a new scenario starts with
            // Vlaanderen or the whole forest.
            this.uxVlaanderen_Bos_RadioButton.Checked = (Parameters.Regio.RegioType == Regio.RegioType_enum.Vlaanderen || Parameters.Regio.RegioType == Regio.RegioType_enum.HeelHetBos || Parameters.Regio.RegioType == Regio.RegioType_enum.NotSelected);
            this.uxIHDgebieden_Zone_RadioButton.Checked = (Parameters.Regio.RegioType == Regio.RegioType_enum.IHDgebieden || Parameters.Regio.RegioType == Regio.RegioType_enum.Zone);
            this.uxProvincies_Bestand_RadioButton.Checked = (Parameters.Regio.RegioType == Regio.RegioType_enum.Provincies || Parameters.Regio.RegioType == Regio.RegioType_enum.Bestand);
            this.uxEcoregiosRadioButton.Checked = (Parameters.Regio.RegioType == Regio.RegioType_enum.Ecoregios);
            this.uxBeheerregiosRadioButton.Checked = (Parameters.Regio.RegioType == Regio.RegioType_enum.Beheerregios);
            this.uxBosgroepenRadioButton.Checked = (Parameters.Regio.RegioType == Regio.RegioType_enum.Bosgroepen);
            // Called by hand so that the sub-region list is loaded for the restored button,
            // whatever the CheckedChanged events above did with the skip flag.
            uxVlaanderenRadioButton_CheckedChanged(null, null);

            // Applies the saved ids a second time. The handler above restores them only when the
            // saved region type matches the checked button.
            Util.CheckedListBoxSetCheckStateUsingIntListValues(this.uxRegioCheckedListBox, Parameters.Regio.RegioIdList);

            //Statuut
            Parameters.Statuut.SetCheckStateOfVENCheckedListBox(this.uxVENCheckedListBox);
            Parameters.Statuut.SetCheckStateOfIHDCheckedListBox(this.uxIHDCheckedListBox);
            Parameters.Statuut.SetCheckStateOfEigenaarscategorieCheckedListBox(this.uxEigenaarscategorieCheckedListBox);

            //Model & simtijd
            if (Parameters.Model != null)
            {
                if (Parameters.Model.Id != 0) {
                    this.uxModeltypeComboBox.SelectedValue = Parameters.Model.Id;
                }
            }
            this.uxUseOnlyFlemishSubmodelsCheckBox.Checked = Parameters.EnkelVlaams;
            this.uxUseScalingFactorCheckBox.Checked = Parameters.ScalingFactor;
            // Setting SelectedItem raises uxModelYearComboBox_SelectedIndexChanged. That handler
            // writes the same value back and sets the visibility of the two model checkboxes.
            this.uxModelYearComboBox.SelectedItem = Parameters.YieldTableRegionYear;

            //SimTijd
            if (Parameters.SimulatieduurTot != 0)
            {
                this.uxSimulatieduurComboBox.Text = Parameters.SimulatieduurTot.ToString();
            }
            if (Parameters.KlimaatscenarioId != 0)
            {
                this.uxKlimaatscenarioComboBox.SelectedValue = Parameters.KlimaatscenarioId;
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for all six region buttons. It reads the Checked state of
        /// every button instead of using the sender. It shows or hides the sub-region list, hides
        /// the IHD status list when IHD areas are chosen at level 1, and loads the sub-region table
        /// that matches the checked button and the level.
        /// </summary>
        private void uxVlaanderenRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // A skipped call only resets the flag. After a full run, the next call is always
            // skipped.
            if (!this.mCheckedChanged_FirstRun)
            {
                this.mCheckedChanged_FirstRun = true;
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            this.uxRegioCheckedListBox.Visible = !this.uxVlaanderen_Bos_RadioButton.Checked;
            this.uxIHDCheckedListBox.Visible = !(this.uxIHDgebieden_Zone_RadioButton.Checked && (Parameters.Beslissingsniveau == 1));
            // Lets the form repaint the changed visibility and the wait cursor before the table
            // load, which can take a while.
            System.Windows.Forms.Application.DoEvents();

            bool tempLadenKeuzes = false;
            if (this.uxIHDgebieden_Zone_RadioButton.Checked)
            {
                if (Parameters.Beslissingsniveau == 1)
                {
                    DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Ihd_area_DataTable);
                }
                else if (Parameters.Beslissingsniveau == 2)
                {
                    DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Zone_DataTable_1Forest);
                }
                // Saved ids are put back only when the saved region type is of the same kind as
                // the checked button. Switching to another kind therefore starts with nothing
                // checked, for example moving from provinces to ecoregions.
                if (Parameters.Regio.RegioType == Regio.RegioType_enum.IHDgebieden || Parameters.Regio.RegioType == Regio.RegioType_enum.Zone)
                {
                    tempLadenKeuzes = true;
                }
            }
            else if (this.uxProvincies_Bestand_RadioButton.Checked)
            {
                if (Parameters.Beslissingsniveau == 1)
                {
                    DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Province_DataTable);
                }
                else if (Parameters.Beslissingsniveau == 2)
                {
                    DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Stand_DataTable_1Forest);
                }
                if (Parameters.Regio.RegioType == Regio.RegioType_enum.Provincies || Parameters.Regio.RegioType == Regio.RegioType_enum.Bestand)
                {
                    tempLadenKeuzes = true;
                }
            }
            else if (this.uxEcoregiosRadioButton.Checked)
            {
                DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Ecoregion_DataTable);
                if (Parameters.Regio.RegioType == Regio.RegioType_enum.Ecoregios)
                {
                    tempLadenKeuzes = true;
                }
            }
            else if (this.uxBeheerregiosRadioButton.Checked)
            {
                DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Management_region_DataTable);
                if (Parameters.Regio.RegioType == Regio.RegioType_enum.Beheerregios)
                {
                    tempLadenKeuzes = true;
                }
            }
            else if (this.uxBosgroepenRadioButton.Checked)
            {
                DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Forest_grouping_DataTable);
                if (Parameters.Regio.RegioType == Regio.RegioType_enum.Bosgroepen)
                {
                    tempLadenKeuzes = true;
                }
            }

            if (tempLadenKeuzes)
            {
                Util.CheckedListBoxSetCheckStateUsingIntListValues(this.uxRegioCheckedListBox, Parameters.Regio.RegioIdList);
            }
            mCheckedChanged_FirstRun = false; //!!! heel vreemd
            System.Windows.Forms.Application.DoEvents();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the end-year list for the selected model. The simulation step and the maximum
        /// time are read from the Model_DataTable_Full columns for the current level, for example
        /// mod_simulation_time_step_n1. The handler also sets the visibility of the
        /// Flemish-submodel checkbox, the scaling-factor checkbox and the year combo.
        /// </summary>
        private void uxModeltypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Opgelet : wordt ook opgeroepen vanuit ConfigureUI, sender = null!!
            if (sender == null || (!this.mConfiguringUI && this.uxModeltypeComboBox.SelectedIndex > -1))
            {
                //TimeStep / MaxSimTime combo vullen
                this.Cursor = Cursors.WaitCursor;
                System.Windows.Forms.Application.DoEvents();

                // Remembers the current end year, because clearing the items loses the selection.
                string tempBeforeValue = "";
                if (this.uxSimulatieduurComboBox.SelectedIndex != -1)
                {
                    tempBeforeValue = this.uxSimulatieduurComboBox.Text;
                }
                uxSimulatieduurComboBox.Items.Clear();

                //Opgelet : geval geslecteerde modeltype bestaat niet voor deze niveau
                int tempModelId = Util.ComboBoxGetSelectedIntValue(this.uxModeltypeComboBox);
                // -99 from ComboBoxGetSelectedIntValue means no usable selection. The list then
                // stays empty, and CheckForm rejects the form.
                if (tempModelId != -99)
                {
                    int tempTimeStepInYears = DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.Model_DataTable_Full, "mod_id", tempModelId, "mod_simulation_time_step_n" + Parameters.Beslissingsniveau.ToString());
                    int tempMaxSimTimeInYears = DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.Model_DataTable_Full, "mod_id", tempModelId, "mod_simulation_max_time_n" + Parameters.Beslissingsniveau.ToString());
                    if (tempTimeStepInYears != -99 && tempMaxSimTimeInYears != -99)
                    {                       
                        // The list starts one step after StartYear and runs to StartYear plus the
                        // maximum time. With StartYear 2020, a step of 10 and a maximum of 50, the
                        // bounds passed are 2030 and 2070, with a step of 10.
                        Util.ComboBoxFillWithSteps(this.uxSimulatieduurComboBox, Parameters.StartYear + tempTimeStepInYears, Parameters.StartYear + tempMaxSimTimeInYears, tempTimeStepInYears, true, false);
                        if (uxSimulatieduurComboBox.Items.Count > 0)
                        {
                            // With no earlier choice, the last and so longest duration is
                            // selected. Otherwise the entry closest to the earlier year is
                            // selected, so a changed step size still keeps a nearby end year.
                            if (tempBeforeValue == "")
                            {
                                uxSimulatieduurComboBox.SelectedIndex = uxSimulatieduurComboBox.Items.Count - 1;
                            }
                            else
                            {
                                uxSimulatieduurComboBox.SelectedIndex = Util.ComboBoxFindClosestNumber(uxSimulatieduurComboBox, Convert.ToInt32(tempBeforeValue));
                            }
                        }
                    }

                    bool tempEnkelVlaams = DataUtil.Instance.GetColumnBoolValue(DataSim4Tree.Instance.Model_DataTable_Full, "mod_id", tempModelId, "mod_has_extra_flemish_submodels");
                    // Offered only when the model has extra Flemish submodels and the yield-table
                    // year parses to 1996. The scaling factor is offered only in the scientific
                    // version with year 2020.
                    this.uxUseOnlyFlemishSubmodelsCheckBox.Visible = (tempEnkelVlaams && int.Parse(System.Text.RegularExpressions.Regex.Match(Parameters.YieldTableRegionYear, @"\d+").Value) == 1996);
                    if (Config.Instance.Application_ScientificVersion) {
                        this.uxUseScalingFactorCheckBox.Visible = (int.Parse(System.Text.RegularExpressions.Regex.Match(Parameters.YieldTableRegionYear, @"\d+").Value) == 2020);
                    } else {
                        this.uxUseScalingFactorCheckBox.Visible = false;
                    }

                    //Model year combobox 
                    if (tempModelId == 2) 
                    {
                        this.uxModelYearComboBox.Visible = true;
                    }
                    else 
                    {
                        this.uxModelYearComboBox.Visible = false;
                    }             
                 }
                 System.Windows.Forms.Application.DoEvents();
                 this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the current choices into Parameters and then shows the area per species and the
        /// total area for the selected region and statuses. Nothing happens if RegioGeselecteerd
        /// fails, and that check shows its own error box.
        /// </summary>
        private void uxToonOppervlaktePerSoortButton_Click(object sender, EventArgs e)
        {
            if (RegioGeselecteerd())
            {
                //Oppervlakte per soort tonen
                this.Cursor = Cursors.WaitCursor;
                System.Windows.Forms.Application.DoEvents();

                //Selecties
                this.SaveParameters();

                // The column setup below expects at least three columns: species name, a hidden id
                // and the area in hectares.
                DataUtil.Instance.LoadDataGridView(this.uxOppervlaktePerSoortDataGridView,
                    DataSim4Tree.Instance.PixelsCountPerSpecies(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, false, ""));
                this.uxOppervlaktePerSoortDataGridView.Columns[0].Width = 180;
                this.uxOppervlaktePerSoortDataGridView.Columns[0].HeaderText = "Soort";
                this.uxOppervlaktePerSoortDataGridView.Columns[1].Width = this.uxOppervlaktePerSoortDataGridView.Columns[1].MinimumWidth;
                this.uxOppervlaktePerSoortDataGridView.Columns[1].HeaderText = "ID";
                this.uxOppervlaktePerSoortDataGridView.Columns[1].Visible = false;
                this.uxOppervlaktePerSoortDataGridView.Columns[2].Width = 100;
                this.uxOppervlaktePerSoortDataGridView.Columns[2].HeaderText = "Opp. (ha)";
                this.uxOppervlaktePerSoortDataGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The number of decimals depends on the level, for example "N2" when
                // BeslissingsniveauPixelOppervlakteAantalDecimalen is 2.
                this.uxOppervlaktePerSoortDataGridView.Columns[2].DefaultCellStyle.Format = "N" + Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen.ToString();
               
                double temptotaaloppervlakte = DataSim4Tree.Instance.PixelsCount(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, false, null, null, null, int.MinValue, false);
                this.uxTotaalOppBosTextBox.Text = temptotaaloppervlakte.ToString("N" + Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen.ToString());
                System.Windows.Forms.Application.DoEvents();
                this.Cursor = Cursors.Default;
                // An empty grid is reported after the cursor has been reset, and the total is
                // still shown.
                if (this.uxOppervlaktePerSoortDataGridView.RowCount == 0)
                {
                    MessageBox.Show("Geen boomsoorten in geselecteerde regio met gevraagd statuut gevonden.", "Niets gevonden");
                }
            }
        }

        /// <summary>
        /// Copies the area grid to the clipboard, with a wait cursor shown while it runs.
        /// </summary>
        private void uxCopyToClipboardButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();

            //!!! Duurt heel lang
            Util.DataGridViewCopyToClipboard(this.uxOppervlaktePerSoortDataGridView);

            System.Windows.Forms.Application.DoEvents();
            this.Cursor = Cursors.Default;
        }



        /// <summary>
        /// Shared Click handler for the sub-region list and the three status lists. The Focused
        /// check counts only clicks by the user, and it marks region, status or model as changed
        /// and the last simulation as outdated.
        /// </summary>
        private void uxRegioCheckedListBox_Click(object sender, EventArgs e)
        {
            if (this.uxRegioCheckedListBox.Focused || this.uxVENCheckedListBox.Focused || this.uxIHDCheckedListBox.Focused || this.uxEigenaarscategorieCheckedListBox.Focused)
            {
               Parameters.Regio_Statuut_Model_Gewijzigd = true;
               Parameters.SimulatieUitgevoerd = false;
            }
        }

        /// <summary>
        /// Shared Click handler for all six region buttons, with the same Focused test and the same
        /// two flags as the list handler.
        /// </summary>
        private void uxVlaanderen_Bos_RadioButton_Click(object sender, EventArgs e)
        {
            if (this.uxVlaanderen_Bos_RadioButton.Focused || this.uxIHDgebieden_Zone_RadioButton.Focused || this.uxProvincies_Bestand_RadioButton.Focused || this.uxEcoregiosRadioButton.Focused || this.uxBeheerregiosRadioButton.Focused || this.uxBosgroepenRadioButton.Focused)
            {
                Parameters.Regio_Statuut_Model_Gewijzigd = true;
                Parameters.SimulatieUitgevoerd = false;
            }
        }

        private void uxModeltypeComboBox_Click(object sender, EventArgs e)
        {
            if (this.uxModeltypeComboBox.Focused)
            {
                Parameters.Regio_Statuut_Model_Gewijzigd = true;
                Parameters.SimulatieUitgevoerd = false;
            }
        }

        /// <summary>
        /// Also wired to the climate-scenario combo, so choosing a scenario outdates the last
        /// simulation too. Unlike the region, status and model handlers, this one does not set
        /// Regio_Statuut_Model_Gewijzigd.
        /// </summary>
        private void uxSimulatieduurComboBox_Click(object sender, EventArgs e)
        {
            Parameters.SimulatieUitgevoerd = false;
        }

        private void uxUseOnlyFlemishSubmodelsCheckBox_Click(object sender, EventArgs e)
        {
            Parameters.SimulatieUitgevoerd = false;
        }

        private void uxUseScalingFactorCheckBox_Click(object sender, EventArgs e)
        {
            Parameters.SimulatieUitgevoerd = false;
        }

        /// <summary>
        /// ConfigureUI sets InitieleRun to true, so unless a caller clears it before showing the
        /// form, every owner category is checked again here. This overrides any owner-category
        /// state that LoadParameters restored.
        /// </summary>
        private void frmInit_Shown(object sender, EventArgs e)
        {
            if (this.InitieleRun)
            {
                for (int i = 0; i < this.uxEigenaarscategorieCheckedListBox.Items.Count; i++)
                {
                    this.uxEigenaarscategorieCheckedListBox.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Stores the chosen yield-table year and switches the option checkbox. At 1996 the
        /// Flemish-submodel box is shown. At any other year the scaling-factor box is shown, but
        /// only in the scientific version.
        /// </summary>
        private void uxModelYearComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Parameters.YieldTableRegionYear = (string)this.uxModelYearComboBox.SelectedItem;

            if (int.Parse(System.Text.RegularExpressions.Regex.Match(Parameters.YieldTableRegionYear, @"\d+").Value) == 1996)
            {
                this.uxUseOnlyFlemishSubmodelsCheckBox.Visible = true;
                this.uxUseScalingFactorCheckBox.Visible = false;
            }
            else
            {
                this.uxUseOnlyFlemishSubmodelsCheckBox.Visible = false;
                if (Config.Instance.Application_ScientificVersion)
                {
                    this.uxUseScalingFactorCheckBox.Visible = true;
                }
                else
                {
                    this.uxUseScalingFactorCheckBox.Visible = false;
                }
            }

            // A new yield-table year chosen by the user outdates the last simulation.
            if (this.uxModelYearComboBox.Focused)
            {
                Parameters.SimulatieUitgevoerd = false;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components container, if one was created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. All six region buttons share
        /// uxVlaanderenRadioButton_CheckedChanged and uxVlaanderen_Bos_RadioButton_Click. The three
        /// status lists share the sub-region list's Click handler, and the climate combo uses the
        /// end-year combo's Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInit));
            this.uxRegioGroupBox = new System.Windows.Forms.GroupBox();
            this.uxRegioCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.uxBosgroepenRadioButton = new System.Windows.Forms.RadioButton();
            this.uxBeheerregiosRadioButton = new System.Windows.Forms.RadioButton();
            this.uxEcoregiosRadioButton = new System.Windows.Forms.RadioButton();
            this.uxProvincies_Bestand_RadioButton = new System.Windows.Forms.RadioButton();
            this.uxIHDgebieden_Zone_RadioButton = new System.Windows.Forms.RadioButton();
            this.uxVlaanderen_Bos_RadioButton = new System.Windows.Forms.RadioButton();
            this.uxCopyToClipboardButton = new System.Windows.Forms.Button();
            this.uxToonOppervlaktePerSoortButton = new System.Windows.Forms.Button();
            this.uxOppervlaktePerSoortDataGridView = new System.Windows.Forms.DataGridView();
            this.uxAndereSimulatieParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.uxKlimaatscenarioComboBox = new System.Windows.Forms.ComboBox();
            this.uxKlimaatscenarioLabel = new System.Windows.Forms.Label();
            this.uxSimulatieduurComboBox = new System.Windows.Forms.ComboBox();
            this.uxSimulatieduurLabel = new System.Windows.Forms.Label();
            this.uxModeltypeGroupBox = new System.Windows.Forms.GroupBox();
            this.uxUseScalingFactorCheckBox = new System.Windows.Forms.CheckBox();
            this.uxModelYearComboBox = new System.Windows.Forms.ComboBox();
            this.uxUseOnlyFlemishSubmodelsCheckBox = new System.Windows.Forms.CheckBox();
            this.uxModeltypeLabel = new System.Windows.Forms.Label();
            this.uxModeltypeComboBox = new System.Windows.Forms.ComboBox();
            this.uxStatuutGroupBox = new System.Windows.Forms.GroupBox();
            this.uxIHDCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.uxVENCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.uxEigenaarscategorieCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.uxOppervlakteGroupBox = new System.Windows.Forms.GroupBox();
            this.uxTotaalOppBosLabel = new System.Windows.Forms.Label();
            this.uxTotaalOppBosLabel2 = new System.Windows.Forms.Label();
            this.uxTotaalOppBosTextBox = new System.Windows.Forms.TextBox();
            this.uxRegioGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOppervlaktePerSoortDataGridView)).BeginInit();
            this.uxAndereSimulatieParametersGroupBox.SuspendLayout();
            this.uxModeltypeGroupBox.SuspendLayout();
            this.uxStatuutGroupBox.SuspendLayout();
            this.uxOppervlakteGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxRegioGroupBox
            // 
            this.uxRegioGroupBox.Controls.Add(this.uxRegioCheckedListBox);
            this.uxRegioGroupBox.Controls.Add(this.uxBosgroepenRadioButton);
            this.uxRegioGroupBox.Controls.Add(this.uxBeheerregiosRadioButton);
            this.uxRegioGroupBox.Controls.Add(this.uxEcoregiosRadioButton);
            this.uxRegioGroupBox.Controls.Add(this.uxProvincies_Bestand_RadioButton);
            this.uxRegioGroupBox.Controls.Add(this.uxIHDgebieden_Zone_RadioButton);
            this.uxRegioGroupBox.Controls.Add(this.uxVlaanderen_Bos_RadioButton);
            this.uxRegioGroupBox.Location = new System.Drawing.Point(11, 32);
            this.uxRegioGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxRegioGroupBox.Name = "uxRegioGroupBox";
            this.uxRegioGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxRegioGroupBox.Size = new System.Drawing.Size(960, 281);
            this.uxRegioGroupBox.TabIndex = 2;
            this.uxRegioGroupBox.TabStop = false;
            this.uxRegioGroupBox.Text = "Regio";
            // 
            // uxRegioCheckedListBox
            // 
            this.uxRegioCheckedListBox.BackColor = System.Drawing.SystemColors.Window;
            this.uxRegioCheckedListBox.CheckOnClick = true;
            this.uxRegioCheckedListBox.FormattingEnabled = true;
            this.uxRegioCheckedListBox.HorizontalScrollbar = true;
            this.uxRegioCheckedListBox.Location = new System.Drawing.Point(300, 23);
            this.uxRegioCheckedListBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxRegioCheckedListBox.Name = "uxRegioCheckedListBox";
            this.uxRegioCheckedListBox.Size = new System.Drawing.Size(643, 224);
            this.uxRegioCheckedListBox.Sorted = true;
            this.uxRegioCheckedListBox.TabIndex = 10;
            this.uxRegioCheckedListBox.Click += new System.EventHandler(this.uxRegioCheckedListBox_Click);
            // 
            // uxBosgroepenRadioButton
            // 
            this.uxBosgroepenRadioButton.AutoSize = true;
            this.uxBosgroepenRadioButton.Location = new System.Drawing.Point(11, 177);
            this.uxBosgroepenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxBosgroepenRadioButton.Name = "uxBosgroepenRadioButton";
            this.uxBosgroepenRadioButton.Size = new System.Drawing.Size(219, 21);
            this.uxBosgroepenRadioButton.TabIndex = 9;
            this.uxBosgroepenRadioButton.Text = "Eén of meerdere bosgroepen";
            this.uxBosgroepenRadioButton.UseVisualStyleBackColor = true;
            this.uxBosgroepenRadioButton.CheckedChanged += new System.EventHandler(this.uxVlaanderenRadioButton_CheckedChanged);
            this.uxBosgroepenRadioButton.Click += new System.EventHandler(this.uxVlaanderen_Bos_RadioButton_Click);
            // 
            // uxBeheerregiosRadioButton
            // 
            this.uxBeheerregiosRadioButton.AutoSize = true;
            this.uxBeheerregiosRadioButton.Location = new System.Drawing.Point(11, 146);
            this.uxBeheerregiosRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxBeheerregiosRadioButton.Name = "uxBeheerregiosRadioButton";
            this.uxBeheerregiosRadioButton.Size = new System.Drawing.Size(227, 21);
            this.uxBeheerregiosRadioButton.TabIndex = 8;
            this.uxBeheerregiosRadioButton.Text = "Eén of meerdere beheerregios";
            this.uxBeheerregiosRadioButton.UseVisualStyleBackColor = true;
            this.uxBeheerregiosRadioButton.CheckedChanged += new System.EventHandler(this.uxVlaanderenRadioButton_CheckedChanged);
            this.uxBeheerregiosRadioButton.Click += new System.EventHandler(this.uxVlaanderen_Bos_RadioButton_Click);
            // 
            // uxEcoregiosRadioButton
            // 
            this.uxEcoregiosRadioButton.AutoSize = true;
            this.uxEcoregiosRadioButton.Location = new System.Drawing.Point(11, 116);
            this.uxEcoregiosRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxEcoregiosRadioButton.Name = "uxEcoregiosRadioButton";
            this.uxEcoregiosRadioButton.Size = new System.Drawing.Size(205, 21);
            this.uxEcoregiosRadioButton.TabIndex = 7;
            this.uxEcoregiosRadioButton.Text = "Eén of meerdere ecoregios";
            this.uxEcoregiosRadioButton.UseVisualStyleBackColor = true;
            this.uxEcoregiosRadioButton.CheckedChanged += new System.EventHandler(this.uxVlaanderenRadioButton_CheckedChanged);
            this.uxEcoregiosRadioButton.Click += new System.EventHandler(this.uxVlaanderen_Bos_RadioButton_Click);
            // 
            // uxProvincies_Bestand_RadioButton
            // 
            this.uxProvincies_Bestand_RadioButton.AutoSize = true;
            this.uxProvincies_Bestand_RadioButton.Location = new System.Drawing.Point(11, 85);
            this.uxProvincies_Bestand_RadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxProvincies_Bestand_RadioButton.Name = "uxProvincies_Bestand_RadioButton";
            this.uxProvincies_Bestand_RadioButton.Size = new System.Drawing.Size(207, 21);
            this.uxProvincies_Bestand_RadioButton.TabIndex = 6;
            this.uxProvincies_Bestand_RadioButton.Text = "Eén of meerdere provincies";
            this.uxProvincies_Bestand_RadioButton.UseVisualStyleBackColor = true;
            this.uxProvincies_Bestand_RadioButton.CheckedChanged += new System.EventHandler(this.uxVlaanderenRadioButton_CheckedChanged);
            this.uxProvincies_Bestand_RadioButton.Click += new System.EventHandler(this.uxVlaanderen_Bos_RadioButton_Click);
            // 
            // uxIHDgebieden_Zone_RadioButton
            // 
            this.uxIHDgebieden_Zone_RadioButton.AutoSize = true;
            this.uxIHDgebieden_Zone_RadioButton.Location = new System.Drawing.Point(11, 54);
            this.uxIHDgebieden_Zone_RadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxIHDgebieden_Zone_RadioButton.Name = "uxIHDgebieden_Zone_RadioButton";
            this.uxIHDgebieden_Zone_RadioButton.Size = new System.Drawing.Size(234, 21);
            this.uxIHDgebieden_Zone_RadioButton.TabIndex = 5;
            this.uxIHDgebieden_Zone_RadioButton.Text = "Eén of meerdere SBZ-gebieden";
            this.uxIHDgebieden_Zone_RadioButton.UseVisualStyleBackColor = true;
            this.uxIHDgebieden_Zone_RadioButton.CheckedChanged += new System.EventHandler(this.uxVlaanderenRadioButton_CheckedChanged);
            this.uxIHDgebieden_Zone_RadioButton.Click += new System.EventHandler(this.uxVlaanderen_Bos_RadioButton_Click);
            // 
            // uxVlaanderen_Bos_RadioButton
            // 
            this.uxVlaanderen_Bos_RadioButton.AutoSize = true;
            this.uxVlaanderen_Bos_RadioButton.Checked = true;
            this.uxVlaanderen_Bos_RadioButton.Location = new System.Drawing.Point(11, 23);
            this.uxVlaanderen_Bos_RadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxVlaanderen_Bos_RadioButton.Name = "uxVlaanderen_Bos_RadioButton";
            this.uxVlaanderen_Bos_RadioButton.Size = new System.Drawing.Size(106, 21);
            this.uxVlaanderen_Bos_RadioButton.TabIndex = 3;
            this.uxVlaanderen_Bos_RadioButton.TabStop = true;
            this.uxVlaanderen_Bos_RadioButton.Text = "Vlaanderen";
            this.uxVlaanderen_Bos_RadioButton.UseVisualStyleBackColor = true;
            this.uxVlaanderen_Bos_RadioButton.CheckedChanged += new System.EventHandler(this.uxVlaanderenRadioButton_CheckedChanged);
            this.uxVlaanderen_Bos_RadioButton.Click += new System.EventHandler(this.uxVlaanderen_Bos_RadioButton_Click);
            // 
            // uxCopyToClipboardButton
            // 
            this.uxCopyToClipboardButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCopyToClipboardButton.Image")));
            this.uxCopyToClipboardButton.Location = new System.Drawing.Point(304, 18);
            this.uxCopyToClipboardButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCopyToClipboardButton.Name = "uxCopyToClipboardButton";
            this.uxCopyToClipboardButton.Size = new System.Drawing.Size(28, 28);
            this.uxCopyToClipboardButton.TabIndex = 14;
            this.uxCopyToClipboardButton.TabStop = false;
            this.uxCopyToClipboardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCopyToClipboardButton.UseVisualStyleBackColor = true;
            this.uxCopyToClipboardButton.Click += new System.EventHandler(this.uxCopyToClipboardButton_Click);
            // 
            // uxToonOppervlaktePerSoortButton
            // 
            this.uxToonOppervlaktePerSoortButton.Image = ((System.Drawing.Image)(resources.GetObject("uxToonOppervlaktePerSoortButton.Image")));
            this.uxToonOppervlaktePerSoortButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxToonOppervlaktePerSoortButton.Location = new System.Drawing.Point(14, 18);
            this.uxToonOppervlaktePerSoortButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxToonOppervlaktePerSoortButton.Name = "uxToonOppervlaktePerSoortButton";
            this.uxToonOppervlaktePerSoortButton.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.uxToonOppervlaktePerSoortButton.Size = new System.Drawing.Size(220, 30);
            this.uxToonOppervlaktePerSoortButton.TabIndex = 12;
            this.uxToonOppervlaktePerSoortButton.Text = "Toon oppervlakte per soort";
            this.uxToonOppervlaktePerSoortButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxToonOppervlaktePerSoortButton.UseVisualStyleBackColor = true;
            this.uxToonOppervlaktePerSoortButton.Click += new System.EventHandler(this.uxToonOppervlaktePerSoortButton_Click);
            // 
            // uxOppervlaktePerSoortDataGridView
            // 
            this.uxOppervlaktePerSoortDataGridView.AllowUserToAddRows = false;
            this.uxOppervlaktePerSoortDataGridView.AllowUserToDeleteRows = false;
            this.uxOppervlaktePerSoortDataGridView.AllowUserToResizeRows = false;
            this.uxOppervlaktePerSoortDataGridView.CausesValidation = false;
            this.uxOppervlaktePerSoortDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxOppervlaktePerSoortDataGridView.Location = new System.Drawing.Point(14, 56);
            this.uxOppervlaktePerSoortDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxOppervlaktePerSoortDataGridView.MultiSelect = false;
            this.uxOppervlaktePerSoortDataGridView.Name = "uxOppervlaktePerSoortDataGridView";
            this.uxOppervlaktePerSoortDataGridView.ReadOnly = true;
            this.uxOppervlaktePerSoortDataGridView.RowHeadersVisible = false;
            this.uxOppervlaktePerSoortDataGridView.RowHeadersWidth = 62;
            this.uxOppervlaktePerSoortDataGridView.RowTemplate.Height = 24;
            this.uxOppervlaktePerSoortDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxOppervlaktePerSoortDataGridView.Size = new System.Drawing.Size(318, 342);
            this.uxOppervlaktePerSoortDataGridView.TabIndex = 11;
            // 
            // uxAndereSimulatieParametersGroupBox
            // 
            this.uxAndereSimulatieParametersGroupBox.Controls.Add(this.uxKlimaatscenarioComboBox);
            this.uxAndereSimulatieParametersGroupBox.Controls.Add(this.uxKlimaatscenarioLabel);
            this.uxAndereSimulatieParametersGroupBox.Controls.Add(this.uxSimulatieduurComboBox);
            this.uxAndereSimulatieParametersGroupBox.Controls.Add(this.uxSimulatieduurLabel);
            this.uxAndereSimulatieParametersGroupBox.Location = new System.Drawing.Point(11, 604);
            this.uxAndereSimulatieParametersGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxAndereSimulatieParametersGroupBox.Name = "uxAndereSimulatieParametersGroupBox";
            this.uxAndereSimulatieParametersGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxAndereSimulatieParametersGroupBox.Size = new System.Drawing.Size(1325, 94);
            this.uxAndereSimulatieParametersGroupBox.TabIndex = 3;
            this.uxAndereSimulatieParametersGroupBox.TabStop = false;
            this.uxAndereSimulatieParametersGroupBox.Text = "Simulatieduur && Klimaatscenario";
            // 
            // uxKlimaatscenarioComboBox
            // 
            this.uxKlimaatscenarioComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxKlimaatscenarioComboBox.FormattingEnabled = true;
            this.uxKlimaatscenarioComboBox.Location = new System.Drawing.Point(125, 55);
            this.uxKlimaatscenarioComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxKlimaatscenarioComboBox.Name = "uxKlimaatscenarioComboBox";
            this.uxKlimaatscenarioComboBox.Size = new System.Drawing.Size(340, 24);
            this.uxKlimaatscenarioComboBox.TabIndex = 3;
            this.uxKlimaatscenarioComboBox.Click += new System.EventHandler(this.uxSimulatieduurComboBox_Click);
            // 
            // uxKlimaatscenarioLabel
            // 
            this.uxKlimaatscenarioLabel.AutoSize = true;
            this.uxKlimaatscenarioLabel.Location = new System.Drawing.Point(11, 55);
            this.uxKlimaatscenarioLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxKlimaatscenarioLabel.Name = "uxKlimaatscenarioLabel";
            this.uxKlimaatscenarioLabel.Size = new System.Drawing.Size(112, 17);
            this.uxKlimaatscenarioLabel.TabIndex = 2;
            this.uxKlimaatscenarioLabel.Text = "Klimaatscenario:";
            // 
            // uxSimulatieduurComboBox
            // 
            this.uxSimulatieduurComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxSimulatieduurComboBox.FormattingEnabled = true;
            this.uxSimulatieduurComboBox.Location = new System.Drawing.Point(196, 23);
            this.uxSimulatieduurComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxSimulatieduurComboBox.Name = "uxSimulatieduurComboBox";
            this.uxSimulatieduurComboBox.Size = new System.Drawing.Size(73, 24);
            this.uxSimulatieduurComboBox.Sorted = true;
            this.uxSimulatieduurComboBox.TabIndex = 1;
            this.uxSimulatieduurComboBox.Click += new System.EventHandler(this.uxSimulatieduurComboBox_Click);
            // 
            // uxSimulatieduurLabel
            // 
            this.uxSimulatieduurLabel.AutoSize = true;
            this.uxSimulatieduurLabel.Location = new System.Drawing.Point(11, 24);
            this.uxSimulatieduurLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxSimulatieduurLabel.Name = "uxSimulatieduurLabel";
            this.uxSimulatieduurLabel.Size = new System.Drawing.Size(163, 17);
            this.uxSimulatieduurLabel.TabIndex = 0;
            this.uxSimulatieduurLabel.Text = "Simulatieduur: Van ... tot";
            // 
            // uxModeltypeGroupBox
            // 
            this.uxModeltypeGroupBox.Controls.Add(this.uxUseScalingFactorCheckBox);
            this.uxModeltypeGroupBox.Controls.Add(this.uxModelYearComboBox);
            this.uxModeltypeGroupBox.Controls.Add(this.uxUseOnlyFlemishSubmodelsCheckBox);
            this.uxModeltypeGroupBox.Controls.Add(this.uxModeltypeLabel);
            this.uxModeltypeGroupBox.Controls.Add(this.uxModeltypeComboBox);
            this.uxModeltypeGroupBox.Location = new System.Drawing.Point(11, 504);
            this.uxModeltypeGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxModeltypeGroupBox.Name = "uxModeltypeGroupBox";
            this.uxModeltypeGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxModeltypeGroupBox.Size = new System.Drawing.Size(1325, 64);
            this.uxModeltypeGroupBox.TabIndex = 4;
            this.uxModeltypeGroupBox.TabStop = false;
            this.uxModeltypeGroupBox.Text = "Modeltype";
            // 
            // uxUseScalingFactorCheckBox
            // 
            this.uxUseScalingFactorCheckBox.AutoSize = true;
            this.uxUseScalingFactorCheckBox.Location = new System.Drawing.Point(538, 25);
            this.uxUseScalingFactorCheckBox.Name = "uxUseScalingFactorCheckBox";
            this.uxUseScalingFactorCheckBox.Size = new System.Drawing.Size(172, 21);
            this.uxUseScalingFactorCheckBox.TabIndex = 14;
            this.uxUseScalingFactorCheckBox.Text = "Gebruik scaling factor";
            this.uxUseScalingFactorCheckBox.UseVisualStyleBackColor = true;
            this.uxUseScalingFactorCheckBox.Visible = false;
            this.uxUseScalingFactorCheckBox.Click += new System.EventHandler(this.uxUseScalingFactorCheckBox_Click);
            // 
            // uxModelYearComboBox
            // 
            this.uxModelYearComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxModelYearComboBox.FormattingEnabled = true;
            this.uxModelYearComboBox.Items.AddRange(new object[] {
            "NL & VL 1996",
            "VL 2020"});
            this.uxModelYearComboBox.Location = new System.Drawing.Point(354, 26);
            this.uxModelYearComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxModelYearComboBox.Name = "uxModelYearComboBox";
            this.uxModelYearComboBox.Size = new System.Drawing.Size(150, 24);
            this.uxModelYearComboBox.TabIndex = 13;
            this.uxModelYearComboBox.SelectedIndexChanged += new System.EventHandler(this.uxModelYearComboBox_SelectedIndexChanged);
            // 
            // uxUseOnlyFlemishSubmodelsCheckBox
            // 
            this.uxUseOnlyFlemishSubmodelsCheckBox.AutoSize = true;
            this.uxUseOnlyFlemishSubmodelsCheckBox.Location = new System.Drawing.Point(538, 25);
            this.uxUseOnlyFlemishSubmodelsCheckBox.Name = "uxUseOnlyFlemishSubmodelsCheckBox";
            this.uxUseOnlyFlemishSubmodelsCheckBox.Size = new System.Drawing.Size(349, 21);
            this.uxUseOnlyFlemishSubmodelsCheckBox.TabIndex = 12;
            this.uxUseOnlyFlemishSubmodelsCheckBox.Text = "Gebruik Vlaamse opbrengsttabellen waar mogelijk";
            this.uxUseOnlyFlemishSubmodelsCheckBox.UseVisualStyleBackColor = true;
            this.uxUseOnlyFlemishSubmodelsCheckBox.Visible = false;
            this.uxUseOnlyFlemishSubmodelsCheckBox.Click += new System.EventHandler(this.uxUseOnlyFlemishSubmodelsCheckBox_Click);
            // 
            // uxModeltypeLabel
            // 
            this.uxModeltypeLabel.AutoSize = true;
            this.uxModeltypeLabel.Location = new System.Drawing.Point(12, 26);
            this.uxModeltypeLabel.Name = "uxModeltypeLabel";
            this.uxModeltypeLabel.Size = new System.Drawing.Size(77, 17);
            this.uxModeltypeLabel.TabIndex = 10;
            this.uxModeltypeLabel.Text = "Modeltype:";
            // 
            // uxModeltypeComboBox
            // 
            this.uxModeltypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxModeltypeComboBox.FormattingEnabled = true;
            this.uxModeltypeComboBox.Location = new System.Drawing.Point(90, 26);
            this.uxModeltypeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxModeltypeComboBox.Name = "uxModeltypeComboBox";
            this.uxModeltypeComboBox.Size = new System.Drawing.Size(234, 24);
            this.uxModeltypeComboBox.TabIndex = 9;
            this.uxModeltypeComboBox.SelectedIndexChanged += new System.EventHandler(this.uxModeltypeComboBox_SelectedIndexChanged);
            this.uxModeltypeComboBox.Click += new System.EventHandler(this.uxModeltypeComboBox_Click);
            // 
            // uxStatuutGroupBox
            // 
            this.uxStatuutGroupBox.Controls.Add(this.uxIHDCheckedListBox);
            this.uxStatuutGroupBox.Controls.Add(this.uxVENCheckedListBox);
            this.uxStatuutGroupBox.Controls.Add(this.uxEigenaarscategorieCheckedListBox);
            this.uxStatuutGroupBox.Location = new System.Drawing.Point(11, 328);
            this.uxStatuutGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxStatuutGroupBox.Name = "uxStatuutGroupBox";
            this.uxStatuutGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxStatuutGroupBox.Size = new System.Drawing.Size(960, 140);
            this.uxStatuutGroupBox.TabIndex = 5;
            this.uxStatuutGroupBox.TabStop = false;
            this.uxStatuutGroupBox.Text = "Statuut";
            // 
            // uxIHDCheckedListBox
            // 
            this.uxIHDCheckedListBox.CheckOnClick = true;
            this.uxIHDCheckedListBox.FormattingEnabled = true;
            this.uxIHDCheckedListBox.Location = new System.Drawing.Point(217, 23);
            this.uxIHDCheckedListBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxIHDCheckedListBox.Name = "uxIHDCheckedListBox";
            this.uxIHDCheckedListBox.Size = new System.Drawing.Size(157, 44);
            this.uxIHDCheckedListBox.TabIndex = 8;
            this.uxIHDCheckedListBox.Click += new System.EventHandler(this.uxRegioCheckedListBox_Click);
            // 
            // uxVENCheckedListBox
            // 
            this.uxVENCheckedListBox.CheckOnClick = true;
            this.uxVENCheckedListBox.FormattingEnabled = true;
            this.uxVENCheckedListBox.Location = new System.Drawing.Point(19, 23);
            this.uxVENCheckedListBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVENCheckedListBox.Name = "uxVENCheckedListBox";
            this.uxVENCheckedListBox.Size = new System.Drawing.Size(157, 44);
            this.uxVENCheckedListBox.TabIndex = 7;
            this.uxVENCheckedListBox.Click += new System.EventHandler(this.uxRegioCheckedListBox_Click);
            // 
            // uxEigenaarscategorieCheckedListBox
            // 
            this.uxEigenaarscategorieCheckedListBox.CheckOnClick = true;
            this.uxEigenaarscategorieCheckedListBox.FormattingEnabled = true;
            this.uxEigenaarscategorieCheckedListBox.Location = new System.Drawing.Point(416, 23);
            this.uxEigenaarscategorieCheckedListBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxEigenaarscategorieCheckedListBox.Name = "uxEigenaarscategorieCheckedListBox";
            this.uxEigenaarscategorieCheckedListBox.Size = new System.Drawing.Size(200, 84);
            this.uxEigenaarscategorieCheckedListBox.Sorted = true;
            this.uxEigenaarscategorieCheckedListBox.TabIndex = 6;
            this.uxEigenaarscategorieCheckedListBox.Click += new System.EventHandler(this.uxRegioCheckedListBox_Click);
            // 
            // uxOppervlakteGroupBox
            // 
            this.uxOppervlakteGroupBox.Controls.Add(this.uxTotaalOppBosLabel);
            this.uxOppervlakteGroupBox.Controls.Add(this.uxTotaalOppBosLabel2);
            this.uxOppervlakteGroupBox.Controls.Add(this.uxTotaalOppBosTextBox);
            this.uxOppervlakteGroupBox.Controls.Add(this.uxCopyToClipboardButton);
            this.uxOppervlakteGroupBox.Controls.Add(this.uxToonOppervlaktePerSoortButton);
            this.uxOppervlakteGroupBox.Controls.Add(this.uxOppervlaktePerSoortDataGridView);
            this.uxOppervlakteGroupBox.Location = new System.Drawing.Point(990, 32);
            this.uxOppervlakteGroupBox.Name = "uxOppervlakteGroupBox";
            this.uxOppervlakteGroupBox.Size = new System.Drawing.Size(346, 436);
            this.uxOppervlakteGroupBox.TabIndex = 6;
            this.uxOppervlakteGroupBox.TabStop = false;
            // 
            // uxTotaalOppBosLabel
            // 
            this.uxTotaalOppBosLabel.AutoSize = true;
            this.uxTotaalOppBosLabel.Location = new System.Drawing.Point(11, 406);
            this.uxTotaalOppBosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppBosLabel.Name = "uxTotaalOppBosLabel";
            this.uxTotaalOppBosLabel.Size = new System.Drawing.Size(155, 17);
            this.uxTotaalOppBosLabel.TabIndex = 15;
            this.uxTotaalOppBosLabel.Text = "Totaal aantal hectaren:";
            // 
            // uxTotaalOppBosLabel2
            // 
            this.uxTotaalOppBosLabel2.AutoSize = true;
            this.uxTotaalOppBosLabel2.Location = new System.Drawing.Point(241, 406);
            this.uxTotaalOppBosLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppBosLabel2.Name = "uxTotaalOppBosLabel2";
            this.uxTotaalOppBosLabel2.Size = new System.Drawing.Size(24, 17);
            this.uxTotaalOppBosLabel2.TabIndex = 17;
            this.uxTotaalOppBosLabel2.Text = "ha";
            // 
            // uxTotaalOppBosTextBox
            // 
            this.uxTotaalOppBosTextBox.Location = new System.Drawing.Point(169, 406);
            this.uxTotaalOppBosTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTotaalOppBosTextBox.Name = "uxTotaalOppBosTextBox";
            this.uxTotaalOppBosTextBox.ReadOnly = true;
            this.uxTotaalOppBosTextBox.Size = new System.Drawing.Size(68, 23);
            this.uxTotaalOppBosTextBox.TabIndex = 16;
            this.uxTotaalOppBosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmInit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1346, 715);
            this.Controls.Add(this.uxOppervlakteGroupBox);
            this.Controls.Add(this.uxStatuutGroupBox);
            this.Controls.Add(this.uxModeltypeGroupBox);
            this.Controls.Add(this.uxAndereSimulatieParametersGroupBox);
            this.Controls.Add(this.uxRegioGroupBox);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmInit";
            this.Shown += new System.EventHandler(this.frmInit_Shown);
            this.Controls.SetChildIndex(this.uxRegioGroupBox, 0);
            this.Controls.SetChildIndex(this.uxAndereSimulatieParametersGroupBox, 0);
            this.Controls.SetChildIndex(this.uxModeltypeGroupBox, 0);
            this.Controls.SetChildIndex(this.uxStatuutGroupBox, 0);
            this.Controls.SetChildIndex(this.uxOppervlakteGroupBox, 0);
            this.uxRegioGroupBox.ResumeLayout(false);
            this.uxRegioGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOppervlaktePerSoortDataGridView)).EndInit();
            this.uxAndereSimulatieParametersGroupBox.ResumeLayout(false);
            this.uxAndereSimulatieParametersGroupBox.PerformLayout();
            this.uxModeltypeGroupBox.ResumeLayout(false);
            this.uxModeltypeGroupBox.PerformLayout();
            this.uxStatuutGroupBox.ResumeLayout(false);
            this.uxOppervlakteGroupBox.ResumeLayout(false);
            this.uxOppervlakteGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
