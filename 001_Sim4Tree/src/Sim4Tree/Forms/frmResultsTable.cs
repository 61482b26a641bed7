/*
 * Builds the results step of the what-if wizard: a tabbed window with result tables, charts, a
 * map, evenness figures and explanatory texts, plus buttons that copy what is shown to the
 * clipboard. The constructor runs InitializeComponent, stores the skip flag and calls ConfigureUI.
 * ConfigureUI hides tabs and, unless data is skipped, loads species colours, adapts the wizard
 * buttons to the form that opened this one, builds the key/label dictionaries, binds them to the
 * combo boxes and then runs the per-tab ConfigureUI_ methods. On the data tab the radio buttons
 * write the chosen kind and grouping into the fields mSoort and mGroepering. The sort list box is
 * rebuilt from that grouping, and its item order is turned into a sort-column string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;
using DotSpatial.Topology;
using NpgsqlTypes;

using Sim4Tree.Classes;
using Util_Library;
using Sim4Tree.Properties;

namespace Sim4Tree.Forms
{
    /// <summary>
    /// Per tijdstap -> per gerealiseerde boom, per tijdstap -> totalen per soort, per tijdstap -> totalen per regio, per tijdstap -> totalen
    /// Per regio -> totalen per soort, per regio -> totalen
    /// Per soort -> totalen
    /// Eindresultaat per regio -> totalen per soort, eindresultaat per regio -> totalen
    /// Eindresultaat per soort -> totalen
    /// Eindresultaat
    /// </summary>
    public partial class frmResultsTable : frmWizard
    {
        /// <summary>
        /// Sort keys for the data tab. The same string is both the text shown in uxDataSortListBox
        /// and the value BepaalDataSortOrderBy compares against, so changing one of these texts
        /// changes both what the user sees and what gets matched.
        /// </summary>
        private const string SORTEER_OP_JAAR = "Jaar";
        private const string SORTEER_OP_BOOMSOORT = "Boomsoort";
        private const string SORTEER_OP_REGIO_OF_STATUUT = "Regio of statuut";
        private const string SORTEER_OP_ZONE_OF_BESTAND = "Zone of bestand";
        private const int TAB_NIET_PRODUCTIEVE_DATA = 1;

        /// <summary>
        /// Kind of result chosen on the data tab, set by uxDataAllesRadioButton_CheckedChanged:
        /// Ecosysteemdiensten when that radio button is checked, KostenBaten in every other case.
        /// </summary>
        private Classes.DataSim4Tree.ResultsData_Soort_enum mSoort;
        /// <summary>
        /// Grouping chosen on the data tab, also set by uxDataAllesRadioButton_CheckedChanged.
        /// BepaalDataSortListBox reads it, so it must be assigned before the sort list is rebuilt.
        /// </summary>
        private Classes.DataSim4Tree.ResultsData_Groepering_enum mGroepering;
        private Classes.DataSim4Tree.ResultsData_RegioStatuut_enum mRegioStatuut;
        private Classes.DataSim4Tree.ResultsData_RegioStatuut_Focus_enum mRegioStatuutFocus;
        private Classes.DataSim4Tree.ResultsData_KaartVariabele_enum mKaartVariabele;
        private Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum mGelijkmatigheidVariabeleType;
        /// <summary>
        /// Set to true in ConfigureUI when the optimisation form, the scenario selection form or
        /// frmUitgangssituatie already exists in the application. The same check also disables the
        /// raw data button and the map tab.
        /// </summary>
        private bool mScenarioGeopend;
        /// <summary>
        /// When true, ConfigureUI stops right after the basic window setup and tab hiding. In that
        /// case no species colours are loaded, no dictionaries are built and no combo box is bound.
        /// </summary>
        private bool SkipData;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage uxDataTabPage;
        private System.Windows.Forms.TabPage uxGrafiekTabPage;
        private System.Windows.Forms.TabPage uxKaartTabPage;
        private System.Windows.Forms.GroupBox uxGrafiekGroupBox;
        private System.Windows.Forms.Label uxGrafiekFocusSoortLabel;
        private System.Windows.Forms.Label uxGrafiekFocusTijdstapLabel;
        private System.Windows.Forms.Label uxGrafiekFocusPerRegioStatuutLabel;
        private System.Windows.Forms.RadioButton uxGrafiekSoortRadioButton;
        private System.Windows.Forms.Button uxGrafiekToonButton;
        private System.Windows.Forms.ComboBox uxGrafiekFocusRegioStatuutComboBox;
        private System.Windows.Forms.RadioButton uxGrafiekDiameterklasseRadioButton;
        private System.Windows.Forms.RadioButton uxGrafiekPerRegioStatuutRadioButton;
        private System.Windows.Forms.ComboBox uxGrafiekFocusRegioStatuutValueComboBox;
        private System.Windows.Forms.ComboBox uxGrafiekFocusTijdstapComboBox;
        private System.Windows.Forms.ComboBox uxGrafiekFocusSoortComboBox;
        private System.Windows.Forms.SplitContainer uxGrafiekSplitContainer;
        private System.Windows.Forms.DataGridView uxGrafiekResultsDataGridView;
        private System.Windows.Forms.DataVisualization.Charting.Chart uxGrafiekChart;
        private System.Windows.Forms.Label uxGrafiekFocusOpLabel;
        private System.Windows.Forms.Label uxGrafiekTypeLabel;
        private System.Windows.Forms.ComboBox uxGrafiekTypeComboBox;
        private System.Windows.Forms.ComboBox uxGrafiekVariabeleComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox uxGrafiekRegioStatuutComboBox;
        private System.Windows.Forms.TabPage uxUitlegTabPage;
        private System.Windows.Forms.GroupBox uxBetekenisVariabelenGroupBox;
        private System.Windows.Forms.DataGridView uxBetekenisVariabelenDataGridView;
        private System.Windows.Forms.GroupBox uxKaartGroupBox;
        private System.Windows.Forms.Button uxKaartToonButton;
        private System.Windows.Forms.ComboBox uxKaartBasislaagComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox uxKaartVariabeleComboBox;
        private System.Windows.Forms.Label uxKaartFocusOpLabel;
        private System.Windows.Forms.ComboBox uxKaartFocusRegioStatuutValueComboBox;
        private System.Windows.Forms.ComboBox uxKaartTijdstapComboBox;
        private System.Windows.Forms.ComboBox uxKaartFocusSoortComboBox;
        private System.Windows.Forms.ComboBox uxKaartFocusRegioStatuutComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label uxKaartFocusPerRegioStatuutLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.SplitContainer uxKaartSplitContainer;
        private System.Windows.Forms.ToolStrip uxMapToolStrip;
        private System.Windows.Forms.ToolStripButton uxPanToolStripButton;
        private System.Windows.Forms.ToolStripButton uxZoomInToolStripButton;
        private System.Windows.Forms.ToolStripButton uxZoomOutToolStripButton;
        private System.Windows.Forms.ToolStripButton uxZoomFullExtentToolStripButton;
        private System.Windows.Forms.ToolStripButton uxIdentifyToolStripButton;
        private DotSpatial.Controls.Legend uxMainLegend;
        private DotSpatial.Controls.Map uxMainMap;
        private System.Windows.Forms.ToolStripButton uxZoomLastToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton uxMapPrintToolStripButton;
        private DotSpatial.Controls.AppManager appManager1;
        private System.Windows.Forms.CheckBox uxKaartToonLabelsCheckBox;
        private System.Windows.Forms.Button uxLabelsFontButton;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripButton uxAddLayerToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.NumericUpDown uxKaartAantalKlassenNumericUpDown;
        private System.Windows.Forms.Label uxKaartAantalKlassenLabel;
        private System.Windows.Forms.TabPage uxCDBTabPage;
        private System.Windows.Forms.GroupBox uxCDBGroupBox;
        private System.Windows.Forms.TextBox uxCDBNietWettelijkToegepastRedenTextBox;
        private System.Windows.Forms.PictureBox uxCDBPictureBox;
        private System.Windows.Forms.Label uxCDBNietGebiedsdekkendToegepastRedenLabel;
        private System.Windows.Forms.TextBox uxCDBNietGebiedsdekkendToegepastRedenTextBox;
        private System.Windows.Forms.Label uxCDBNietWettelijkToegepastRedenLabel;
        private System.Windows.Forms.PictureBox uxCDBWettelijkToegepastPictureBox;
        private System.Windows.Forms.PictureBox uxCDBGebiedsdekkendToegepastPictureBox;
        private System.Windows.Forms.Label uxCDBGebiedsdekkendToegepastLabel;
        private System.Windows.Forms.Label uxCDBWettelijkToegepastLabel;
        private System.Windows.Forms.TabPage uxKostenBatenBedragenTabPage;
        private System.Windows.Forms.GroupBox uxKostenBatenBedragenGroupBox;
        private System.Windows.Forms.TextBox uxKostenBatenBedragenTextBox;
        private System.Windows.Forms.TabPage uxGelijkTabPage;
        private System.Windows.Forms.DataGridView uxGelijkResultsDataGridView;
        private System.Windows.Forms.GroupBox uxGelijkGroupBox;
        private System.Windows.Forms.Button uxGelijkToonButton;
        private System.Windows.Forms.ComboBox uxGelijkVariabeleComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel uxButtonsBelowPanel;
        private System.Windows.Forms.RadioButton uxGelijkAllesRadioButton;
        private System.Windows.Forms.RadioButton uxGelijkPerSoortRadioButton;
        private System.Windows.Forms.ComboBox uxGelijkRegioStatuutComboBox;
        private System.Windows.Forms.RadioButton uxGelijkPerRegioStatuutRadioButton;
        private System.Windows.Forms.Label uxKaartTabNietActiefLabel;
        private System.Windows.Forms.Panel uxKaartFocusPanel;
        private System.Windows.Forms.TabPage uxNPHTabPage;
        private System.Windows.Forms.CheckBox uxNPHtoekennenCheckBox;
        private System.Windows.Forms.GroupBox uxNPHGroupBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox uxTotaalOppZonderNPHTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox uxTotaalOppNPHTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label uxTotaalOppEchtBosUitleg;
        private System.Windows.Forms.Label uxTotaalOppEchtBosLabel2;
        private System.Windows.Forms.TextBox uxTotaalOppEchtBosTextBox;
        private System.Windows.Forms.Label uxTotaalOppEchtBosLabel;
        private System.Windows.Forms.DataGridView uxNPHinputDataGridView;
        private System.Windows.Forms.CheckBox uxRestrictionCheckBox;
        private System.Windows.Forms.GroupBox uxRestrictionGroupBox;
        private System.Windows.Forms.Label RestrictieLabel1;
        private System.Windows.Forms.Label RestrictieLabel2;
        private System.Windows.Forms.Label RestrictieLabel3;
        private System.Windows.Forms.GroupBox uxOverzichtGroupBox;
        private System.Windows.Forms.Label RestrictieLabel4;
        private System.Windows.Forms.Label RestrictieLabel5;
        private System.Windows.Forms.Label RestrictieLabel6;
        private System.Windows.Forms.Label RestrictieLabel6_sub;
        private System.Windows.Forms.Label RestrictieLabel7;
        private System.Windows.Forms.Label RestrictieLabel8;
        private System.Windows.Forms.Label RestrictieLabel9_1;
        private System.Windows.Forms.Label RestrictieLabel9_2;
        private System.Windows.Forms.Label RestrictieLabel9_3;
        private System.Windows.Forms.Label RestrictieLabel9_4;
        private System.Windows.Forms.TextBox uxRestrictieOppTextBox1;
        private System.Windows.Forms.TextBox uxRestrictieOppTextBox2;
        private System.Windows.Forms.TextBox uxRestrictieOppTextBox3;
        private System.Windows.Forms.TextBox uxRestrictieOppTextBox4;
        private System.Windows.Forms.TextBox uxRestrictieOppTextBox5;
        private System.Windows.Forms.TextBox uxRestrictieOppTextBox6;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.TabControl uxMainTabControl;
        private System.Windows.Forms.TabPage nietProductieveDataTabPage;
        private System.Windows.Forms.DataGridView nietProductieveResultsDataGridView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button nietProductieveDataToonButton;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListBox nietProductieveDataSortListBox;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton nietProductieveDataSortUpToolStripButton;
        private System.Windows.Forms.ToolStripButton nietProductieveDataSortDownToolStripButton;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton kostenEnBatenRadioButton;
        private System.Windows.Forms.RadioButton nietProductieveDataEcoSysteemdienstenRadioButton;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton nietProductieveDataAlleTijdstappenRadioButton;
        private System.Windows.Forms.RadioButton nietProductieveDataEindresultaatRadioButton;
        private System.Windows.Forms.RadioButton nietProductieveDataPerSoortRadioButton;
        private System.Windows.Forms.ComboBox nietProductieveDataRegioStatuutComboBox;
        private System.Windows.Forms.RadioButton nietProductieveDataPerSoortPerRegioStatuutRadioButton;
        private System.Windows.Forms.RadioButton nietProductieveDataPerRegioStatuutRadioButton;
        private System.Windows.Forms.RadioButton nietProductieveDataAllesRadioButton;
        private System.Windows.Forms.GroupBox uxDataGroupBox;
        private System.Windows.Forms.Button uxDataToonButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListBox uxDataSortListBox;
        private System.Windows.Forms.ToolStrip uxKostenJaarlijksToolStrip;
        private System.Windows.Forms.ToolStripButton uxDataSortUpToolStripButton;
        private System.Windows.Forms.ToolStripButton uxDataSortDownToolStripButton;
        private System.Windows.Forms.Label uxDataSortLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton uxDataKostenBatenRadioButton;
        private System.Windows.Forms.RadioButton uxDataEcoSysteemdienstenRadioButton;
        private System.Windows.Forms.Panel uxDataPanel1;
        private System.Windows.Forms.RadioButton uxDataAlleTijdstappenRadioButton;
        private System.Windows.Forms.RadioButton uxDataEindresultaatRadioButton;
        private System.Windows.Forms.RadioButton uxDataPerSoortRadioButton;
        private System.Windows.Forms.ComboBox uxDataRegioStatuutComboBox;
        private System.Windows.Forms.RadioButton uxDataPerSoortPerRegioStatuutRadioButton;
        private System.Windows.Forms.RadioButton uxDataPerRegioStatuutRadioButton;
        private System.Windows.Forms.RadioButton uxDataAllesRadioButton;
        private System.Windows.Forms.DataGridView uxResultsDataGridView;
        private System.Windows.Forms.GroupBox uxButtonsBelowGroupBox;
        private System.Windows.Forms.Button btnBewaarScenarioOpDisk;
        private System.Windows.Forms.Button uxDataExportButton;
        private System.Windows.Forms.Button uxRuweDataToonButton;
        private System.Windows.Forms.Button uxCopyGrafiekKaartButton;
        private System.Windows.Forms.Button uxCopyTabelButton;
        private System.Windows.Forms.RadioButton rbtVolledigeBos;
        private System.Windows.Forms.RadioButton rbtPerLeeftijdsklasse;
        private System.Windows.Forms.RadioButton rbtKostenBaten;

        /// <summary>
        /// Colour per tree species, built from a query that joins species_colors to species on the
        /// Dutch species name. Only filled when SkipData is false, so it stays null in skip mode.
        /// </summary>
        private SoortKleurCollectie SoortKleuren { get; set; }
        private string Schaal { get; set; }

        /// <summary>
        /// The parameterless constructor chains to the main constructor with skipData false, so the
        /// full data setup runs.
        /// </summary>
        public frmResultsTable() : this(false) { }

        /// <summary>
        /// Maps an int key to the label shown in the data, graph and evenness region/statute combo
        /// boxes. ConfigureUI replaces it with a dictionary built for the current decision level
        /// before binding.
        /// </summary>
        private IDictionary<int, string> PerRegioDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Same key/label shape as PerRegioDictionary, but used for the focus combo boxes on the
        /// graph and map tabs. It is built by a separate class for the same decision level.
        /// </summary>
        private IDictionary<int, string> PerRegioFocusDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Variable choices for the map tab combo box, keyed by int; the key comes back as
        /// SelectedValue.
        /// </summary>
        private IDictionary<int, string> KaartVariabelenDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Variable choices for the evenness tab combo box. Its SelectedIndexChanged handler is run
        /// once by hand after binding in ConfigureUI.
        /// </summary>
        private IDictionary<int, string> GelijkVariabelenDictionary = new Dictionary<int, string>();

        /// <summary>
        /// Chart type used for the graph tab, starting as a bar chart.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.SeriesChartType mGrafiekChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;

        private string mForest_shapefile_name = ""; // naam van de forest.shp door de gebruiker gegeven
        private string mForest_column_name_stands = ""; // naam kolom in forest.shp

        /// <summary>
        /// InitializeComponent must come first because ConfigureUI touches the designer controls.
        /// SkipData must be assigned before ConfigureUI, which reads it to decide whether to query
        /// the database.
        /// </summary>
        public frmResultsTable(bool skipData)
        {
            InitializeComponent();
            SkipData = skipData;
            ConfigureUI();
        }

        private void ConfigureUI()
        {
            // This is the last wizard step, so moving to a next step is switched off. Size and
            // location are taken from the shared Parameters so the window opens where the previous
            // step was.
            uxVolgendeStapToolStripButton.Enabled = false;
            uxStapTitelToolStripTextBox.Text = "Wat-indien vraag stap7: Resultatentabel";
            Size = Parameters.FormSize;
            Location = Parameters.FormLocation;
            // Tabs are hidden before the SkipData check, so the tab set is the same whether or not
            // data is loaded.
            VerbergTabBladen();

            if (SkipData) return;

            this.SoortKleuren = new SoortKleurCollectie(DataUtil.Instance.ExecuteSimpleQuery("species_colors",
                "select id as Id, color as Kleur, speciesnaam as Naam, speciesname as Name, s.spc_id as SpeciesId " +
                "from species_colors sc inner join species s on s.spc_name_nl = sc.speciesnaam;"));

            // When opened from the optimisation or scenario selection form, this window acts as a
            // child view. The exit button only closes this form (only_close_form_do_not_exit), and
            // the back and restart buttons are disabled.
            if (Util.ApplicationFormExists(nameof(frmHow_RunOptimisation)) ||
                Util.ApplicationFormExists(nameof(frmHow_SelectScenarios)))
            {
                uxAfsluitenToolStripButton.Text = "Dit scherm sluiten";
                uxAfsluitenToolStripButton.Image = Resources.door_in;
                this.only_close_form_do_not_exit = true;
                uxVorigeStapToolStripButton.Enabled = false;
                uxHerbeginToolStripButton.Enabled = false;
            }
            // This wider check also includes frmUitgangssituatie. In all three cases the raw data
            // button and the map tab are disabled, and mScenarioGeopend records that a scenario
            // was opened instead of just simulated.
            if (Util.ApplicationFormExists(nameof(frmHow_RunOptimisation)) ||
                Util.ApplicationFormExists(nameof(frmHow_SelectScenarios)) ||
                Util.ApplicationFormExists(nameof(frmUitgangssituatie)))

            {
                uxRuweDataToonButton.Enabled = false;
                uxKaartTabPage.Enabled = false;
                mScenarioGeopend = true;
            }
            PerRegioDictionary.Clear();
            PerRegioFocusDictionary.Clear();
            KaartVariabelenDictionary.Clear();
            GelijkVariabelenDictionary.Clear();

            string GroupBoxTitle, LabelText;
            string allesType;
            // Decision level 1 works with regions or statutes, and any other level with zones or
            // stands. Only the texts differ; the grouping values set by the radio buttons stay the
            // same.
            if (Parameters.IsBeslissingsNiveau1())
            {
                GroupBoxTitle = "Per regio of per statuut";
                LabelText = "Regio of statuut:";
                allesType = "Per soort en per regio of statuut";
            }
            else
            {
                GroupBoxTitle = "Per zone of per bestand";
                LabelText = "Zone of bestand:";
                allesType = "Per soort en per zone of bestand";
            }
            // The dictionaries must exist before ZetComboBoxProperties binds them below. Binding
            // an empty dictionary would leave a combo box without items.
            PerRegioDictionary = new Classes.Utils.ResultTable.PerRegioDictionary(Parameters.Beslissingsniveau).MaakDictionary();
            PerRegioFocusDictionary = new Classes.Utils.ResultTable.PerRegioFocusDictionary(Parameters.Beslissingsniveau).MaakDictionary();
            KaartVariabelenDictionary = new Classes.Utils.ResultTable.KaartVariabelenDictionary().MaakDictionary();
            GelijkVariabelenDictionary = new Classes.Utils.ResultTable.GelijkVariabelenDictionary().MaakDictionary();

            uxDataPerRegioStatuutRadioButton.Text = GroupBoxTitle;
            uxDataPerSoortPerRegioStatuutRadioButton.Text = allesType;

            uxGrafiekPerRegioStatuutRadioButton.Text = GroupBoxTitle;
            uxGrafiekFocusPerRegioStatuutLabel.Text = LabelText;
            uxKaartFocusPerRegioStatuutLabel.Text = LabelText;

            // The same PerRegioDictionary instance is bound to several combo boxes, each through
            // its own BindingSource. Each combo therefore keeps its own current item.
            ZetComboBoxProperties(uxDataRegioStatuutComboBox, PerRegioDictionary);
            ZetComboBoxProperties(nietProductieveDataRegioStatuutComboBox, PerRegioDictionary);
            ZetComboBoxProperties(uxGrafiekRegioStatuutComboBox, PerRegioDictionary);
            ZetComboBoxProperties(uxGrafiekFocusRegioStatuutComboBox, PerRegioFocusDictionary);
            ZetComboBoxProperties(uxKaartFocusRegioStatuutComboBox, PerRegioFocusDictionary);
            ZetComboBoxProperties(uxKaartVariabeleComboBox, KaartVariabelenDictionary);
            ZetComboBoxProperties(uxGelijkVariabeleComboBox, GelijkVariabelenDictionary);
            ZetComboBoxProperties(uxGelijkRegioStatuutComboBox, PerRegioDictionary);
            // Runs the evenness variable handler once with null sender and args, so controls that
            // depend on the initial selection are set. The handler must therefore accept nulls.
            this.uxGelijkVariabeleComboBox_SelectedIndexChanged(null, null);

            // Must run after the bindings above: ConfigureUI_Data sets SelectedIndex to 0 on two
            // bound combo boxes, which throws ArgumentOutOfRangeException on a combo box that has
            // no items.
            ConfigureUI_Data();
            ConfigureUI_NietProductieveData();
            ConfigureUI_Grafiek();
            ConfigureUI_Kaart();

            ConfigureUI_Uitleg();
            ConfigureUI_NPH();

            uxKostenBatenBedragenTextBox.Text = Parameters.KostenBatenBedragen;
        }

        /// <summary>
        /// Binds a key/value dictionary to a combo box. SelectedValue yields the int key and the
        /// string value is displayed. A BindingSource is used because a dictionary cannot be a
        /// DataSource directly. The members are set first: binding selects the first item, and
        /// its SelectedIndexChanged handler already reads the key.
        /// </summary>
        private void ZetComboBoxProperties(ComboBox control, IDictionary<int, string> dict)
        {
            control.ValueMember = "Key";
            control.DisplayMember = "Value";
            control.DataSource = new BindingSource(dict, null);
        }

        /// <summary>
        /// The tab references are taken by index before anything is removed. cdb is still the tab
        /// that was originally at index 6, even though removing uitleg shifts the indexes of all
        /// later tabs down by one.
        /// </summary>
        private void VerbergTabBladen()
        {
            // verberg tabs afhankelijk van het geselecteerde beslissingsniveau
            TabPage uitleg = this.uxMainTabControl.TabPages[4];
            TabPage cdb = this.uxMainTabControl.TabPages[6];
            this.uxMainTabControl.TabPages.Remove(uitleg);
            // At decision level 2 the CDB tab is removed as well. At other levels it stays
            // visible.
            if (Parameters.Beslissingsniveau == 2)
            {
                this.uxMainTabControl.TabPages.Remove(cdb);
            }
        }

        /// <summary>
        /// On the map tab the two copy buttons act on the legend and the map. On every other tab
        /// they act on the table and the chart.
        /// </summary>
        private void uxMainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.uxMainTabControl.SelectedTab == this.uxKaartTabPage)
            {
                uxCopyTabelButton.Text = "Legende kopiëren -> klembord";
                uxCopyGrafiekKaartButton.Text = "Kaart kopiëren";
            }
            else
            {
                uxCopyTabelButton.Text = "Tabel kopiëren naar klembord";
                uxCopyGrafiekKaartButton.Text = "Grafiek kopiëren";
            }

            // Only the graph and map tabs have an image to copy, so the second copy button is
            // enabled on those two tabs only.
            uxCopyGrafiekKaartButton.Enabled = (this.uxMainTabControl.SelectedTab == this.uxGrafiekTabPage ||
                                                this.uxMainTabControl.SelectedTab == this.uxKaartTabPage);
            // Calls the resize handler with null arguments so the layout is redone for the newly
            // selected tab.
            this.frmResultsTable_Resize(null, null);
        }

        /// <summary>
        /// Picks what to copy from the selected tab. A tab with no branch here leaves the clipboard
        /// empty after the Clear.
        /// </summary>
        private void uxCopyTabelButton_Click(object sender, EventArgs e)
        {
            ZetWaitCursor();
            // The clipboard is cleared and pending window messages are processed before copying,
            // so the old content is gone even when a branch below copies nothing.
            Clipboard.Clear();
            Application.DoEvents();
            if (this.uxMainTabControl.SelectedTab == this.uxDataTabPage)
            {
                Util.DataGridViewCopyToClipboard(this.uxResultsDataGridView);
            }
            else if (this.uxMainTabControl.SelectedTab == this.uxGrafiekTabPage)
            {
                Util.DataGridViewCopyToClipboard(this.uxGrafiekResultsDataGridView);
            }
            else if (this.uxMainTabControl.SelectedTab == this.uxKaartTabPage)
            {
                Util.ControlCopyToClipboard(this.uxMainLegend, true);
            }
            else if (this.uxMainTabControl.SelectedTab == this.uxUitlegTabPage)
            {
                Util.DataGridViewCopyToClipboard(this.uxBetekenisVariabelenDataGridView);
            }
            else if (this.uxMainTabControl.SelectedTab == this.uxGelijkTabPage)
            {
                Util.DataGridViewCopyToClipboard(this.uxGelijkResultsDataGridView);
            }
            else if (this.uxMainTabControl.SelectedTab == this.uxNPHTabPage && Parameters.NPH.NPHtoekennen)
            {
                Util.DataGridViewCopyToClipboard(this.uxNPHinputDataGridView);
            }
            else if (this.uxMainTabControl.SelectedTab == this.uxKostenBatenBedragenTabPage)
            {
                // Clipboard.SetText throws on a null or empty string, hence the check before
                // copying the cost/benefit amounts text.
                if (!String.IsNullOrEmpty(this.uxKostenBatenBedragenTextBox.Text))
                    Clipboard.SetText(this.uxKostenBatenBedragenTextBox.Text);
            }
            else if (this.uxMainTabControl.SelectedTab == this.uxCDBTabPage)
            {
                // Builds plain text from the CDB group title and the two status labels. Each
                // reason text is only added when the matching Parameters flag shows the CDB was
                // not applied. The first reason is followed by Util.NL(2) and the second by
                // Util.NL().
                string text = uxCDBGroupBox.Text + Util.NL() + uxCDBWettelijkToegepastLabel.Text + Util.NL();
                if (!Parameters.CDBWettelijkToegepast) text += uxCDBNietWettelijkToegepastRedenTextBox.Text + Util.NL(2);
                text += uxCDBGebiedsdekkendToegepastLabel.Text + Util.NL();
                if (!Parameters.CDBGebiedsdekkendToegepast) text += uxCDBNietGebiedsdekkendToegepastRedenTextBox.Text + Util.NL();
                Clipboard.SetText(text);
            }
            ZetDefaultCursor();
        }

        /// <summary>
        /// Copies the chart on the graph tab or the map on the map tab. On other tabs the button is
        /// disabled by the tab change handler, and this handler would do nothing there anyway.
        /// </summary>
        private void uxCopyGrafiekKaartButton_Click(object sender, EventArgs e)
        {
            ZetWaitCursor();
            if (this.uxMainTabControl.SelectedTab == this.uxGrafiekTabPage)
            {
                Util.ChartCopyToClipboard(this.uxGrafiekChart);
            }
            else if (this.uxMainTabControl.SelectedTab == this.uxKaartTabPage)
            {
                DotSpatialUtil.Instance.MapCopyToClipboard(uxMainMap);
            }
            ZetDefaultCursor();
        }

        #region Data
        /// <summary>
        /// Appends the simulation period to the designer text of the first tab. For example, with
        /// StartYear 2020 and SimulatieduurTot 2100 the tab text gets " (2020 - 2100)". The final
        /// result radio button gets " (2100)".
        /// </summary>
        private void ConfigureUI_Data()
        {
            var dataTab = this.uxMainTabControl.TabPages[0];
            dataTab.Text += " (" + Parameters.StartYear.ToString() + 
                " - " + Parameters.SimulatieduurTot.ToString() + ")";
            // Cost/benefit results can only be chosen when cost/benefit calculation was enabled in
            // Parameters.
            this.uxDataKostenBatenRadioButton.Enabled = Parameters.KostenBatenBereken;
            var eindR = this.uxDataEindresultaatRadioButton;
            eindR.Text += " (" + Parameters.SimulatieduurTot.ToString() + ")";

            this.uxDataRegioStatuutComboBox.SelectedIndex = 0;
            this.uxGrafiekRegioStatuutComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Shared CheckedChanged handler for the data tab radio buttons. Every change re-reads all
        /// radio states, so the fields always reflect the current buttons and not only the one that
        /// changed.
        /// </summary>
        private void uxDataAllesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // De regio's of statuut's: voor allebei het radiobuttonieke
            this.uxDataRegioStatuutComboBox.Visible = this.uxDataPerRegioStatuutRadioButton.Checked || this.uxDataPerSoortPerRegioStatuutRadioButton.Checked;
            // The single region/statute combo box is moved to the row of whichever per-region
            // radio button is checked. Only its Y position changes; X stays as designed.
            if (this.uxDataPerRegioStatuutRadioButton.Checked)
                this.uxDataRegioStatuutComboBox.Location = new System.Drawing.Point(this.uxDataRegioStatuutComboBox.Location.X, this.uxDataPerRegioStatuutRadioButton.Location.Y);
            if (this.uxDataPerSoortPerRegioStatuutRadioButton.Checked)
                this.uxDataRegioStatuutComboBox.Location = new System.Drawing.Point(this.uxDataRegioStatuutComboBox.Location.X, this.uxDataPerSoortPerRegioStatuutRadioButton.Location.Y);

            // De soort kanten: ecosysteemdiensten (dus beide enkelvoudig)
            if (this.uxDataEcoSysteemdienstenRadioButton.Checked)
                this.mSoort = Sim4Tree.Classes.DataSim4Tree.ResultsData_Soort_enum.Ecosysteemdiensten;
            else
                this.mSoort = Sim4Tree.Classes.DataSim4Tree.ResultsData_Soort_enum.KostenBaten;
            // De soort kanten: per soort (=boomsoort) ... of alles ... of per soort én per regio of statuut
            if (this.uxDataAllesRadioButton.Checked)
                this.mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.Alles;
            else if (this.uxDataPerSoortRadioButton.Checked)
                this.mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerSoort;
            else if (this.uxDataPerRegioStatuutRadioButton.Checked)
            {
                this.mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut;
                this.uxDataRegioStatuutComboBox_SelectedIndexChanged(this.uxDataRegioStatuutComboBox, null); // reset filter
            }
            else if (this.uxDataPerSoortPerRegioStatuutRadioButton.Checked)
            {
                this.mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerSoortPerRegioStatuut;
                this.uxDataRegioStatuutComboBox_SelectedIndexChanged(this.uxDataRegioStatuutComboBox, null); // reset filter
            }

            // The sort list is only rebuilt for a real control event. A call with a null sender
            // updates the fields and the combo box but keeps the current sort order.
            if (sender != null)
                this.BepaalDataSortListBox();
        }

        /// <summary>
        /// Rebuilds the sort choices from the current grouping and time-step option. Clearing drops
        /// any order the user set and leaves nothing selected, so BepaalDataSortButtons then
        /// disables both arrows. Example: all time steps with PerSoortPerRegioStatuut at level 2
        /// gives Jaar, Boomsoort, Zone of bestand, in that order.
        /// </summary>
        private void BepaalDataSortListBox()
        {
            this.uxDataSortListBox.Items.Clear();
            // A year sort only makes sense when every time step is listed. With the final result
            // option there is one year, so no Jaar item is added.
            if (this.uxDataAlleTijdstappenRadioButton.Checked)
                this.uxDataSortListBox.Items.Add(SORTEER_OP_JAAR);
            if (this.mGroepering == Classes.DataSim4Tree.ResultsData_Groepering_enum.PerSoort ||
                this.mGroepering == Classes.DataSim4Tree.ResultsData_Groepering_enum.PerSoortPerRegioStatuut)
                this.uxDataSortListBox.Items.Add(SORTEER_OP_BOOMSOORT);
            if (this.mGroepering == Classes.DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut ||
                this.mGroepering == Classes.DataSim4Tree.ResultsData_Groepering_enum.PerSoortPerRegioStatuut)
            {
                // At level 1 the region item uses the region/statute text, and at every other
                // level the zone/stand text. BepaalDataSortOrderBy treats both texts the same way.
                if (Parameters.Beslissingsniveau == 1)
                    this.uxDataSortListBox.Items.Add(SORTEER_OP_REGIO_OF_STATUUT);
                else
                    this.uxDataSortListBox.Items.Add(SORTEER_OP_ZONE_OF_BESTAND);
            }
            this.BepaalDataSortButtons();
        }

        /// <summary>
        /// Enables the up and down arrows for the selected sort item. With fewer than two items, or
        /// no selection, both are off. Example with three items: index 0 gives down only, index 1
        /// gives both, index 2 gives up only.
        /// </summary>
        private void BepaalDataSortButtons()
        {
            bool up = true, down = true;
            if (this.uxDataSortListBox.Items.Count < 2 || this.uxDataSortListBox.SelectedIndex == -1)
            {
                up = false;
                down = false;
            }
            else
            {
                if (this.uxDataSortListBox.SelectedIndex < 1)
                    up = false;
                if (this.uxDataSortListBox.SelectedIndex >= this.uxDataSortListBox.Items.Count - 1)
                    down = false;
            }
            this.uxDataSortUpToolStripButton.Enabled = up;
            this.uxDataSortDownToolStripButton.Enabled = down;
        }

        /// <summary>
        /// Turns the current list box order into a sort-column string, with the first item sorting
        /// first. Example: Jaar then Boomsoort gives "jaar, spc_name_" followed by the application
        /// language, then the trailing ", " that the loop appends to each item.
        /// </summary>
        private string BepaalDataSortOrderBy()
        {
            string orderby = "";
            foreach (string item in this.uxDataSortListBox.Items)
            {
                if (item == SORTEER_OP_JAAR)
                    orderby += "jaar, ";
                // The species name column is chosen by the configured application language, so the
                // sort follows the language in which species names are shown.
                if (item == SORTEER_OP_BOOMSOORT)
                    orderby += "spc_name_" + Config.Instance.Application_Language + ", ";
                // The region item is written as the literal token %regio% rather than a column
                // name, so the actual region column is not named in this method.
                if (item == SORTEER_OP_REGIO_OF_STATUUT || item == SORTEER_OP_ZONE_OF_BESTAND)
                    orderby += "%regio%, ";
            }
            // Every item appends ", ", so the result is passed to Util.StringDeleteLastPart
            // together with that separator. With an empty list the string stays empty.
            orderby = Util.StringDeleteLastPart(orderby, ", ");
            return orderby;
        }

        /// <summary>
        /// Keeps the arrow buttons in step with the selection, so an arrow is never enabled for a
        /// move past either end of the list.
        /// </summary>
        private void uxDataSortListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BepaalDataSortButtons();
        }

        /// <summary>
        /// Moves the selected sort item one place up; the resulting order is what
        /// BepaalDataSortOrderBy reads.
        /// </summary>
        private void uxDataSortUpToolStripButton_Click(object sender, EventArgs e)
        {
            Util.ListBoxMoveUpOrDownSelectedItem(this.uxDataSortListBox);
        }

        private void uxDataSortDownToolStripButton_Click(object sender, EventArgs e)
        {
            // Passing false selects the downward move of the same helper the up button uses.
            Util.ListBoxMoveUpOrDownSelectedItem(this.uxDataSortListBox, false);
        }
        #endregion
    }
}
