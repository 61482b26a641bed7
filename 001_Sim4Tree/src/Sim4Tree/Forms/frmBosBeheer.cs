/*
 * Edits one species' management rule: either a cutting-regime and regeneration rule or a
 * future-generation management rule, chosen by the call source. The constructor deep-clones the
 * matching rule and copies the species data and the region, status and site-index selections from
 * it, using new objects when a selection is null. It then builds the management values for the
 * model and species and configures the UI. ConfigureUI fills the checked list boxes from those
 * cloned selections, shows one of two panels, places the buttons under it and sizes the form. When
 * the form is first shown in one of three named management scenarios, it may press OK itself once.
 * Two helpers convert between a start year and a period label one simulation time step wide.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DotSpatial.Controls;
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Forms
{
    public partial class frmBosBeheer : Form
    {
        // OproepSource, SpeciesId, SpeciesName en SpeciesStandaardBedrijfstijd worden meegegeven in de constructor
        private string OproepSource { get; set; } = "";
        // Wanneer parameters niet in de constructor worden meegegeven, worden default values gebruikt. 
        private int mSpeciesId = int.MinValue;
        private string mSpeciesName = "";
        /// <summary>
        /// Default standard rotation when no rule supplies one; overwritten by either call-source
        /// branch.
        /// </summary>
        private int mSpeciesStandaardBedrijfstijd = -99;
        /// <summary>
        /// Only set on the future-management path; stays null on the cutting-regime path.
        /// </summary>
        private BeheerToekomstRegel mBeheerToekomstRegel;
        private bool mSpeciesIsIndigenous = false;
        /// <summary>
        /// Region and status selections are taken by reference from the cloned rule, so changing
        /// them changes the clone, not the caller's rule.
        /// </summary>
        private Regio mRegio;
        private Statuut mStatuut;
        private DataTable mVerjongingEenAndereSoortDataTable;
        private DataTable mVerjongingMeerdereSoortenDataTable;
        /// <summary>
        /// Fixed bounds for priority values: lowest 1, highest 3.
        /// </summary>
        private const int mPrioriteitMinWaarde = 1;
        private const int mPrioriteitMaxWaarde = 3;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button uxCancelButton;
        private System.Windows.Forms.Button uxOKButton;
        private System.Windows.Forms.GroupBox uxPixelselectieGroupBox;
        private System.Windows.Forms.Label uxProcentSelectieLabel;
        private System.Windows.Forms.CheckedListBox uxBoniteitCheckedListBox;
        private System.Windows.Forms.GroupBox uxSubregioGroupBox;
        private System.Windows.Forms.CheckedListBox uxRegioCheckedListBox;
        private System.Windows.Forms.RadioButton uxBosgroepenRadioButton;
        private System.Windows.Forms.RadioButton uxBeheerregiosRadioButton;
        private System.Windows.Forms.RadioButton uxEcoregiosRadioButton;
        private System.Windows.Forms.RadioButton uxProvincies_Bestand_RadioButton;
        private System.Windows.Forms.RadioButton uxIHDgebieden_Zone_RadioButton;
        private System.Windows.Forms.RadioButton uxSubregioAllesRadioButton;
        private System.Windows.Forms.TextBox uxProcentSelectieTextBox;
        private System.Windows.Forms.GroupBox uxBeheerToekomstGroupBox;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Button uxToonHectarenEnLeeftijdsopbouwButton;
        private System.Windows.Forms.Panel uxBeheerToekomstPanel;
        private System.Windows.Forms.Panel uxKapregimeVerjongingPanel;
        private System.Windows.Forms.GroupBox uxVerjongingGroupBox;
        private System.Windows.Forms.RadioButton uxVerjongingAangepastRadioButton;
        private System.Windows.Forms.RadioButton uxVerjongingStandaardRadioButton;
        private System.Windows.Forms.GroupBox uxTijdstipKappenGroupBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox uxTijdstipKappenVersneldeOmvormingJaartalComboBox;
        private System.Windows.Forms.ComboBox uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton uxTijdstipKappenStandaardBedrijfstijdRadioButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton uxTijdstipKappenVersneldeOmvormingRadioButton;
        private System.Windows.Forms.GroupBox uxStatuutGroupBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox uxTijdstipKappenDoeldiameterComboBox;
        private System.Windows.Forms.ComboBox uxTijdstipKappenAangepasteBedrijfstijdComboBox;
        private System.Windows.Forms.RadioButton uxTijdstipKappenDoeldiameterRadioButton;
        private System.Windows.Forms.RadioButton uxTijdstipKappenAangepasteBedrijfstijdRadioButton;
        private System.Windows.Forms.Button uxDoeldiameterToonGrafiekButton;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox uxToekomstigBeheerBedrijfstijdGroupBox;
        private System.Windows.Forms.Button uxDoeldiameterToonGrafiek2Button;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox;
        private System.Windows.Forms.ComboBox uxToekomstigBeheerBedrijfstijdAangepastComboBox;
        private System.Windows.Forms.RadioButton uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton;
        private System.Windows.Forms.RadioButton uxToekomstigBeheerBedrijfstijdAangepastRadioButton;
        private System.Windows.Forms.RadioButton uxToekomstigBeheerBedrijfstijdStandaardRadioButton;
        private System.Windows.Forms.Panel uxTijdstipKappenVersneldeOmvormingPanel;
        private System.Windows.Forms.Panel uxVerjongingAangepastPanel;
        private System.Windows.Forms.Label uxProcentSelectieLabel2;
        private System.Windows.Forms.GroupBox uxHistorischActueelBeheerGroupBox;
        private System.Windows.Forms.RadioButton uxHistorischActueelBeheerAangepastRadioButton;
        private System.Windows.Forms.RadioButton uxHistorischActueelBeheerStandaardRadioButton;
        private System.Windows.Forms.GroupBox uxVerjongingAnderLandgebruikGroupBox;
        private System.Windows.Forms.GroupBox uxVerjongingHooghoutGroupBox;
        private System.Windows.Forms.Panel uxVerjongingMeerdereSoortenPanel;
        private System.Windows.Forms.RadioButton uxObvEnkelPrioriteitRadioButton;
        private System.Windows.Forms.RadioButton uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton;
        private System.Windows.Forms.RadioButton uxObvProductiviteitEnPrioriteitRadioButton;
        private System.Windows.Forms.DataGridView uxVerjongingMeerdereSoortenDataGridView;
        private System.Windows.Forms.ComboBox uxVerjonging1AndereSoortComboBox;
        private System.Windows.Forms.RadioButton uxVerjongingMeerdereSoortenRadioButton;
        private System.Windows.Forms.RadioButton uxVerjonging1SoortRadioButton;
        private System.Windows.Forms.CheckBox uxVerjongingStandStillCheckBox;
        private System.Windows.Forms.CheckBox uxVerjongingUitsluitenExotenCheckBox;
        private System.Windows.Forms.CheckBox uxVerjongingAnderLandgebruikHakhoutCheckBox;
        private System.Windows.Forms.CheckedListBox uxIHDCheckedListBox;
        private System.Windows.Forms.CheckedListBox uxVENCheckedListBox;
        private System.Windows.Forms.CheckedListBox uxEigenaarscategorieCheckedListBox;
        private System.Windows.Forms.TableLayoutPanel uxHistorischActueelBeheerWaardenTableLayoutPanel;
        private System.Windows.Forms.CheckBox uxVerjongingAnderLandgebruikNietBosCheckBox;
        private System.Windows.Forms.CheckBox uxVerjongingAnderLandgebruikOpenPlekCheckBox;
        private System.Windows.Forms.CheckBox uxVerjongingAnderLandgebruikRandzoneCheckBox;
        private System.Windows.Forms.Button uxHistorischActueelBeheerClearSelectionButton;
        private System.Windows.Forms.GroupBox uxGekozenGroupBox;
        private System.Windows.Forms.Label uxSubRegiosLabel;
        private System.Windows.Forms.TextBox uxSubRegiosStatutenTextBox;
        private System.Windows.Forms.Label uxRegiosLabel;
        private System.Windows.Forms.TextBox uxRegiosStatutenTextBox;
        private System.Windows.Forms.RadioButton uxVerjongingHooghoutRadioButton;
        private System.Windows.Forms.RadioButton uxVerjongingAnderLandgebruikRadioButton;
        private System.Windows.Forms.Button uxBeheerToekomstClearSelectionButton;
        private System.Windows.Forms.TableLayoutPanel uxBeheerToekomstWaardenTableLayoutPanel;
        private System.Windows.Forms.RadioButton uxBeheerToekomstAangepastRadioButton;
        private System.Windows.Forms.RadioButton uxBeheerToekomstStandaardRadioButton;
        private System.Windows.Forms.Button uxBeheerToekomstViewListButton;
        private System.Windows.Forms.Button uxHistorischActueelBeheerListViewButton;
        private System.Windows.Forms.TextBox uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox;
        private System.Windows.Forms.Panel uxBebossingPanel;
        private System.Windows.Forms.ComboBox uxBebossingPanelEindJaarComboBox;
        private System.Windows.Forms.ComboBox uxBebossingPanelStartJaarComboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox uxVerjongingAnderLandgebruikWaterCheckBox;
        private System.Windows.Forms.CheckBox uxVerjongingAnderLandgebruikHeideCheckBox;
        private System.Windows.Forms.ToolTip uxInfoToolTip;
        private System.Windows.Forms.Button uxHelpButton;
        /// <summary>
        /// Built in the constructor only after a call-source branch has set mSpeciesId; null in
        /// unit-test mode.
        /// </summary>
        private BeheerWaarden mBeheerWaarden { get; set; }
        // Voor code die enkel moet lopen bij MSTest om de de frmBosBeheer instance aan te maken
        public bool IsUnitTest { get; set; } = false;
        /// <summary>
        /// Private setter, so only this form assigns it; tests can only read it.
        /// </summary>
        public BeheerNulBeheer NulBeheer { get; private set; } // voor gebruik in MSTest
        bool mCheckedChanged_Subregio_FirstRun = true;
        bool mCheckedChanged_TijdstipKappen_FirstRun = true;

        /// <summary>
        /// The order matters: both call-source branches fill mSpeciesId, mStatuut and mBoniteit.
        /// BeheerWaarden and ConfigureUI then read those fields.
        /// </summary>
        public frmBosBeheer(string oproepsource, KapregimeVerjongingRegel kapregimeVerjongingRegel, BeheerToekomstRegel beheerToekomstRegel, bool isUnitTest=false)
        {
            // Runs before the unit-test return, so the designer controls exist even for a form
            // built by a test.
            InitializeComponent();

            IsUnitTest = isUnitTest;
            // In test mode the form has no call source, rule, management values or layout, and the
            // Shown handler is never attached.
            if (IsUnitTest) { return; }

            OproepSource = oproepsource;

            // Initializeer op basis van de rule die werkt met voorgeselecteerde walidaties
            if (IsKapregimeVerjonging()) OproepSourceKapregime(kapregimeVerjongingRegel);
            else if (IsBeheerToekomst()) OproepSourceBeheerToekomst(beheerToekomstRegel);
            // Uses the species id the call-source branch just copied; moving this above the branch
            // would pass int.MinValue.
            mBeheerWaarden = new BeheerWaarden(Parameters.Model.Id, mSpeciesId);

            // Depends on mStatuut and mBoniteit being non-null, which the branch above ensures by
            // creating new objects for null selections.
            ConfigureUI();

            // Attached last, so the automatic OK in the Shown handler runs only after construction
            // and layout are complete.
            this.Shown += new EventHandler(frmBosBeheer_Shown);
        }

        private void frmBosBeheer_Shown(System.Object sender, System.EventArgs e)
        {
            // Exact string equality here, unlike the Contains checks in ConfigureUI. A scenario
            // name that merely contains one of these phrases still gets the afforestation
            // defaults, but no automatic OK.
            if (Parameters.ScenarioNaam == "BAU management" || Parameters.ScenarioNaam == "Nature management" || Parameters.ScenarioNaam == "Production management")
            {
                // Initializeer properties op basis van huidige GUI instellingen
                if (Parameters.ManagementScenarioDefined == 0)
                {
                    // Pressing OK from code stores the defaults that ConfigureUI put into the
                    // controls, as if the user had confirmed them. The shared counter is then
                    // raised, so later openings skip this while it stays nonzero.
                    uxOKButton.PerformClick();
                    Parameters.ManagementScenarioDefined++;
                }
            }
        }

        /// <summary>
        /// Deep-clones the rule so edits made in the form act on a copy. The indigenous flag is
        /// only computed on this path; on the future-management path it stays false.
        /// </summary>
        private void OproepSourceKapregime(KapregimeVerjongingRegel kapregimeVerjongingRegel)
        {
            mKapregimeVerjongingRegel = Util.DeepClone<KapregimeVerjongingRegel>(kapregimeVerjongingRegel);
            mSpeciesId = mKapregimeVerjongingRegel.SpeciesId;
            mSpeciesName = mKapregimeVerjongingRegel.SpeciesName;
            mSpeciesStandaardBedrijfstijd = mKapregimeVerjongingRegel.SpeciesStandaardBedrijfstijd;
            mSpeciesIsIndigenous = DataSim4Tree.Instance.SpeciesIsIndigenous(mSpeciesId);

            // Null selections become new objects (Regio(), Statuut(true, true), Boniteit(true)) so
            // ConfigureUI can load the list boxes without null checks.
            if (mKapregimeVerjongingRegel.Subregio != null) mRegio = mKapregimeVerjongingRegel.Subregio;
            else mRegio = new Regio();

            if (mKapregimeVerjongingRegel.Substatuut != null) mStatuut = mKapregimeVerjongingRegel.Substatuut;
            else mStatuut = new Statuut(true, true);

            if (mKapregimeVerjongingRegel.Boniteit != null) mBoniteit = mKapregimeVerjongingRegel.Boniteit;
            else mBoniteit = new Boniteit(true);
        }

        /// <summary>
        /// Mirrors OproepSourceKapregime for a future-management rule, with the same clone and the
        /// same null replacement. mSpeciesIsIndigenous is left unchanged.
        /// </summary>
        private void OproepSourceBeheerToekomst(BeheerToekomstRegel beheerToekomstRegel)
        {
            mBeheerToekomstRegel = Util.DeepClone<BeheerToekomstRegel>(beheerToekomstRegel);
            mSpeciesId = mBeheerToekomstRegel.SpeciesId;
            mSpeciesName = mBeheerToekomstRegel.SpeciesName;
            mSpeciesStandaardBedrijfstijd = mBeheerToekomstRegel.SpeciesStandaardBedrijfstijd;

            if (mBeheerToekomstRegel.Subregio != null) mRegio = mBeheerToekomstRegel.Subregio; else mRegio = new Regio();
            if (mBeheerToekomstRegel.Substatuut != null) mStatuut = mBeheerToekomstRegel.Substatuut; else mStatuut = new Statuut(true, true);
            if (mBeheerToekomstRegel.Boniteit != null) mBoniteit = mBeheerToekomstRegel.Boniteit; else mBoniteit = new Boniteit(true);
        }

        private KapregimeVerjongingRegel mKapregimeVerjongingRegel { get; set; } // We operate with a CLONE of the input Rule
        private Boniteit mBoniteit { get; set; } // We operate with a CLONE of the input Rule

        /// <summary>
        /// Loads the selections into the list boxes, then lays out one of the two panels. Last, it
        /// clamps the form to the screen width.
        /// </summary>
        private void ConfigureUI()
		{
            Util_Library.Util.FontScaleSizeUsingDpiX(this, 120);
            uxInfoToolTip.SetToolTip(uxHistorischActueelBeheerClearSelectionButton, "Selectie herbeginnen");
            uxInfoToolTip.SetToolTip(uxBeheerToekomstClearSelectionButton, "Selectie herbeginnen");
            uxInfoToolTip.SetToolTip(uxHistorischActueelBeheerListViewButton, "Bekijk mogelijkheden");
            uxInfoToolTip.SetToolTip(uxBeheerToekomstViewListButton, "Bekijk mogelijkheden");

            // The species name shown here comes from the rule; it is empty only when neither
            // call-source branch ran.
            uxPixelselectieGroupBox.Text = "Pixelselectie voor " + mSpeciesName;

            // Altijd onzichtbaar gezet
            uxRegioCheckedListBox.Visible = false;
            // Fills these list boxes from the cloned status and site-index objects, so they
            // reflect the rule's current selections.
            mStatuut.LoadVENCheckedListBox(uxVENCheckedListBox);
            mStatuut.LoadIHDCheckedListBox(uxIHDCheckedListBox);
            mStatuut.LoadEigenaarscategorieCheckedListBox(uxEigenaarscategorieCheckedListBox);
            mBoniteit.LoadBoniteitCheckedListBox(uxBoniteitCheckedListBox);

            if (IsKapregimeVerjonging())
            {
                this.Text = "Beheer kapregime en verjonging voor " + mSpeciesName;
                
                uxKapregimeVerjongingPanel.Visible = true; // uxBeheerToekomst... hidden
                uxBeheerToekomstPanel.Visible = false;

                // For the afforestation species, the historic/current management and cutting-time
                // groups are hidden. The regeneration group moves into their place and takes the
                // pixel-selection width, and custom high-forest regeneration is forced with the
                // non-forest option unchecked and disabled.
                if (mSpeciesId == Bebossing.Instance.Bebossing_SpeciesId)
                {
                    uxHistorischActueelBeheerGroupBox.Visible = false;
                    uxTijdstipKappenGroupBox.Visible = false;

                    uxVerjongingGroupBox.Location = new System.Drawing.Point(uxHistorischActueelBeheerGroupBox.Location.X, uxVerjongingGroupBox.Location.Y);
                    uxVerjongingGroupBox.Width = uxPixelselectieGroupBox.Width;

                    uxVerjongingStandaardRadioButton.Enabled = false;
                    uxVerjongingAangepastRadioButton.Checked = true;
                    uxVerjongingAnderLandgebruikNietBosCheckBox.Enabled = false;
                    uxVerjongingAnderLandgebruikNietBosCheckBox.Checked = false;

                    uxVerjongingHooghoutRadioButton.Checked = true;
                    
                    uxBoniteitCheckedListBox.Visible = false;

                    // Contains matches any scenario name that includes one of these phrases. Such
                    // a name selects regeneration by several species with standstill checked.
                    if (Parameters.ScenarioNaam.Contains("BAU management") || Parameters.ScenarioNaam.Contains("Production management") || Parameters.ScenarioNaam.Contains("Nature management"))
                    {
                        uxVerjongingMeerdereSoortenRadioButton.Checked = true;
                        uxVerjongingStandStillCheckBox.Checked = true;
                    }

                    // Production scenarios rank by productivity and priority; BAU and nature
                    // scenarios rank by site suitability and priority. For example, "BAU
                    // management 2" takes the site-suitability branch.
                    if (Parameters.ScenarioNaam.Contains("Production management"))
                    {
                        uxObvProductiviteitEnPrioriteitRadioButton.Checked = true;
                    }
                    else if (Parameters.ScenarioNaam.Contains("BAU management") || Parameters.ScenarioNaam.Contains("Nature management"))
                    {
                        uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.Checked = true;
                    }
                }

                // OK sits 4 px below the visible panel and Cancel 35 px to its right; Help is
                // right-aligned with the pixel-selection group. The form ends 50 px below OK. For
                // example, a panel at Y=300 with height 400 puts OK at Y=704; with a 23 px button
                // the form height becomes 777.
                uxOKButton.Location = new Point(uxPixelselectieGroupBox.Location.X, uxKapregimeVerjongingPanel.Location.Y + uxKapregimeVerjongingPanel.Height + 4);
                uxCancelButton.Location = new Point(uxOKButton.Location.X + uxOKButton.Width + 35, uxOKButton.Location.Y);
                uxHelpButton.Location = new Point(uxPixelselectieGroupBox.Location.X + uxPixelselectieGroupBox.Width - uxHelpButton.Width, uxOKButton.Location.Y);
                this.Height = uxOKButton.Location.Y + uxOKButton.Height + 50;

                ConfigureUI_KapregimeVerjonging();
            }
            else if (IsBeheerToekomst())
            {
                this.Text = "Beheer van de toekomstige generatie voor " + mSpeciesName;

                uxKapregimeVerjongingPanel.Visible = false; // ... only visible for BeheerToekomst
                uxBeheerToekomstPanel.Visible = true;

                // Same layout rule as the cutting-regime branch, measured from the
                // future-management panel instead.
                uxOKButton.Location = new Point(uxPixelselectieGroupBox.Location.X, uxBeheerToekomstPanel.Location.Y + uxBeheerToekomstPanel.Height + 4);
                uxCancelButton.Location = new Point(uxOKButton.Location.X + uxOKButton.Width + 35, uxOKButton.Location.Y);
                uxHelpButton.Location = new Point(uxPixelselectieGroupBox.Location.X + uxPixelselectieGroupBox.Width - uxHelpButton.Width, uxOKButton.Location.Y);
                this.Height = uxOKButton.Location.Y + uxOKButton.Height + 50;

                ConfigureUI_BeheerToekomst();
            }
            // Takes the bounds of the screen the form is on, so multi-monitor setups use the right
            // width.
            Rectangle screen = Screen.FromControl(this).Bounds;
            if (this.Width > screen.Width)
            {
                // Clamps the width to the screen and adds one horizontal scroll bar height to the
                // form height, giving room for that bar below the content.
                this.Width = screen.Width;
                this.Height = this.Height + SystemInformation.HorizontalScrollBarHeight;
            }
        }

        /// <summary>
        /// Builds the label of the period that follows startJaar. With startJaar 2020 and a time
        /// step of 10, the result is "2021 - 2030".
        /// </summary>
        private string JaarNaarPeriodeString(int startJaar)
        {
            int FirstPeriodTimestep = (startJaar + 1);
            int LastPeriodTimestep = (startJaar + Parameters.Model.Simulation_time_step);
            return FirstPeriodTimestep.ToString() + " - " + LastPeriodTimestep.ToString();
        }

        /// <summary>
        /// Intended reverse of JaarNaarPeriodeString: from "2021 - 2030", the text before " - "
        /// gives 2021 and the result is 2020. The end year is not checked. Text that
        /// Convert.ToInt32 cannot parse raises a FormatException.
        /// </summary>
        private int PeriodeStringNaarJaar(string periode)
        {
            return Convert.ToInt32(Util_Library.Util.LeftString(periode, " - ")) - 1;
        }
    }
}
