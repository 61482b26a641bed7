using System;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Classes.Utils.Controls;
using Util_Library;

namespace Sim4Tree.Forms
{
    /// <summary>
    /// Stap 1: het soort vraag, het beslissingsniveau (met het bos op niveau 2), de naam van het
    /// scenario en het scenario voor landgebruik. Alle volgende stappen lezen deze keuzes.
    /// </summary>
    public partial class frmUitgangssituatie : frmWizard
    {
        /// <summary>
        /// Het gekozen scenario voor landgebruik; het gaat pas naar Parameters in SaveParameters.
        /// </summary>
        private int mScenarioLandUseId;
        private string mScenarioLandUseNaam;

        public frmUitgangssituatie() : base()
        {
            InitializeComponent();
            ConfigureUI();
        }

        private void ConfigureUI()
        {
            this.uxStapTitelToolStripTextBox.Text = "Stap1: Uitgangssituatie";
            this.uxToolStripButtonSaveScenario.Enabled = false;
            LaadBossen(Parameters.BosId);
            this.LoadParameters();
        }

        /// <summary>
        /// Vult de lijst met de bossen (niveau 2) die bij het opstarten geladen werden en selecteert
        /// bosId; een id dat er niet in staat (zoals int.MinValue) laat de lijst zonder keuze.
        /// </summary>
        private void LaadBossen(int bosId)
        {
            DataUtil.Instance.LoadComboBox(this.uxBosComboBox, DataSim4Tree.Instance.Forest_DataTable_Full, false, false, "for_id", "for_name");
            this.uxBosComboBox.SelectedValue = bosId;
        }

        /// <summary>
        /// Op niveau 2 moet een bos gekozen zijn.
        /// </summary>
        protected override bool CheckForm()
        {
            if (this.uxBosRadioButton.Checked && this.uxBosComboBox.SelectedIndex < 0)
            {
                this.Cursor = Cursors.Default;
                new B2BMessageBox("Geen bos geselecteerd." + Util.NL(2) + "Kies op niveau 2 het bos waarvoor u wilt simuleren.").ToonControle();
                return false;
            }
            return true;
        }

        protected override void SaveParameters()
        {
            int niveau = (int)(this.uxBosRadioButton.Checked ? DataSim4Tree.BeslissingsniveauType_enum.Bos : DataSim4Tree.BeslissingsniveauType_enum.Vlaanderen);
            int bosId = int.MinValue;
            string bosNaam = "";
            if (niveau == (int)DataSim4Tree.BeslissingsniveauType_enum.Bos && this.uxBosComboBox.SelectedIndex > -1)
            {
                bosId = Util.ComboBoxGetSelectedIntValue(this.uxBosComboBox);
                bosNaam = this.uxBosComboBox.Text;
            }

            // Regio's van een ander niveau of bos betekenen niets meer, en een vorige simulatie
            // geldt niet meer.
            if (niveau != Parameters.Beslissingsniveau || bosId != Parameters.BosId)
            {
                Parameters.Regio = new Regio();
                Parameters.Regio_Statuut_Model_Gewijzigd = true;
                Parameters.SimulatieUitgevoerd = false;
            }

            Parameters.VraagType = this.uxHoeRadioButton.Checked ? Parameters.VraagType_enum.Hoe : Parameters.VraagType_enum.WatIndien;
            Parameters.Beslissingsniveau = niveau;
            Parameters.BosId = bosId;
            Parameters.BosNaam = bosNaam;
            Parameters.ScenarioNaam = this.uxScenarioNaamTextBox.Text.Trim();
            Parameters.ScenarioLandUseId = mScenarioLandUseId;
            Parameters.ScenarioLandUseName = mScenarioLandUseNaam;

            // De zones en bestanden van het bos zijn nodig in de volgende stap.
            if (bosId != int.MinValue)
            {
                DataSim4Tree.Instance.LoadForest_N2(bosId);
            }
        }

        protected override void LoadParameters()
        {
            this.Size = Parameters.FormSize;
            this.Location = Parameters.FormLocation;

            // NotSelected valt, net als in WizardNavigation, terug op Wat indien.
            this.uxHoeRadioButton.Checked = (Parameters.VraagType == Parameters.VraagType_enum.Hoe);
            this.uxWatIndienRadioButton.Checked = !this.uxHoeRadioButton.Checked;
            this.uxBosRadioButton.Checked = (Parameters.Beslissingsniveau == (int)DataSim4Tree.BeslissingsniveauType_enum.Bos);
            this.uxVlaanderenRadioButton.Checked = !this.uxBosRadioButton.Checked;
            this.uxBosRadioButton_CheckedChanged(null, null);
            this.uxScenarioNaamTextBox.Text = Parameters.ScenarioNaam;

            mScenarioLandUseId = Parameters.ScenarioLandUseId;
            mScenarioLandUseNaam = Parameters.ScenarioLandUseName;
            this.uxScenarioLandUseTextBox.Text = mScenarioLandUseNaam;
        }

        private void uxBosRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.uxBosComboBox.Enabled = this.uxBosRadioButton.Checked;
        }

        private void uxScenarioLandUseButton_Click(object sender, EventArgs e)
        {
            frmScenarioLandUse f = new frmScenarioLandUse();
            if (f.ShowDialog() == DialogResult.OK)
            {
                mScenarioLandUseId = f.Gekozen_Scenario_Id;
                mScenarioLandUseNaam = f.Gekozen_Scenario_Naam;
                this.uxScenarioLandUseTextBox.Text = mScenarioLandUseNaam;
            }
        }

        /// <summary>
        /// Opent een bewaard scenario: al zijn keuzes gaan naar Parameters en de volgende stappen
        /// tonen ze; stap 4 houdt zijn regels (IsGeladenScenario). Annuleren verandert niets.
        /// </summary>
        private void uxScenarioOpenenButton_Click(object sender, EventArgs e)
        {
            frmScenario f = new frmScenario();
            if (f.ShowDialog() == DialogResult.OK)
            {
                Scenario scenario = DataSim4Tree.Instance.Scenario_Load(f.Gekozen_Scenario_Id);
                scenario.ScenarioToParameters();
                // frmScenario zette de pixeltabel van het scenario klaar, zonder natuurpercelen.
                Parameters.NPH.Execute();
                Parameters.ScenarioNaam = scenario.Naam;
                Parameters.IsGeladenScenario = true;
                this.uxBosComboBox.SelectedValue = Parameters.BosId;
                this.LoadParameters();
            }
        }

        /// <summary>
        /// Bossen kunnen daar hernoemd, verwijderd of bebost worden, dus de lijst wordt nadien
        /// opnieuw gevuld; de keuze blijft staan zolang het bos bestaat.
        /// </summary>
        private void uxN2ChangeButton_Click(object sender, EventArgs e)
        {
            int bosId = Util.ComboBoxGetSelectedIntValue(this.uxBosComboBox);
            new frmN2Change().ShowDialog();
            LaadBossen(bosId);
        }
    }
}
