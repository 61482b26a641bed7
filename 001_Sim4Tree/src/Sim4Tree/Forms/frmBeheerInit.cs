/*
 * This form is a wizard step where the user sets an optional yearly cap on periodically felled
 * area and edits two ordered rule lists held in Parameters: felling regime with regeneration, and
 * management of the future generation. The constructor runs ConfigureUI. That fills the read-only
 * summary boxes and the age-distribution chart from DataSim4Tree queries, then calls
 * LoadParameters, which rebuilds the rule lists when needed and draws the felling grid. Both grids
 * are redrawn from their lists, with inserted species header rows marked by index -1 in a hidden
 * column; the toolbar handlers read that hidden column to find the list position of the selected
 * row. Edits go through a frmBosBeheer dialog, then a list update, then a full redraw. CheckForm
 * validates the cap and SaveParameters writes it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;
using Sim4Tree.Classes;
using Sim4Tree.Classes.Utils.Controls;


namespace Sim4Tree.Forms {
    public partial class frmBeheerInit : Forms.frmWizard {

        #region Constantes

        /// <summary>
        /// Text shown in the regeneration column for the afforestation rule when its regeneration
        /// type is Standaard, in place of the regeneration's own text.
        /// </summary>
        const string mNogTeBepalen_string = "Nog te bepalen";

        #endregion

        #region constructor

        /// <summary>
        /// InitializeComponent must run before ConfigureUI, because ConfigureUI fills the controls
        /// it creates and also loads the parameters and draws the felling grid, so the form is
        /// fully populated before it is shown.
        /// </summary>
        public frmBeheerInit() {
            InitializeComponent();
            ConfigureUI();
        }

        #endregion


        #region Private membervariabelen

        /// <summary>
        /// Stays false while ConfigureUI and LoadParameters set control values in code, so the
        /// CheckedChanged and TextChanged events raised then do not reset
        /// Parameters.SimulatieUitgevoerd; it becomes true at the end of ConfigureUI.
        /// </summary>
        private bool mForm_already_shown = false;       // = true als form al in beeld is geweest. Gebruikt bij afhandeling CheckedChanged-event
        /// <summary>
        /// True while ShowKapregimeVerjongingRegels rebuilds the felling grid, so the RowEnter
        /// events raised by Rows.Clear and Rows.Add skip the button logic, which would otherwise
        /// read hidden cells that are not filled yet.
        /// </summary>
        private bool showing_KapregimeVerjongingRegels = false;
        /// <summary>
        /// Same guard for the future-management grid, set by ShowBeheerToekomstRegels.
        /// </summary>
        private bool showing_BeheerToekomstRegels = false;

        #endregion


        #region private: Configureren userinterface (groep van functies)

        //
        // Configureren userinterface
        //

        void ConfigureUI() {
            // The order matters. The summary fields only read Parameters, but
            // ConfigureUIZetBebossingToolStrip must run after LoadParameters, because it queries
            // Parameters.KapregimeVerjongingRegels, which LoadParameters creates when it is null,
            // and it may simulate a click that adds rows to that list.
            ZetWaitCursor();
            ConfigureUIZetGeneralFields();
            ConfigureUIZetTotaleOppervlakte();
            ConfigureUIZetTotaalOppervlakteEchtBos();
            ConfigureUIZetVolumePerHectare();
            ConfigureUIZetTheoretischTeKappenOppervlakte();

            // Fills both the age-distribution chart and its table twin, which the copy button
            // chooses between later.
            ConfigureUIZetLeeftijdsVerdeling();


            // Sets the volume label to mention the start year; on decision level 2 the label has
            // already been hidden by ConfigureUIZetVolumePerHectare, so the text is not seen.
            ConfigureUIZetVolume();

            LoadParameters();

            ConfigureUIZetBebossingToolStrip();

            uxMainTabControl.Focus();

            // From here on, changes to the cap controls count as user edits and invalidate a
            // previous simulation.
            mForm_already_shown = true;
            ZetDefaultCursor();
            // The scenario name is appended with +=, so this must run only once per form, as it
            // does from the constructor.
            this.Text += " - Scenario: " + Parameters.ScenarioNaam;
        }


        /// <summary>
        /// Shows both rule toolbars, sets the step title, writes the multi-line summary of the
        /// selection from the previous step and enables saving the scenario.
        /// </summary>
        void ConfigureUIZetGeneralFields() {

            uxKapregimeVerjongingToolStrip.Visible = true;

            uxBeheerToekomstToolStrip.Visible = true;


            uxStapTitelToolStripTextBox.Text = "Wat-indien vraag stap4: definiëring van beheerscenario’s";

            // Each part goes on its own line via NL(1): region, statute, start year with yield
            // table, and land-use scenario name.
            uxRegiosStatutenTextBox.Text =
                        Parameters.Regio.ToString() + Util_Library.Util.NL(1) +
                        Parameters.Statuut.ToString() + Util_Library.Util.NL(1) +
                        "Startjaar: " + Parameters.StartYear.ToString() + "                         Opbrengsttabel: " +
                        Parameters.YieldTableRegionYear.ToString() + Util_Library.Util.NL(1) +
                        "Scenario voor landgebruik: " + Parameters.ScenarioLandUseName;

            uxToolStripButtonSaveScenario.Enabled = true;
        }


        void ConfigureUIZetTotaleOppervlakte() {
            // Counts area for the current decision level, region, statute and NPH setting, with
            // species and site passed as null.
            double _opp = DataSim4Tree.Instance.PixelsCount(
                                  Parameters.Beslissingsniveau
                                , Parameters.Regio
                                , Parameters.Statuut
                                , Parameters.NPH.NPHtoekennen
                                , null   // Boomsoort
                                , null   // GroeiplaatsCombinatieEnCode
                          );
            // Uses as many decimals as BeslissingsniveauPixelOppervlakteAantalDecimalen gives; for
            // example, with 1 decimal an area of 1234.56 is shown as "1,234.6" in a culture with
            // comma grouping.
            uxTotaalOppTextBox.Text = _opp.ToString("N" + Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen );
            // A zero area turns the box orange-red to flag a selection with no pixels; any other
            // value restores the default colour, so a redisplay clears an earlier warning.
            if (_opp == 0.0) {
                uxTotaalOppTextBox.BackColor = Color.OrangeRed;
            }
            else {
                uxTotaalOppTextBox.BackColor = Control.DefaultBackColor;
            }
        }



        void ConfigureUIZetTotaalOppervlakteEchtBos() {
            // Same query as the total area, but with the extra arguments no felling regime,
            // int.MinValue for the rounded age class and a final true; the label beside the box
            // says waters and open spaces are not counted.
            double _opp = DataSim4Tree.Instance.PixelsCount(
                                  Parameters.Beslissingsniveau
                                , Parameters.Regio
                                , Parameters.Statuut
                                , Parameters.NPH.NPHtoekennen
                                , null   // Boomsoort
                                , null   // GroeiplaatsCombinatieEnCode
                                , null   // Kapregime
                                , int.MinValue   // LeeftijdsklasseAfgerond
                                , true
                          );
            // Formatted and flagged like the total area: orange-red on zero, default colour
            // otherwise.
            uxTotaalOppEchtBosTextBox.Text = _opp.ToString("N" + Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen);
            if (_opp == 0.0) {
                uxTotaalOppEchtBosTextBox.BackColor = Color.OrangeRed;
            }
            else {
                uxTotaalOppEchtBosTextBox.BackColor = Control.DefaultBackColor;
            }
        }


        void ConfigureUIZetVolumePerHectare() {
         
            // The standing volume is shown only for decision level 1 and hidden for level 2; for
            // any other level the controls keep their designer state.
            if (Parameters.IsBeslissingsNiveau1()) {
                ConfigureUIZetVolumePerHectareN1();
            }
            else if (Parameters.IsBeslissingsNiveau2()) {
                ConfigureUIZetVolumePerHectareN2();
            }
        }


        void ConfigureUIZetVolumePerHectareN1() {
            uxVolumePerHectareLabel.Visible = true;
            uxVolumePerHectareLabel2.Visible = true;
            uxVolumePerHectareTextBox.Visible = true;
            
            uxVolumePerHectareLabel.Text = "Volume per hectare (in " + Parameters.StartYear.ToString() + "):";
            // The average initial standing volume in the reference year, for the same selection as
            // the area boxes, shown without decimals.
            uxVolumePerHectareTextBox.Text = DataSim4Tree.Instance.PixelsAvgInitialStandingVolumeInReferenceYear(
                                    Parameters.Beslissingsniveau
                                  , Parameters.Regio
                                  , Parameters.Statuut
                                  , Parameters.NPH.NPHtoekennen
                            ).ToString("N0");
        }


        void ConfigureUIZetVolumePerHectareN2() {
            uxVolumePerHectareLabel.Visible = false;
            uxVolumePerHectareLabel2.Visible = false;
            uxVolumePerHectareTextBox.Visible = false;
        }


        void ConfigureUIZetTheoretischTeKappenOppervlakte() {
            // The theoretical area to fell per year, always shown with two decimals; unlike the
            // area boxes, a zero value is not highlighted.
            double _double = DataSim4Tree.Instance.PixelsTheoretischTeKappenOpp(
                                                      Parameters.Beslissingsniveau
                                                    , Parameters.Regio
                                                    , Parameters.Statuut
                                                    , Parameters.NPH.NPHtoekennen
                                              );
            uxTheoretischTeKappenOppTextBox.Text = _double.ToString("N2");
        }



        void ConfigureUIZetLeeftijdsVerdeling() {
            // Area per age for the whole selection, with species and site set to null, so the
            // chart title's "all species together" applies.
            DataTable _dt = DataSim4Tree.Instance.PixelsCountPerAge(
                                    Parameters.Beslissingsniveau
                                  , Parameters.Regio
                                  , Parameters.Statuut
                                  , Parameters.NPH.NPHtoekennen
                                  , null              // Boomsoort
                                  , null              // GroeiplaatsCombinatieEnCode
                            );

            // The same DataTable feeds both the chart on the first inner tab and the grid on the
            // second.
            DataSim4Tree.Instance.SetAgeDistributionChartAndTable(uxLeeftijdsverdelingChart, uxOppervlaktePerLeeftijdDataGridView, _dt, "");
        }


        void ConfigureUIZetVolume()
        {
            uxVolumePerHectareLabel.Text = "Volume per hectare (in " + Parameters.StartYear.ToString() + "):";
         }

        void ConfigureUIZetBebossingToolStrip()
        {
            // The afforestation button exists only on decision level 1. With a land-use scenario
            // chosen (id above 0), afforestation follows from that scenario, so the button is
            // enabled just long enough for PerformClick to take effect and is then disabled so the
            // user cannot add afforestation by hand.
            if (Parameters.IsBeslissingsNiveau1())
            {
                uxKapregimeVerjongingBebossingToolStripButton.Visible = true;

                // Bij het openen van scenario's mag bebossing beslist worden door het scenario:
                // bepaal het aantal te bebossen ha aan de hand van het scenario

                if (Parameters.ScenarioLandUseId > 0)
                {
                    uxKapregimeVerjongingBebossingToolStripButton.Enabled = true;
                    this.uxKapregimeVerjongingBebossingToolStripButton.PerformClick();
                    uxKapregimeVerjongingBebossingToolStripButton.Enabled = false;
                }
                else if (Parameters.ScenarioLandUseId == 0)
                {
                    // With no land-use scenario, the click is simulated only when the scenario id
                    // differs from the one last handled, so that the click handler removes an
                    // afforestation rule left by the earlier scenario; when the ids are equal the
                    // handler's input dialog is not opened here.
                    if (Parameters.ScenarioLandUseId != Parameters.ScenarioLandUseIdOld)
                    {
                        this.uxKapregimeVerjongingBebossingToolStripButton.PerformClick();
                    }
                    // Left enabled only while the list has no afforestation rule, so at most one
                    // can be added by hand.
                    uxKapregimeVerjongingBebossingToolStripButton.Enabled = (Parameters.KapregimeVerjongingRegels.SpeciesExistsInList(Bebossing.Instance.Bebossing_SpeciesId) == false);
                }
            }
            else
            {
                uxKapregimeVerjongingBebossingToolStripButton.Visible = false;
            }
        }

        #endregion

        #region protected override: Uitvoeren functionaliteit waarbij de gebruiker op <Volgende> klikt

        //
        // Uitvoeren functionaliteit waarbij de gebruiker op <Volgende> klikt
        //

        protected override bool CheckForm() {
            // The cap is checked only when the cap radio button is on. The message is prepared up
            // front but shown only when a check fails. The checks run in order: empty text,
            // non-numeric text, negative value. Zero and fractional values pass, since only values
            // below 0 are rejected.
            bool form_input_ok = true;
            String bericht = "";

            //
            // Checken maximaal periodisch gekapte oppervlakte
            //

            if (uxMaxGekapteOppervlakteRadioButton.Checked) {
                bericht = "Fout: u hebt gekozen voor een grens te plaatsen op de 'maximale periodisch gekapte oppervlakte', maar u hebt het aantal ha/jaar foutief opgegeven (dit moet een geheel, positief getal zijn)";
                if (uxMaxGekapteOppervlakteTextBox.Text.Trim() == "") {
                    form_input_ok = false;
                }
                else if (Util_Library.Util.CheckIsDouble(uxMaxGekapteOppervlakteTextBox.Text.Trim()) == false) {
                    form_input_ok = false;
                }
                else if (System.Convert.ToDouble(uxMaxGekapteOppervlakteTextBox.Text.Trim()) < 0) {
                    form_input_ok = false;
                }
            }

            // Resets the cursor and shows the error only on failure; the return value tells the
            // wizard whether it may move on.
            CheckFormToonBericht(form_input_ok, bericht);

            return form_input_ok;
        }
        #endregion

        #region private: Functionaliteit

        //
        // Functionaliteit
        //

        private void CheckFormToonBericht(bool form_input_ok, String bericht) {
            // The cursor is restored before the modal error box so the user does not see a wait
            // cursor while reading it.
            if (form_input_ok == false) {
                ZetDefaultCursor();
                new B2BMessageBox(bericht).ToonError();
            }
        }

        private void ZetWaitCursor() {
            // The cursor is set before DoEvents so the wait cursor appears before the slow work
            // that follows. DoEvents also lets any queued window messages, such as clicks, be
            // handled before this returns.
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
        }

        private void ZetDefaultCursor() {
            // Pending messages are processed while the wait cursor is still showing, and only then
            // is the normal cursor restored.
            Application.DoEvents();
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Protected override

        //
        // Protected override
        //

        protected override void SaveParameters() {
            // The flag is stored first and decides what goes into the hectare value.
            Parameters.MaxGekapteOppervlakteBegrensd = uxMaxGekapteOppervlakteRadioButton.Checked;
            if (Parameters.MaxGekapteOppervlakteBegrensd) {
                Parameters.MaxGekapteOppervlakteHaPerJaar = Math.Round(Convert.ToDouble(uxMaxGekapteOppervlakteTextBox.Text.Trim()),4);
            }
            else {
                // Without a cap, INT_LARGEST_NEGATIVE_VALUE is stored as a marker, and
                // LoadParameters tests for it.
                Parameters.MaxGekapteOppervlakteHaPerJaar = Util_Library.Util.INT_LARGEST_NEGATIVE_VALUE;
            }
        }

        protected override void LoadParameters() {
            // Restores the form size and position kept in Parameters.
            Size = Parameters.FormSize;
            Location = Parameters.FormLocation;

            //
            // Uitlezen Maximale periodisch gekapte oppervlakte
            //

            uxMaxGekapteOppervlakteRadioButton.Checked = Parameters.MaxGekapteOppervlakteBegrensd;
            // The radio button is set before the text because its CheckedChanged handler clears
            // the box whenever the cap is off. The stored value is shown only when it is capped
            // and not the no-cap marker; for example, 12.34567 is shown as "12.3457".
            if (Parameters.MaxGekapteOppervlakteBegrensd && (Parameters.MaxGekapteOppervlakteHaPerJaar != Util_Library.Util.INT_LARGEST_NEGATIVE_VALUE)) {
                uxMaxGekapteOppervlakteTextBox.Text = Math.Round(Parameters.MaxGekapteOppervlakteHaPerJaar, 4).ToString();
            }
            else {
                uxMaxGekapteOppervlakteTextBox.Text = "";
            }

            //
            // Genereren der Kapregime/Verjonging en Beheer/Bedrijfstijd-grids
            //
            bool isGeladenScenario = Parameters.IsGeladenScenario; //anders worden bij openen van een scenario alvast nieuwe regels gegenereerd. Daardoor later problemen.
            
            // The felling list is rebuilt with defaults when there is none yet, when region,
            // statute or model changed outside a loaded scenario, or when the NPH setting changed.
            // In every other case the user's earlier rules are kept.
            if ((Parameters.KapregimeVerjongingRegels == null) || (Parameters.Regio_Statuut_Model_Gewijzigd && !isGeladenScenario) || Parameters.NPH_Gewijzigd) {
                Parameters.KapregimeVerjongingRegels = new KapregimeVerjongingRegels(create_default_list: true);
            }

            // The future-management list follows the same rule, so both lists are reset together.
            if ((Parameters.BeheerToekomstRegels == null) || (Parameters.Regio_Statuut_Model_Gewijzigd && !isGeladenScenario) || Parameters.NPH_Gewijzigd) {
                Parameters.BeheerToekomstRegels = new BeheerToekomstRegels(create_default_list: true);
            }

            // Clearing both change flags means that returning to this step later keeps the rules
            // instead of regenerating them again.
            Parameters.Regio_Statuut_Model_Gewijzigd = false;
            Parameters.NPH_Gewijzigd = false;

            //
            // Tonen van Kapregime/Verjonging
            //

            ShowKapregimeVerjongingRegels();
        }
        #endregion

        #region Private: Events contentsveranderingen

        //
        // Events contentsveranderingen
        //

        private void uxGeenGrensRadioButton_CheckedChanged(object sender, EventArgs e) {
            // Both radio buttons share this handler. The cap box is usable only while the cap
            // option is chosen, and disabling it clears the text, so switching the cap back on
            // starts from an empty box. The Clear also raises TextChanged.
            uxMaxGekapteOppervlakteTextBox.Enabled = uxMaxGekapteOppervlakteRadioButton.Checked;
            if (uxMaxGekapteOppervlakteTextBox.Enabled == false) {
                uxMaxGekapteOppervlakteTextBox.Clear();
            }

            if (mForm_already_shown) {      // RadioButtons kunnen nog in code worden veranderd als form nog niet verschenen is. Dan moet simulatie niet terug op "uitgevoerd = false" komen te staan
                Parameters.SimulatieUitgevoerd = false;
            }

        }

        private void uxMaxGekapteOppervlakteTextBox_TextChanged(object sender, EventArgs e) {
            // Any edit of the cap after the form has been shown means earlier simulation results
            // no longer match.
            if (mForm_already_shown) {
                Parameters.SimulatieUitgevoerd = false;
            }
        }
        #endregion

        #region private: Events lees-only contents veranderd (bijv. kopieren naar clipboard)

        //
        // Events lees-only contents veranderd (bijv. kopieren naar clipboard)
        //

        private void uxLeeftijdsverdelingCopyToClipboardButton_Click(object sender, EventArgs e) {
            ZetWaitCursor();

            // Inner tab 0 holds the chart and the other tab the table, so the copy follows
            // whatever the user is looking at.
            if (uxLeeftijdsverdelingTabControl.SelectedIndex == 0) {
                Util_Library.Util.ChartCopyToClipboard(uxLeeftijdsverdelingChart);
            }
            else {
                Util_Library.Util.DataGridViewCopyToClipboard(uxOppervlaktePerLeeftijdDataGridView);
            }
            ZetDefaultCursor();
            
        }
        #endregion

        #region KapregimeVerjonging private helper functions

        //
        // KapregimeVerjonging private helper functions
        //

        private void KapregimeVerjongingSetToolstripbuttonsEnabled(int row) {
            // The hidden index is the list position of the rule, or -1 for a species header row.
            // Header rows and rows whose rule has SpeciesId 90 or more count as invisible, and for
            // those the RestStandaard cell is not read.
            int _regelindex = Convert.ToInt32(uxKapregimeVerjongingDataGridView["uxKapregimeVerjongingRegelindexColumn", row].Value);
            bool _field_invisible = (_regelindex == -1) || ((Parameters.KapregimeVerjongingRegels.List[_regelindex].SpeciesId >= 90) == true);
            bool _RestStandaard = false;
            if (!_field_invisible) {
                _RestStandaard = (bool)uxKapregimeVerjongingDataGridView["uxKapregimeVerjongingRegelRestStandaardColumn", row].Value;
            }
            // A rest (standard) row can only be detailed, which adds a more specific rule for that
            // species. A detail row can be shown or changed and removed. Invisible rows enable
            // neither.
            bool _field_editable = (!_field_invisible) && (_RestStandaard == false);
            uxKapregimeVerjongingDetaillerenToolStripButton.Enabled = (_RestStandaard == true) && (!_field_invisible);
            uxKapregimeVerjongingWijzigToolStripButton.Enabled = (_field_editable == true);
            // Removal is also allowed for a row that is not invisible and whose rule belongs to
            // the afforestation species, even when it is a rest row.
            uxKapregimeVerjongingVerwijderToolStripButton.Enabled = (_field_editable == true) || ((_field_invisible == false) && (Parameters.KapregimeVerjongingRegels.List[_regelindex].SpeciesId == Bebossing.Instance.Bebossing_SpeciesId));

            if (_field_editable == true) {
                bool _up_enabled;
                // Row 0 and row 1 can never move up. Moving up is allowed only when the row above
                // is itself a detail, not a header and not a rest row. For example, with rows 0
                // header Oak, 1 Oak detail A, 2 Oak detail B and 3 Oak rest, row 2 may move up but
                // not down, and row 1 may move down only.
                if (row <= 1) {
                    _up_enabled = false;
                }
                else {
                    _up_enabled = (Convert.ToInt32(uxKapregimeVerjongingDataGridView["uxKapregimeVerjongingRegelindexColumn", row - 1].Value) != -1) && ((bool)uxKapregimeVerjongingDataGridView["uxKapregimeVerjongingRegelRestStandaardColumn", row - 1].Value == false);
                }
                bool _down_enabled;
                // The last grid row has no row below it to swap with.
                if (row >= (uxKapregimeVerjongingDataGridView.Rows.Count - 1)) {
                    _down_enabled = false;
                }
                else {
                    _down_enabled = (Convert.ToInt32(uxKapregimeVerjongingDataGridView["uxKapregimeVerjongingRegelindexColumn", row + 1].Value) != -1) && ((bool)uxKapregimeVerjongingDataGridView["uxKapregimeVerjongingRegelRestStandaardColumn", row + 1].Value == false);
                }

                uxKapregimeVerjongingMoveUpToolStripButton.Enabled = _up_enabled;
                uxKapregimeVerjongingMoveDownToolStripButton.Enabled = _down_enabled;
            }
            else {
                // Headers, rest rows and invisible rows can never be reordered.
                uxKapregimeVerjongingMoveUpToolStripButton.Enabled = false;
                uxKapregimeVerjongingMoveDownToolStripButton.Enabled = false;
            }
        }


        #endregion

        #region KapregimeVerjonging Events gereageerd wordt op contentsveranderingen

        //
        // KapregimeVerjonging Events gereageerd wordt op contentsveranderingen
        //

        private void uxKapregimeVerjongingDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e) {
            if (!showing_KapregimeVerjongingRegels) {      // Tijdens het opbouwen van de grid wordt dit event genegeerd
                KapregimeVerjongingSetToolstripbuttonsEnabled(e.RowIndex);
            }
        }
        #endregion

        #region KapregimeVerjonging private functies

        //
        // KapregimeVerjonging private functies
        //

        private void ShowKapregimeVerjongingRegels() {

            // The grid is rebuilt completely from Parameters.KapregimeVerjongingRegels. Each rule
            // gets one row. Before the first detail rule of a new species, an extra header row
            // carries the species name and index -1, and the detail rows after it get a " \ "
            // prefix until that species' rest rule. For example, the list Oak detail, Oak rest,
            // Beech rest gives the rows "Oak"(-1), " \ Oak"(0), " \ Oak"(1, "(rest)") and
            // "Beech"(2).
            ZetWaitCursor();

            showing_KapregimeVerjongingRegels = true;

            // Onthoud huidige rij
            int current_row = Util_Library.Util.DataGridViewCurrentRow(uxKapregimeVerjongingDataGridView);

            // Clear grid
            uxKapregimeVerjongingDataGridView.Rows.Clear();

            // Lets the emptied grid repaint before the rows are filled.
            Application.DoEvents();

            int _index = 0;
            int _varietal_regelindex = 0;
            string _varietal_string = "";
            int _species;
            int _species_previous = int.MinValue;
            // DoEvents after each added row keeps the window responsive for long lists, at the
            // cost of a repaint per row.
            foreach (KapregimeVerjongingRegel _kapregimeVerjongingRegel in Parameters.KapregimeVerjongingRegels.List) {
                uxKapregimeVerjongingDataGridView.Rows.Add();
                Application.DoEvents();
                _species = _kapregimeVerjongingRegel.SpeciesId;
                // Eventueel eerst lege regel-met-species-aanduiding tekenen
                if (_kapregimeVerjongingRegel.RestStandaard == false) {
                    if (_species != _species_previous) {
                        uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingRegelindexColumn"].Value = "-1";   // Dit is de teken voor "Dit is een speciesregel"
                        uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingSpeciesNameColumn"].Value = _kapregimeVerjongingRegel.SpeciesName;
                        _varietal_string = " \\ ";
                        uxKapregimeVerjongingDataGridView.Rows.Add();

                        _index++;
                    }
                }

                // The hidden index holds the list position, not the grid row, because header rows
                // shift grid rows against list positions; the toolbar handlers depend on this.
                uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingRegelindexColumn"].Value = _varietal_regelindex.ToString();
                uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingRegelRestStandaardColumn"].Value = _kapregimeVerjongingRegel.RestStandaard;

                uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingSpeciesNameColumn"].Value = _varietal_string + _kapregimeVerjongingRegel.SpeciesName;
                if ((_kapregimeVerjongingRegel.Subregio != null) && (_kapregimeVerjongingRegel.RestStandaard == false)) {
                    if (_kapregimeVerjongingRegel.Subregio.RegioType != Regio.RegioType_enum.HeelHetGebied) {       // Meest regels zullen HeelHetGebied zijn, die tonen we niet
                        uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingSubregioColumn"].Value = _kapregimeVerjongingRegel.Subregio.ToString();
                    }

                }
                else if ((_kapregimeVerjongingRegel.RestStandaard == true) && (_species == _species_previous)) {
                    // A rest rule right after details of the same species is labelled "(rest)"; a
                    // species that has only a rest rule gets no header and no label.
                    uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingSubregioColumn"].Value = "(rest)";
                }
                if (_kapregimeVerjongingRegel.Substatuut != null) {
                    uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingSubstatuutColumn"].Value = _kapregimeVerjongingRegel.Substatuut.ToString();
                }
                if (_kapregimeVerjongingRegel.Boniteit != null) {
                    uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingBoniteitColumn"].Value = _kapregimeVerjongingRegel.Boniteit.ToString();
                }
                // Selection percentages of 100 are left blank; for example, 40 is shown as "40%".
                if (_kapregimeVerjongingRegel.ProcentSelectie != 100) {
                    uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingProcentSelectieColumn"].Value = _kapregimeVerjongingRegel.ProcentSelectie.ToString("N0") + "%";
                }


                // Negative hectare counts are shown as "(overlap)" instead of a number.
                if (_kapregimeVerjongingRegel.AantalHectaren >= 0) {
                    uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingAantalHectarenColumn"].Value =
                                                                System.Convert.ToDouble(_kapregimeVerjongingRegel.AantalHectaren)
                                                                .ToString(
                                                                    "N" + Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen
                                                                );
                }
                else {
                    uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingAantalHectarenColumn"].Value = "(overlap)";
                }

                // Met if hieronder wordt voorkomen dat deze tekst in de regel wordt geplaatst "Voorziening voor bebossing"
                if ((_kapregimeVerjongingRegel.Beheer != null) && (_species < Bebossing.Instance.Bebossing_SpeciesId)) {
                    uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingBeheerColumn"].Value = _kapregimeVerjongingRegel.Beheer.ToString();
                }
                if ((_kapregimeVerjongingRegel.Bedrijfstijd != null) && (_species < Bebossing.Instance.Bebossing_SpeciesId)) {   // idem
                    string _temp = _kapregimeVerjongingRegel.Bedrijfstijd.ToString();
                    // For a standard rotation the species' default length is added, for example "
                    // (80 jaar)" for 80; when that default is 0 the cell stays empty.
                    if (_kapregimeVerjongingRegel.Bedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.Standaard) {
                        if (_kapregimeVerjongingRegel.SpeciesStandaardBedrijfstijd != 0) {
                            _temp += " (" + _kapregimeVerjongingRegel.SpeciesStandaardBedrijfstijd.ToString() + " jaar)";
                        }
                        else {
                            _temp = "";
                        }
                    }
                    uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingBedrijfstijdColumn"].Value = _temp;
                }

                // Verjonging
                if ((_kapregimeVerjongingRegel.Verjonging != null) && (_species < AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_OpenPlek)) {
                    if ((_species == Bebossing.Instance.Bebossing_SpeciesId) && (_kapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.Standaard)) {
                        uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingVerjongingColumn"].Value = mNogTeBepalen_string;
                    }
                    else {
                        uxKapregimeVerjongingDataGridView.Rows[_index].Cells["uxKapregimeVerjongingVerjongingColumn"].Value = _kapregimeVerjongingRegel.Verjonging.ToString();
                    }
                }

                _index++;

                // Counts only real rules, so header rows never take up a list position.
                _varietal_regelindex++;
                _species_previous = _species;
                // The prefix ends after a rest rule, so the next species starts unindented.
                if (_kapregimeVerjongingRegel.RestStandaard) {
                    _varietal_string = "";
                }
            }

            // The old selection is restored only if that row still exists, for example not after a
            // removal that shortened the grid. The button states are set directly because RowEnter
            // is still being ignored at this point.
            if ((current_row > -1) && (uxKapregimeVerjongingDataGridView.RowCount > current_row)) {
                Util_Library.Util.DataGridViewSetCurrentRow(uxKapregimeVerjongingDataGridView, current_row);
                KapregimeVerjongingSetToolstripbuttonsEnabled(current_row);
            }

            // From here on, RowEnter updates the buttons again.
            showing_KapregimeVerjongingRegels = false;

            ZetDefaultCursor();
        }
        #endregion

        #region KapregimeVerjonging Functionaliteit private functie's

        //
        // KapregimeVerjonging Functionaliteit private functie's
        //

        private int KapregimeVerjongingRegelindex(int current_row) {
            // Turns the hidden cell text back into a list position; a header row gives -1.
            return Convert.ToInt16(uxKapregimeVerjongingDataGridView["uxKapregimeVerjongingRegelindexColumn", current_row].Value.ToString());
        }


        /// <summary>
        /// Returns the list position of the first row whose species cell equals name exactly, or -1
        /// when there is none. Detail rows carry the " \ " prefix, so they only match when that
        /// prefix is part of name.
        /// </summary>
        private int KapregimeVerjongingRegelindex_name(string name) {
            int _regelindex = -1;

            foreach (DataGridViewRow _row in uxKapregimeVerjongingDataGridView.Rows) {
                if (_row.Cells["uxKapregimeVerjongingSpeciesNameColumn"].Value.ToString().Equals(name)) {
                    _regelindex = KapregimeVerjongingRegelindex(_row.Index);
                    break;
                }
            }
            return _regelindex;
        }

        #endregion

        #region KapregimeVerjonging toolstripbutton- en grid-events - geactiveerd door gebruiker

        //
        // KapregimeVerjonging toolstripbutton- en grid-events - geactiveerd door gebruiker
        //

        private void uxKapregimeVerjongingDetaillerenToolStripButton_Click(object sender, EventArgs e) {
            // Handles the Detailleren button, the Wijzig button and double-clicks; the sender
            // decides whether a new detail is added or the existing rule is changed. After the
            // dialog closes with OK, the rule is written to the felling list, species named by its
            // regeneration are given future-management rules, and the felling grid is redrawn.
            string actie = "KapregimeVerjonging";

            int current_row = Util_Library.Util.DataGridViewCurrentRow(uxKapregimeVerjongingDataGridView);
            // With no selected row there is nothing to edit.
            if (current_row <= -1) {
                return;
            }
            // This relies on the selected row not being a header, which the button states ensure
            // because headers enable neither button.
            int _regelindex = KapregimeVerjongingRegelindex(current_row);

            // The dialog receives the selected felling rule and null for the future-management
            // rule; its result is read back through its KapregimeVerjongingRegel property.
            frmBosBeheer _frmDetailleren = new frmBosBeheer(actie, Parameters.KapregimeVerjongingRegels.List[_regelindex], null);
            if (_frmDetailleren.ShowDialog() == DialogResult.OK) {       // Verwacht DialogResult.OK of DialogResult.Cancel
                ZetWaitCursor();

                //
                // Toevoegen aan of bewerken van KapregimeVerjongingRegels.List
                //

                if (sender == uxKapregimeVerjongingDetaillerenToolStripButton) {
                    // When detailing, SetRestStandaard decides whether the returned rule is still
                    // a rest rule; the test below branches on that result.
                    _frmDetailleren.KapregimeVerjongingRegel.SetRestStandaard();
                }
                else {          // = uxKapregimeVerjongingWijzigToolStripButton.Click
                    _frmDetailleren.KapregimeVerjongingRegel.RestStandaard = false;
                }
                // A rule that is still a rest rule, or any change made through Wijzig, replaces
                // the rule at the same position.
                if ((_frmDetailleren.KapregimeVerjongingRegel.RestStandaard) || (sender == uxKapregimeVerjongingWijzigToolStripButton)) {
                    Parameters.KapregimeVerjongingRegels.Update(_regelindex, _frmDetailleren.KapregimeVerjongingRegel);
                }
                else {
                    // A real new detail gets its own area computed and is inserted next to the
                    // species' rules; then the rest rule's area is recomputed for what is left
                    // over.
                    _frmDetailleren.KapregimeVerjongingRegel.AantalHectarenUpdate();
                    Parameters.KapregimeVerjongingRegels.AddDetail(_regelindex, _frmDetailleren.KapregimeVerjongingRegel);
                    Parameters.KapregimeVerjongingRegels.SetAantalHectarenVoorRestStandaard(_frmDetailleren.KapregimeVerjongingRegel.SpeciesId);
                }

                //Voeg de species toe aan beheer toekomstige generatie
                if (_frmDetailleren.KapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.Standaard) {
                    int _species = _frmDetailleren.KapregimeVerjongingRegel.SpeciesId;
                    if (_species != int.MinValue && !Parameters.BeheerToekomstRegels.SpeciesExistsInList(_species)) {
                        BeheerToekomstRegel _beheerToekomstRegelRest = new BeheerToekomstRegel(_species);

                        Parameters.BeheerToekomstRegels.List.Add(_beheerToekomstRegelRest);
                    }
                }
                // Regeneration by one other species adds that species.
                if (_frmDetailleren.KapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoort1) {
                    var species = _frmDetailleren.KapregimeVerjongingRegel.Verjonging.AndereSoort1SpeciesId;
                    if (!Parameters.BeheerToekomstRegels.SpeciesExistsInList(species)) {
                        BeheerToekomstRegel beheerToekomstRegelRest = new BeheerToekomstRegel(species);

                        Parameters.BeheerToekomstRegels.List.Add(beheerToekomstRegelRest);
                    }
                }
                // Regeneration by several other species adds each of them.
                if (_frmDetailleren.KapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoortMeerdere) {
                    foreach (int species in _frmDetailleren.KapregimeVerjongingRegel.Verjonging.AndereSoortMeerdereSpeciesIdList ) { 
                        if (!Parameters.BeheerToekomstRegels.SpeciesExistsInList(species)) {
                            BeheerToekomstRegel beheerToekomstRegelRest = new BeheerToekomstRegel(species);

                            Parameters.BeheerToekomstRegels.List.Add(beheerToekomstRegelRest);
                        }
                    }
                }
                // Regeneration by another land use adds each species id of that land use.
                if (_frmDetailleren.KapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AnderLandgebruik) {
                    foreach (int species in _frmDetailleren.KapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList) {
                        if (!Parameters.BeheerToekomstRegels.SpeciesExistsInList(species)) {
                            BeheerToekomstRegel beheerToekomstRegelRest = new BeheerToekomstRegel(species);

                            Parameters.BeheerToekomstRegels.List.Add(beheerToekomstRegelRest);
                        }
                    }
                }

                //Bij gekozen verjongingstype anderlandgebruik, anderesoort1 en anderesoortmeerdere, is de soort die gekapt wordt niet meer opgenomen in 
                //het landoppervlak. Zet daarom de waarde NotReplanted voor de ingevoerde species.
                if ((_frmDetailleren.KapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AnderLandgebruik)
                    || (_frmDetailleren.KapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoort1)
                    || (_frmDetailleren.KapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoortMeerdere)  ) { 
                    Parameters.KapregimeVerjongingRegels.SpeciesWillNotBeReplanted(_frmDetailleren.KapregimeVerjongingRegel.SpeciesId);
                }

                // A detail of the felling list is copied into the future-management list under the
                // same species, with the same subregion, statute, site and percentage, unless such
                // a detail already exists there.
                if ((_frmDetailleren.KapregimeVerjongingRegel.RestStandaard == false) && !Parameters.BeheerToekomstRegels.DetailExistsInList(
                    _frmDetailleren.KapregimeVerjongingRegel.SpeciesId, _frmDetailleren.KapregimeVerjongingRegel.Subregio, _frmDetailleren.KapregimeVerjongingRegel.Substatuut, _frmDetailleren.KapregimeVerjongingRegel.Boniteit, _frmDetailleren.KapregimeVerjongingRegel.ProcentSelectie)) {

                    // A result of -99 means the species has no rest rule in the future-management
                    // list, and then no detail is added.
                    int regelindex_rest = Parameters.BeheerToekomstRegels.SearchRestStandaard(_frmDetailleren.KapregimeVerjongingRegel.SpeciesId);
                    if (regelindex_rest != -99) {
                        BeheerToekomstRegel beheerToekomstRegel_nieuwedetail = new BeheerToekomstRegel(_frmDetailleren.KapregimeVerjongingRegel.SpeciesId);
                        beheerToekomstRegel_nieuwedetail.RestStandaard = false;
                        // The subregion, statute and site are passed through DeepClone instead of
                        // being assigned directly from the felling rule.
                        beheerToekomstRegel_nieuwedetail.Subregio = Util_Library.Util.DeepClone(_frmDetailleren.KapregimeVerjongingRegel.Subregio);
                        beheerToekomstRegel_nieuwedetail.Substatuut = Util_Library.Util.DeepClone(_frmDetailleren.KapregimeVerjongingRegel.Substatuut);
                        beheerToekomstRegel_nieuwedetail.Boniteit = Util_Library.Util.DeepClone(_frmDetailleren.KapregimeVerjongingRegel.Boniteit);
                        beheerToekomstRegel_nieuwedetail.ProcentSelectie = _frmDetailleren.KapregimeVerjongingRegel.ProcentSelectie;

                        Parameters.BeheerToekomstRegels.AddDetail(regelindex_rest, beheerToekomstRegel_nieuwedetail);
                    }
                }


                // Only the felling grid is redrawn here; the future-management grid is rebuilt
                // when its tab is selected.
                ShowKapregimeVerjongingRegels();
            }

        }



        private void uxKapregimeVerjongingVerwijderToolStripButton_Click(object sender, EventArgs e) {
            // The list position is looked up before the check on current_row; a header row gives
            // -1 and is not removed.
            if (uxKapregimeVerjongingDataGridView.Rows.Count > 0) {
                int current_row = Util_Library.Util.DataGridViewCurrentRow(uxKapregimeVerjongingDataGridView);
                int regelindex = KapregimeVerjongingRegelindex(current_row);
                if ((current_row > -1) && (regelindex > -1)) {
                    // Removing the afforestation rule enables the afforestation button again so a
                    // new one can be created.
                    if (Parameters.KapregimeVerjongingRegels.List[regelindex].SpeciesId == Bebossing.Instance.Bebossing_SpeciesId) {
                        uxKapregimeVerjongingBebossingToolStripButton.Enabled = true;

                    }
                    // Removal changes the scenario, so the simulation is marked as not run and the
                    // grid is rebuilt, which also renumbers the hidden indexes.
                    Parameters.KapregimeVerjongingRegels.RemoveAt(regelindex);
                    Parameters.SimulatieUitgevoerd = false;
                    ShowKapregimeVerjongingRegels();
                }
            }
        }


        /// <summary>
        /// Moves the rule in the list and then moves the grid row in place instead of rebuilding
        /// the grid. The call passes update_regelindex: true because the hidden index cells must
        /// stay in step with the list. The button states limit this to detail rows whose neighbour
        /// is also a detail.
        /// </summary>
        private void uxKapregimeVerjongingMoveUpToolStripButton_Click(object sender, EventArgs e) {
            if (uxKapregimeVerjongingDataGridView.Rows.Count > 0) {
                int current_row = Util_Library.Util.DataGridViewCurrentRow(uxKapregimeVerjongingDataGridView);
                int regelindex = KapregimeVerjongingRegelindex(current_row);
                if ((current_row > -1) && (regelindex > -1)) {
                    Parameters.KapregimeVerjongingRegels.MoveUp(regelindex);
                    Parameters.SimulatieUitgevoerd = false;
                    Util_Library.Util.DataGridViewMoveRow(uxKapregimeVerjongingDataGridView, current_row, current_row - 1, update_regelindex: true);
                }
            }
        }


        /// <summary>
        /// Mirror of moving up: the list and the grid row move one step down together.
        /// </summary>
        private void uxKapregimeVerjongingMoveDownToolStripButton_Click(object sender, EventArgs e) {
            if (uxKapregimeVerjongingDataGridView.Rows.Count > 0) {
                int current_row = Util_Library.Util.DataGridViewCurrentRow(uxKapregimeVerjongingDataGridView);
                int regelindex = KapregimeVerjongingRegelindex(current_row);
                if ((current_row > -1) && (regelindex > -1)) {
                    Parameters.KapregimeVerjongingRegels.MoveDown(regelindex);
                    Parameters.SimulatieUitgevoerd = false;
                    Util_Library.Util.DataGridViewMoveRow(uxKapregimeVerjongingDataGridView, current_row, current_row + 1, update_regelindex: true);
                }
            }
        }


        /// <summary>
        /// Both grids' copy buttons use this handler, and the sender picks the grid.
        /// </summary>
        private void uxKapregimeVerjongingCopyGridToClipboardToolStripButton_Click(object sender, EventArgs e)
        {
            ZetWaitCursor();
            if (sender == uxKapregimeVerjongingCopyGridToClipboardToolStripButton) {
                Util_Library.Util.DataGridViewCopyToClipboard(uxKapregimeVerjongingDataGridView);
            }
            else {
                Util_Library.Util.DataGridViewCopyToClipboard(uxBeheerToekomstDataGridView);
            }
            ZetDefaultCursor();
        }
      
        /// <summary>
        /// Both refresh buttons use this handler; the sender picks which grid is rebuilt.
        /// </summary>
        private void uxKapregimeVerjongingVernieuwenToolStripButton_Click(object sender, EventArgs e) {
            if (sender == uxKapregimeVerjongingVernieuwenToolStripButton) {
                ShowKapregimeVerjongingRegels();
            }
            else {
                ShowBeheerToekomstRegels();
            }
        }


        /// <summary>
        /// Handles afforestation for four cases. With a land-use scenario and no afforestation
        /// rule, the rule is generated from the scenario. With a land-use scenario that changed,
        /// the old rule is replaced. With no land-use scenario after a change, the old rule is
        /// removed. With no land-use scenario and no change, the user is asked for hectares. Each
        /// call first sets ManagementScenarioDefined to 0.
        /// </summary>
        private void uxKapregimeVerjongingBebossingToolStripButton_Click(object sender, EventArgs e) {
            string _waarde = "";
            Parameters.ManagementScenarioDefined = 0;

            if ((Parameters.ScenarioLandUseId > 0) & !Parameters.KapregimeVerjongingRegels.SpeciesExistsInList(Bebossing.Instance.Bebossing_SpeciesId))    // landgebruikscenario gekozen, nog geen bebossing in de lijst
            {
                KapregimeVerjongingBebossing_functionBebossenLUC();
            }
            else if ((Parameters.ScenarioLandUseId > 0) & Parameters.KapregimeVerjongingRegels.SpeciesExistsInList(Bebossing.Instance.Bebossing_SpeciesId))
            {
                if (Parameters.ScenarioLandUseIdOld != Parameters.ScenarioLandUseId)    // kies een ander scenario en het landgebruik wordt aangepast
                {
                    // The afforestation rule is found through its name as shown in the grid, so
                    // this depends on the grid having been drawn from the current list.
                    int regelindex = KapregimeVerjongingRegelindex_name("Voorziening voor bebossing");
                    Parameters.KapregimeVerjongingRegels.RemoveAt(regelindex);
                    Parameters.SimulatieUitgevoerd = false;

                    // The grid is redrawn before regenerating, so that row positions match the
                    // shortened list.
                    ShowKapregimeVerjongingRegels();
                    KapregimeVerjongingBebossing_functionBebossenLUC();
                }
            }
            else if (Parameters.ScenarioLandUseId == 0) 
                { 
                if (Parameters.ScenarioLandUseIdOld != Parameters.ScenarioLandUseId)    // kies een ander scenario
                {
                    if (Parameters.KapregimeVerjongingRegels.SpeciesExistsInList(Bebossing.Instance.Bebossing_SpeciesId))   // bebossing van het vorige scenario moet verwijderd worden
                    {
                        int regelindex = KapregimeVerjongingRegelindex_name("Voorziening voor bebossing");
                        Parameters.KapregimeVerjongingRegels.RemoveAt(regelindex);
                        Parameters.SimulatieUitgevoerd = false;

                        ShowKapregimeVerjongingRegels();
                    }
                }
                else if (Util_Library.Util.InputBox("Bebossing"
                                         , "Aantal hectaren nieuw bos:"
                                         , ref _waarde
                                         , Config.Instance.Application_Language) == DialogResult.OK)
                {

                    // An empty answer or a cancelled dialog changes nothing.
                    if (_waarde != "")
                    {
                        if (Util_Library.Util.CheckIsDouble(_waarde)) {
                            // The area is rounded to the pixel-area decimals; for example,
                            // "12.3456" with 2 decimals becomes 12.35.
                            double opp = Math.Round(Convert.ToDouble(_waarde),Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen);
                            ZetWaitCursor();
                            ZetDefaultCursor();
                            double bebosOpp = KapregimeVerjongingBebossing_function(opp);

                            string message = bebosOpp.ToString()+ " hectaren nieuw bos virtueel gecreëerd." + Util_Library.Util.NL(2);

                            // For the three named management scenarios the message says that
                            // species and management are already set; otherwise it asks the user
                            // to use Detailleren.
                            if (Parameters.ScenarioNaam == "Nature management" | Parameters.ScenarioNaam == "BAU management" | Parameters.ScenarioNaam == "Production management")
                            {
                             message += "Boomsoorten en management zijn reeds bepaald. Niet nodig om verder te detailleren.";
                            }
                            else
                            {
                             message +="Klik op <Detailleren> om de boomsoorten hierin te bepalen.";
                            }
                            new B2BMessageBox(message).ToonBericht();
                        }
                        else {
                            ZetDefaultCursor();
                            new B2BMessageBox("Error: '" + _waarde + "' is geen getal.").ToonError();
                        }

                    }

                }
            }
            // The id just handled is recorded, so the next call only reacts when the land-use
            // scenario changes again.
            Parameters.ScenarioLandUseIdOld = Parameters.ScenarioLandUseId;

            // automatisch detailleren als het om de managementscenario's BAU, Production, Nature management gaat

            if (Parameters.ScenarioNaam =="BAU management"|Parameters.ScenarioNaam =="Nature management"|Parameters.ScenarioNaam =="Production management"){
                this.uxKapregimeVerjongingDetaillerenToolStripButton.PerformClick();
                
            }
        }


        private double KapregimeVerjongingBebossing_function(double aantalHectarenBebossing) {
            // Any earlier simulation output and afforestation pixels are discarded before new
            // pixels are generated for the region and statute.
            Parameters.SimulatieUitgevoerd = false;
            DataSim4Tree.Instance.Output_Tables_Clear_All();
            Bebossing.Instance.Delete_Alle_Pixels();
            // The returned area, not the requested one, becomes the rule's area and the caller's
            // message.
            double _bebossen = Bebossing.Instance.GeneratorN1(aantalHectarenBebossing, Parameters.Regio, Parameters.Statuut);
            KapregimeVerjongingRegel _voorzieningBebossing = new KapregimeVerjongingRegel(Bebossing.Instance.Bebossing_SpeciesId);
            _voorzieningBebossing.AantalHectaren = _bebossen;
            // The rule holds the whole generated area as its own area and as the species total.
            _voorzieningBebossing.AantalHectarenSpeciesTotaal = _voorzieningBebossing.AantalHectaren;
            Parameters.KapregimeVerjongingRegels.List.Add(_voorzieningBebossing);

            // Disabling the button keeps the list to one afforestation rule; removing that rule
            // enables the button again.
            uxKapregimeVerjongingBebossingToolStripButton.Enabled = false;
            ShowKapregimeVerjongingRegels();
            // The new rule is appended to the list, so it is drawn last; selecting the last row
            // raises RowEnter, which sets the toolbar for it.
            Util_Library.Util.DataGridViewSetCurrentRow(uxKapregimeVerjongingDataGridView, uxKapregimeVerjongingDataGridView.RowCount - 1);
            return _bebossen;
        }

        private void KapregimeVerjongingBebossing_functionBebossenLUC()
        {
            // Passes 1 as the requested area; the message reports whatever area the generator
            // actually returns.
            double _bebossen = KapregimeVerjongingBebossing_function(1);
           
            string message = _bebossen.ToString() + " hectaren nieuw bos behorend tot landgebruikscenario '" + 
                Parameters.ScenarioLandUseName + "' werden automatisch virtueel gecreëerd." + Util_Library.Util.NL(2);
            
            if (Parameters.ScenarioNaam == "Nature management" | 
                Parameters.ScenarioNaam == "BAU management" | 
                Parameters.ScenarioNaam == "Production management")
            {
                message += "Boomsoorten en management zijn reeds bepaald. Niet nodig om verder te detailleren." + Util_Library.Util.NL(2);
            }
            else
            {
                message += "Klik op <Detailleren> om de boomsoorten hierin te bepalen." + Util_Library.Util.NL(2); 
            }
            // The closing hint is added in both branches.
            message += "Voor meer info, klik in het volgende scherm op <Kapregime & verjonging>.";
            new B2BMessageBox(message).ToonBericht();

        }

        private void uxKapregimeVerjongingDataGridView_DoubleClick(object sender, EventArgs e) {
            // Mirrors the toolbar: Detailleren takes priority over Wijzig. The button itself is
            // passed as sender because the handler branches on it. On header rows neither button
            // is enabled, so nothing happens.
            if (uxKapregimeVerjongingDetaillerenToolStripButton.Enabled) {
                uxKapregimeVerjongingDetaillerenToolStripButton_Click(uxKapregimeVerjongingDetaillerenToolStripButton, null);
            }
            else if (uxKapregimeVerjongingWijzigToolStripButton.Enabled) { 
                uxKapregimeVerjongingDetaillerenToolStripButton_Click(uxKapregimeVerjongingWijzigToolStripButton, null);
            }
        }
        #endregion // KapregimeVerjonging toolstripbutton- en grid-events - geactiveerd door gebruiker

        #region Events tabblad selectie

        //
        // Events tabblad selectie
        //


        private void uxMainTabControl_Selected(object sender, TabControlEventArgs e) {
            // The future-management grid is rebuilt every time its tab is opened, so species added
            // by felling edits appear there.
            if (e.TabPage == uxBeheerToekomstTabPage) {
                ShowBeheerToekomstRegels();
            }
        }
        #endregion


        #region BeheerToekomst private helper functions

        private void BeheerToekomstSetToolstripbuttonsEnabled(int row) {
            // Same rules as the felling grid: -1 marks a header and SpeciesId 90 or more counts as
            // invisible. The neighbour checks below compare the hidden cell as text with "-1".
            int _regelindex = Convert.ToInt32(uxBeheerToekomstDataGridView["uxBeheerToekomstRegelindexColumn", row].Value);
            bool _field_invisible = (_regelindex == -1) || ((Parameters.BeheerToekomstRegels.List[_regelindex].SpeciesId >= 90) == true);
            bool _RestStandaard = false;
            if (!_field_invisible) {
                _RestStandaard = (bool)uxBeheerToekomstDataGridView["uxBeheerToekomstRegelRestStandaardColumn", row].Value;
            }
            bool _field_editable = (!_field_invisible) && (_RestStandaard == false);
            uxBeheerToekomstDetaillerenToolStripButton.Enabled = (_RestStandaard == true) && (!_field_invisible);
            uxBeheerToekomstWijzigToolStripButton.Enabled = (_field_editable == true);
            // Unlike the felling grid, removal here is allowed only for editable detail rows and
            // never for afforestation.
            uxBeheerToekomstVerwijderToolStripButton.Enabled = (_field_editable == true);

            if (_field_editable == true) {
                bool _up_enabled;
                // Same reordering rule as the felling grid: only between adjacent detail rows,
                // never from row 0 or row 1, and never down from the last row.
                if (row <= 1) {
                    _up_enabled = false;
                }
                else {
                    _up_enabled = (uxBeheerToekomstDataGridView["uxBeheerToekomstRegelindexColumn", row - 1].Value.ToString() != "-1") && ((bool)uxBeheerToekomstDataGridView["uxBeheerToekomstRegelRestStandaardColumn", row - 1].Value == false);
                }
                bool _down_enabled;
                if (row >= (uxBeheerToekomstDataGridView.Rows.Count - 1)) {
                    _down_enabled = false;
                }
                else {
                    _down_enabled = (uxBeheerToekomstDataGridView["uxBeheerToekomstRegelindexColumn", row + 1].Value.ToString() != "-1") && ((bool)uxBeheerToekomstDataGridView["uxBeheerToekomstRegelRestStandaardColumn", row + 1].Value == false);
                }

                uxBeheerToekomstMoveUpToolStripButton.Enabled = _up_enabled;
                uxBeheerToekomstMoveDownToolStripButton.Enabled = _down_enabled;
            }
            else {
                uxBeheerToekomstMoveUpToolStripButton.Enabled = false;
                uxBeheerToekomstMoveDownToolStripButton.Enabled = false;
            }
        }
        #endregion
        #region BeheerToekomst Events gereageerd wordt op contentsveranderingen


        private void uxBeheerToekomstDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e) {
            if (!showing_BeheerToekomstRegels) {      // Tijdens het opbouwen van de grid wordt dit event genegeerd
                BeheerToekomstSetToolstripbuttonsEnabled(e.RowIndex);
            }
        }
        #endregion

        #region BeheerToekomst functies

        /// <summary>
        /// Builds the rows the same way as the felling grid, with the same header rows, prefix,
        /// hidden indexes and "(rest)" label, but it has no area or regeneration columns.
        /// </summary>
        private void ShowBeheerToekomstRegels() {

            ZetWaitCursor();

            showing_BeheerToekomstRegels = true;

            // Onthoud huidige rij
            int current_row = Util_Library.Util.DataGridViewCurrentRow(uxBeheerToekomstDataGridView);

            

            // Clear grid
            uxBeheerToekomstDataGridView.Rows.Clear();

            Application.DoEvents();

            int _index = 0;
            int _varietal_regelindex = 0;
            string _varietal_string = "";
            int _species;
            int _species_previous = int.MinValue;
            foreach (var _beheerToekomstRegel in Parameters.BeheerToekomstRegels.List) {
                uxBeheerToekomstDataGridView.Rows.Add();
                Application.DoEvents();
                _species = _beheerToekomstRegel.SpeciesId;
                // Eventueel eerst lege regel-met-species-aanduiding tekenen
                if (_beheerToekomstRegel.RestStandaard == false) {
                    if (_species != _species_previous) {
                        uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstRegelindexColumn"].Value = "-1";   // Dit is de teken voor "Dit is een speciesregel"
                        uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstSpeciesNameColumn"].Value = _beheerToekomstRegel.SpeciesName;
                        _varietal_string = " \\ ";
                        uxBeheerToekomstDataGridView.Rows.Add();

                        _index++;
                    }
                }

                uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstRegelindexColumn"].Value = _varietal_regelindex.ToString();
                uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstRegelRestStandaardColumn"].Value = _beheerToekomstRegel.RestStandaard;

                uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstSpeciesNameColumn"].Value = _varietal_string + _beheerToekomstRegel.SpeciesName;
                if ((_beheerToekomstRegel.Subregio != null) && (_beheerToekomstRegel.RestStandaard == false)) {
                    if (_beheerToekomstRegel.Subregio.RegioType != Regio.RegioType_enum.HeelHetGebied) {       // Meest regels zullen HeelHetGebied zijn, die tonen we niet
                        uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstSubregioColumn"].Value = _beheerToekomstRegel.Subregio.ToString();
                    }

                }
                else if ((_beheerToekomstRegel.RestStandaard == true) && (_species == _species_previous)) {
                    uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstSubregioColumn"].Value = "(rest)";
                }
                if (_beheerToekomstRegel.Substatuut != null) {
                    uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstSubstatuutColumn"].Value = _beheerToekomstRegel.Substatuut.ToString();
                }
                if (_beheerToekomstRegel.Boniteit != null) {
                    uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstBoniteitColumn"].Value = _beheerToekomstRegel.Boniteit.ToString();
                }
                if (_beheerToekomstRegel.ProcentSelectie != 100) {
                    uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstProcentSelectieColumn"].Value = _beheerToekomstRegel.ProcentSelectie.ToString("N0") + "%";
                }

                // Management and rotation are shown only for species ids below 90.
                if (_beheerToekomstRegel.Beheer != null && _species < 90) {
                    uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstBeheerColumn"].Value = _beheerToekomstRegel.Beheer.ToString();
                }
                if ((_beheerToekomstRegel.Bedrijfstijd != null) && (_species < 90)) {
                    string _temp = _beheerToekomstRegel.Bedrijfstijd.ToString();
                    if (_beheerToekomstRegel.Bedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.Standaard) {
                        // Here the default rotation length is always added, even when it is 0.
                        _temp += " (" + _beheerToekomstRegel.SpeciesStandaardBedrijfstijd.ToString() + " jaar)";
                    }
                    uxBeheerToekomstDataGridView.Rows[_index].Cells["uxBeheerToekomstBedrijfstijdColumn"].Value = _temp;
                }

                _index++;

                _varietal_regelindex++;
                _species_previous = _species;
                if (_beheerToekomstRegel.RestStandaard) {
                    _varietal_string = "";
                }
            }

            // The previously selected row is restored only if it still exists, as in the
            // felling grid.
            if ((current_row > -1) && (uxBeheerToekomstDataGridView.RowCount > current_row)) {
                Util_Library.Util.DataGridViewSetCurrentRow(uxBeheerToekomstDataGridView, current_row);
                BeheerToekomstSetToolstripbuttonsEnabled(current_row);
            }

            showing_BeheerToekomstRegels = false;

            ZetDefaultCursor();
        }
        #endregion

        #region BeheerToekomst Functionaliteit private functie's

        private int BeheerToekomstRegelindex(int current_row) {
            // Turns the hidden cell text back into a list position, with -1 for header rows.
            return Convert.ToInt16(uxBeheerToekomstDataGridView["uxBeheerToekomstRegelindexColumn", current_row].Value.ToString());
        }
        #endregion

        #region BeheerToekomst toolstripbutton- en grid-events - geactiveerd door gebruiker

        /// <summary>
        /// Works like the felling version, with Detailleren adding a detail or changing a rest rule
        /// and Wijzig changing the rule in place. It does not recompute areas or pass anything on
        /// to the other list, and only the future-management grid is redrawn.
        /// </summary>
        private void uxBeheerToekomstDetaillerenToolStripButton_Click(object sender, EventArgs e) {
            string actie = "BeheerToekomst";

            int current_row = Util_Library.Util.DataGridViewCurrentRow(uxBeheerToekomstDataGridView);
            if (current_row <= -1) {
                return;
            }
            int _regelindex = BeheerToekomstRegelindex(current_row);

            // The dialog receives null for the felling rule and the selected future-management
            // rule; the result is read from its BeheerToekomstRegel property.
            frmBosBeheer _frmDetailleren = new frmBosBeheer(actie, null , Parameters.BeheerToekomstRegels.List[_regelindex]);
            if (_frmDetailleren.ShowDialog() == DialogResult.OK) {       // Verwacht DialogResult.OK of DialogResult.Cancel

                //
                // Toevoegen aan of bewerken van BeheerToekomstRegels.List
                //
                if (sender == uxBeheerToekomstDetaillerenToolStripButton) {
                    _frmDetailleren.BeheerToekomstRegel.SetRestStandaard();

                }
                else {          // = uxBeheerToekomstWijzigToolStripButton.Click
                    _frmDetailleren.BeheerToekomstRegel.RestStandaard = false;
                }
                if ((_frmDetailleren.BeheerToekomstRegel.RestStandaard) || (sender == uxBeheerToekomstWijzigToolStripButton)) {
                    Parameters.BeheerToekomstRegels.Update(_regelindex, _frmDetailleren.BeheerToekomstRegel);
                }
                else {
                    // New details are inserted relative to the selected rest rule at _regelindex.
                    Parameters.BeheerToekomstRegels.AddDetail(_regelindex, _frmDetailleren.BeheerToekomstRegel);
                }




                ShowBeheerToekomstRegels();
            }

        }



        private void uxBeheerToekomstVerwijderToolStripButton_Click(object sender, EventArgs e) {
            if (uxBeheerToekomstDataGridView.Rows.Count > 0) {
                int current_row = Util_Library.Util.DataGridViewCurrentRow(uxBeheerToekomstDataGridView);
                int regelindex = BeheerToekomstRegelindex(current_row);
                if ((current_row > -1) && (regelindex > -1)) {
                    // Removal changes the scenario, so the simulation is marked as not run and the
                    // grid is rebuilt to renumber the hidden indexes.
                    Parameters.BeheerToekomstRegels.RemoveAt(regelindex);
                    Parameters.SimulatieUitgevoerd = false;
                    ShowBeheerToekomstRegels();
                }
            }
        }


        /// <summary>
        /// Moves the rule in the list and the grid row together, with the hidden indexes updated by
        /// the move call instead of a full rebuild.
        /// </summary>
        private void uxBeheerToekomstMoveUpToolStripButton_Click(object sender, EventArgs e) {
            if (uxBeheerToekomstDataGridView.Rows.Count > 0) {
                int current_row = Util_Library.Util.DataGridViewCurrentRow(uxBeheerToekomstDataGridView);
                int regelindex = BeheerToekomstRegelindex(current_row);
                if ((current_row > -1) && (regelindex > -1)) {
                    Parameters.BeheerToekomstRegels.MoveUp(regelindex);
                    Parameters.SimulatieUitgevoerd = false;
                    Util_Library.Util.DataGridViewMoveRow(uxBeheerToekomstDataGridView, current_row, current_row - 1, update_regelindex: true);
                }
            }
        }


        /// <summary>
        /// Mirror of moving up, one step down.
        /// </summary>
        private void uxBeheerToekomstMoveDownToolStripButton_Click(object sender, EventArgs e) {
            if (uxBeheerToekomstDataGridView.Rows.Count > 0) {
                int current_row = Util_Library.Util.DataGridViewCurrentRow(uxBeheerToekomstDataGridView);
                int regelindex = BeheerToekomstRegelindex(current_row);
                if ((current_row > -1) && (regelindex > -1)) {
                    Parameters.BeheerToekomstRegels.MoveDown(regelindex);
                    Parameters.SimulatieUitgevoerd = false;
                    Util_Library.Util.DataGridViewMoveRow(uxBeheerToekomstDataGridView, current_row, current_row + 1, update_regelindex: true);
                }
            }
        }

        private void uxBeheerToekomstDataGridView_DoubleClick(object sender, EventArgs e) {
            // Detailleren takes priority over Wijzig, and the button is passed as sender so the
            // shared handler takes the matching branch; on header rows nothing happens.
            if (uxBeheerToekomstDetaillerenToolStripButton.Enabled) {
                uxBeheerToekomstDetaillerenToolStripButton_Click(uxBeheerToekomstDetaillerenToolStripButton, null);
            }
            else if (uxBeheerToekomstWijzigToolStripButton.Enabled) {
                uxBeheerToekomstDetaillerenToolStripButton_Click(uxBeheerToekomstWijzigToolStripButton, null);
            }
        }
        #endregion // BeheerToekomst toolstripbutton- en grid-events - geactiveerd door gebruiker
    }
}
