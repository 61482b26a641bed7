/*
 * Fills the forest-management dialog's cutting-regime and regeneration controls from the rule
 * being edited, `mKapregimeVerjongingRegel`. It shows region, status and site-class summaries,
 * restores the management choice and the timing of cutting, and fills the year and age combo
 * boxes. It then sets up the afforestation panel and restores the regeneration choice. The species
 * lists for regeneration are built by `Set_Available_Species_Voor_Verjonging`. That method must
 * run before the saved regeneration species are marked, because the marking searches the grid it
 * loads. The exotics checkbox rebuilds those lists through its Click handler.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.IO.Compression;
using System.ComponentModel;
using System.Drawing;

using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;

using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Forms
{
    public partial class frmBosBeheer : Form
    {
        /// <summary>
        /// Runs in a fixed order: first static lists and summaries, then lists that depend on the
        /// species, and only then the saved choices that pick entries from those lists. Setting a
        /// combo box's Text or SelectedValue before its items exist would not select anything.
        /// </summary>
        private void ConfigureUI_KapregimeVerjonging()
        {
            Parameters.Statuut.SetCheckStateOfVENCheckedListBox(uxVENCheckedListBox);
            Parameters.Statuut.SetCheckStateOfIHDCheckedListBox(uxIHDCheckedListBox);
            Parameters.Statuut.SetCheckStateOfEigenaarscategorieCheckedListBox(uxEigenaarscategorieCheckedListBox);
            mBoniteit.SetCheckStateOfBoniteitCheckedListBox(uxBoniteitCheckedListBox);
            // The summary boxes and the percentage are only filled for a rule that is not the
            // default rest rule. For the rest rule they keep whatever the designer gave them.
            if (!mKapregimeVerjongingRegel.RestStandaard)
            {
                uxRegiosStatutenTextBox.Text = Parameters.Regio.ToString() + Util.NL(1) + Parameters.Statuut.ToString();
                uxSubRegiosStatutenTextBox.Text = mRegio.ToString();
                // A line break is added only after non-empty text, so an empty sub-region gives no
                // leading blank line. For example, an empty `mRegio` with status "X" gives "X", a
                // break, then the site class.
                if (uxSubRegiosStatutenTextBox.Text != "") uxSubRegiosStatutenTextBox.Text += Util.NL(1);
                uxSubRegiosStatutenTextBox.Text += mStatuut.ToString();
                if (uxSubRegiosStatutenTextBox.Text != "") uxSubRegiosStatutenTextBox.Text += Util.NL(1);
                uxSubRegiosStatutenTextBox.Text += mBoniteit.ToString();
                // A percentage of 100 is left out of the textbox, so the box only shows a
                // selection that differs from 100.
                if(mKapregimeVerjongingRegel.ProcentSelectie != 100) uxProcentSelectieTextBox.Text = mKapregimeVerjongingRegel.ProcentSelectie.ToString();
            }
            PixelselectieSetEnabled();

            // Beheer
            int ManagementScenario1Id = DataSim4Tree.Instance.ModelSpeciesStandardModelManagementScenarioId(Parameters.Model.Id, mSpeciesId, Parameters.EnkelVlaams);
            // The standard radio button's caption is extended with the lower-cased, trimmed
            // description of the species' standard management scenario for this model.
            uxHistorischActueelBeheerStandaardRadioButton.Text += " " + DataSim4Tree.Instance.ModelManagementScenarioDescription(ManagementScenario1Id).ToLower().Trim();
            mBeheerWaarden.InitialiseTableLayoutPanel(uxHistorischActueelBeheerWaardenTableLayoutPanel, this);
            // Order matters here: this line reads the panel's Enabled state as left by
            // `InitialiseTableLayoutPanel` before the next line overwrites it with the radio
            // button's state. Swapping the two lines would tie the radio button to its own checked
            // state.
            uxHistorischActueelBeheerAangepastRadioButton.Enabled = uxHistorischActueelBeheerWaardenTableLayoutPanel.Enabled;
            uxHistorischActueelBeheerWaardenTableLayoutPanel.Enabled = uxHistorischActueelBeheerAangepastRadioButton.Checked;
            uxHistorischActueelBeheerClearSelectionButton.Enabled = uxHistorischActueelBeheerAangepastRadioButton.Checked;
            uxHistorischActueelBeheerListViewButton.Enabled = uxHistorischActueelBeheerAangepastRadioButton.Checked;

            // Saved management is only restored for the current stand; any other value, or no
            // management at all, leaves the radio buttons at their designer state.
            if( (mKapregimeVerjongingRegel.Beheer != null) && (mKapregimeVerjongingRegel.Beheer.HuidigOfToekomst == Beheer.HuidigOfToekomst_enum.HuidigeOpstand))
            {
                if( mKapregimeVerjongingRegel.Beheer.BeheerType == Beheer.BeheerType_enum.Standaard)
                {
                    uxHistorischActueelBeheerStandaardRadioButton.Checked = true;
                }
                else
                {
                    uxHistorischActueelBeheerAangepastRadioButton.Checked = true;
                    // `int.MinValue` marks "no scenario chosen", so a custom choice without a
                    // scenario checks the radio button but shows no values.
                    if( mKapregimeVerjongingRegel.Beheer.ModelManagementScenarioId != int.MinValue)
                    {
                        mBeheerWaarden.ShowScenario(mKapregimeVerjongingRegel.Beheer.ModelManagementScenarioId);
                    }
                }
            }

            // Kapregime
            uxTijdstipKappenStandaardBedrijfstijdRadioButton.Text = "Volgens standaard bedrijfstijd (voor " + mSpeciesName + " = " + mSpeciesStandaardBedrijfstijd.ToString() + " jaar)";
            // The species' maximum rotation time and maximum target diameter bound the lists
            // below, so these lists differ per species and model.
            int speciesMaximumOmloopTijd = DataSim4Tree.Instance.ModelSpeciesMaxRotationTime(Parameters.Model.Id, mSpeciesId);
            int speciesMaximumDoeldiameter = DataSim4Tree.Instance.ModelSpeciesMaxTargetDiameter(Parameters.Model.Id, mSpeciesId);
            // The custom rotation list is passed the model's simulation time step as both its
            // first and last numeric argument, and the species maximum rotation time in between.
            Util.ComboBoxFillWithSteps(uxTijdstipKappenAangepasteBedrijfstijdComboBox, Parameters.Model.Simulation_time_step, speciesMaximumOmloopTijd, Parameters.Model.Simulation_time_step, true, false);

            // The target-diameter list is passed the fixed values 10 and 2 around the species'
            // maximum target diameter.
            Util.ComboBoxFillWithSteps(uxTijdstipKappenDoeldiameterComboBox, 10, speciesMaximumDoeldiameter, 2, true, false);

            // Verjonging en omvorming
            // tijdstip omvorming
            Util.ComboBoxFillWithSteps(uxTijdstipKappenVersneldeOmvormingJaartalComboBox, Parameters.StartYear, Parameters.SimulatieduurTot, Parameters.Model.Simulation_time_step, true, false);
            // leeftijdsrange
            Util.ComboBoxFillWithSteps(uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox, 0, speciesMaximumOmloopTijd, Parameters.Model.Simulation_time_step, true, false);
            // Both age-range lists get identical content, so either bound of the range can take
            // any value from the same list.
            Util.ComboBoxFillWithSteps(uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox, 0, speciesMaximumOmloopTijd, Parameters.Model.Simulation_time_step, true, false);

            // Tijdstip kappen
            if (mKapregimeVerjongingRegel.Bedrijfstijd != null)
            {
                // Each case checks its radio button and then writes the saved numbers into the
                // matching combo boxes as text. A type not listed here leaves the controls as they
                // are.
                switch(mKapregimeVerjongingRegel.Bedrijfstijd.BedrijfstijdType)
                {
                    case Bedrijfstijd.BedrijfstijdType_enum.Aangepast:
                        {
                            uxTijdstipKappenAangepasteBedrijfstijdRadioButton.Checked = true;
                            uxTijdstipKappenAangepasteBedrijfstijdComboBox.Text = (mKapregimeVerjongingRegel.Bedrijfstijd.AangepasteBedrijfstijd.ToString());
                        }
                        break;
                    case Bedrijfstijd.BedrijfstijdType_enum.Doeldiameter:
                        {
                            uxTijdstipKappenDoeldiameterRadioButton.Checked = true;
                            uxTijdstipKappenDoeldiameterComboBox.Text = (mKapregimeVerjongingRegel.Bedrijfstijd.Doeldiameter.ToString());
                        }
                        break;
                    case Bedrijfstijd.BedrijfstijdType_enum.VersneldeOmvorming:
                        {
                            uxTijdstipKappenVersneldeOmvormingRadioButton.Checked = true;
                            uxTijdstipKappenVersneldeOmvormingJaartalComboBox.Text = (mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingJaartal.ToString());
                            uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.Text = (mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingLeeftijdsrange1.ToString());
                            uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.Text = (mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingLeeftijdsrange2.ToString());
                            // `Int32.MinValue` means no maximum area was set; it is shown as an
                            // empty box rather than as the number.
                            if (mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingMaxOppervlakte == Int32.MinValue)
                            {
                                uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Text = "";
                            }
                            else
                            {
                                uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Text = (mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingMaxOppervlakte.ToString());
                            }
                        }
                        break;
                }
            }

            // Verjonging
            if (mSpeciesId == Bebossing.Instance.Bebossing_SpeciesId)
            {
                // Bebossing
                // De radiobutton '-- Voorrang indien standplaatsgeschikt' wordt verborgen.
                uxVerjongingGroupBox.Text = "Bebossing";
                // For the afforestation species the standard regeneration option is hidden. The
                // panel takes its horizontal place while keeping its own vertical position.
                uxVerjongingStandaardRadioButton.Visible = false;
                // De bebossing panel wordt getoond.
                uxBebossingPanel.Visible = true;
                uxBebossingPanel.Location = new Point(uxVerjongingStandaardRadioButton.Location.X, uxBebossingPanel.Location.Y);

                // The periods start one time step after the start year and run up to and including
                // `SimulatieduurTot`. For example, start 2020, step 5 and end 2050 give 2025,
                // 2030, …, 2050: seven entries in both lists.
                for ( int year = Parameters.StartYear + Parameters.Model.Simulation_time_step; year <= Parameters.SimulatieduurTot; year += Parameters.Model.Simulation_time_step)
                {
                    uxBebossingPanelStartJaarComboBox.Items.Add(JaarNaarPeriodeString(year));
                    uxBebossingPanelEindJaarComboBox.Items.Add(JaarNaarPeriodeString(year));
                }
                // With no periods at all, the selection is skipped, since setting `SelectedIndex`
                // to 0 on an empty ComboBox throws.
                if(uxBebossingPanelStartJaarComboBox.Items.Count > 0)
                {
                    if (mKapregimeVerjongingRegel.Verjonging.BebossingStartJaar != Int32.MinValue)
                    {
                        // The saved year goes through the same `JaarNaarPeriodeString` conversion
                        // as the items, so the text matches an existing entry.
                        uxBebossingPanelStartJaarComboBox.Text = JaarNaarPeriodeString(mKapregimeVerjongingRegel.Verjonging.BebossingStartJaar);
                    }
                    else
                    {
                        uxBebossingPanelStartJaarComboBox.SelectedIndex = 0;
                    }
                    if (mKapregimeVerjongingRegel.Verjonging.BebossingEindJaar != Int32.MinValue)
                    {
                        uxBebossingPanelEindJaarComboBox.Text = JaarNaarPeriodeString(mKapregimeVerjongingRegel.Verjonging.BebossingEindJaar);
                    }
                    else
                    {
                         // With the seven periods of the example above, index 5 picks 2050; with
                         // three periods, `Math.Min(5, 2)` picks the last.
                         if (Parameters.ScenarioLandUseId != 0)// bebossing bij landgebruikwijzigingsscenario
                         {
                             // With a land-use change scenario the end period defaults to the
                             // sixth entry, or to the last one when the list has fewer periods;
                             // otherwise it defaults to the first.
                             uxBebossingPanelEindJaarComboBox.SelectedIndex = Math.Min(5, uxBebossingPanelEindJaarComboBox.Items.Count - 1);
                         }
                         else
                         {
                             uxBebossingPanelEindJaarComboBox.SelectedIndex = 0;
                         }
                    }
                }
            }

            // The saved exotics and stand-still flags decide which species the lists offer.
            // Without a saved regeneration both are false, and the unfiltered lists are loaded.
            if (mKapregimeVerjongingRegel.Verjonging != null)
            {
                Set_Available_Species_Voor_Verjonging(mKapregimeVerjongingRegel.Verjonging.UitsluitenExoten, mKapregimeVerjongingRegel.Verjonging.StandStil);
            }
            else
            {
                Set_Available_Species_Voor_Verjonging(false, false);
            }

            if (mKapregimeVerjongingRegel.Verjonging != null)
            {
                switch (mKapregimeVerjongingRegel.Verjonging.VerjongingType)
                {
                    case Verjonging.VerjongingType_enum.Standaard:
                        {
                            // The standard choice and the not-selected choice look the same on
                            // screen: only the afforestation species gets the custom radio button
                            // checked.
                            uxVerjongingAangepastRadioButton.Checked = (mSpeciesId == Bebossing.Instance.Bebossing_SpeciesId); // bebossing heeft indirect New
                        }
                        break;
                    case Verjonging.VerjongingType_enum.NotSelected:
                        {
                            uxVerjongingAangepastRadioButton.Checked = (mSpeciesId == Bebossing.Instance.Bebossing_SpeciesId); // bebossing heeft indirect New
                        }
                        break;
                    case Verjonging.VerjongingType_enum.AnderLandgebruik:
                        {
                            uxVerjongingAangepastRadioButton.Checked = true;
                            uxVerjongingAnderLandgebruikRadioButton.Checked = true;
                            // Each land-use checkbox shows whether its own land-use id is in the
                            // saved list; ids in the list that match none of these six are not
                            // shown.
                            uxVerjongingAnderLandgebruikHakhoutCheckBox.Checked = mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Hakhout);
                            uxVerjongingAnderLandgebruikOpenPlekCheckBox.Checked = mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_OpenPlek);
                            uxVerjongingAnderLandgebruikRandzoneCheckBox.Checked = mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Randzone);
                            uxVerjongingAnderLandgebruikHeideCheckBox.Checked = mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Heide);
                            uxVerjongingAnderLandgebruikWaterCheckBox.Checked = mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Water);
                            uxVerjongingAnderLandgebruikNietBosCheckBox.Checked = mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_NietBos);
                        }
                        break;
                    case Verjonging.VerjongingType_enum.AndereSoort1:
                        {
                            uxVerjongingAangepastRadioButton.Checked = true;
                            uxVerjonging1SoortRadioButton.Checked = true;
                            // The value only selects an item if that species is in the
                            // single-species list loaded above. That list leaves out the current
                            // species and, when filtered, the exotics.
                            uxVerjonging1AndereSoortComboBox.SelectedValue = mKapregimeVerjongingRegel.Verjonging.AndereSoort1SpeciesId;
                        }
                        break;
                    case Verjonging.VerjongingType_enum.AndereSoortMeerdere:
                        {
                            uxVerjongingAangepastRadioButton.Checked = true;
                            uxVerjongingMeerdereSoortenRadioButton.Checked = true;
                            uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.Checked = (mKapregimeVerjongingRegel.Verjonging.VerjongingMeerdereSoortenPrioriteit == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.StandplaatsgeschiktheidEnPrioriteit);
                            uxObvProductiviteitEnPrioriteitRadioButton.Checked = (mKapregimeVerjongingRegel.Verjonging.VerjongingMeerdereSoortenPrioriteit == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.ProductiviteitEnPrioriteit);
                            uxObvEnkelPrioriteitRadioButton.Checked = (mKapregimeVerjongingRegel.Verjonging.VerjongingMeerdereSoortenPrioriteit == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.EnkelPrioriteit);
                            // `counter` walks the priority list in step with the species id list.
                            // It also advances for species not found in the grid, so each priority
                            // stays paired with its own id.
                            int counter = 0;
                            foreach (int verjongingMeerdereSoortenSpeciesId in mKapregimeVerjongingRegel.Verjonging.AndereSoortMeerdereSpeciesIdList)
                            {
                                int rowIndex = Util.DataGridViewSearchRow(uxVerjongingMeerdereSoortenDataGridView, 0, verjongingMeerdereSoortenSpeciesId.ToString());
                                // The code treats -99 from `DataGridViewSearchRow` as "species not
                                // in the grid", which can happen when the list was filtered down
                                // to indigenous species.
                                if (rowIndex != -99)
                                {
                                    uxVerjongingMeerdereSoortenDataGridView.Rows[rowIndex].Cells["Selectie"].Value = true;
                                    uxVerjongingMeerdereSoortenDataGridView.Rows[rowIndex].Cells["Prioriteit"].Value = mKapregimeVerjongingRegel.Verjonging.AndereSoortMeerderePrioriteitList[counter];
                                    // Each match is made the current row, so the last saved
                                    // species that was found ends up current.
                                    Util.DataGridViewSetCurrentRow(uxVerjongingMeerdereSoortenDataGridView, rowIndex);
                                }
                                counter++;
                            }
                            // The id column is hidden by name after the rows are marked, because
                            // the search above matches on column 0, the species id.
                            uxVerjongingMeerdereSoortenDataGridView.Columns["spc_id"].Visible = false;
                        }
                        break;
                }
                // The high-forest option and the two filter checkboxes are only restored for the
                // two other-species types. Setting Checked raises CheckedChanged, not Click, so
                // the Click handler below does not reload the lists here.
                if((mKapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoort1)
                || (mKapregimeVerjongingRegel.Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoortMeerdere))
                {
                    uxVerjongingHooghoutRadioButton.Checked = true;
                    uxVerjongingUitsluitenExotenCheckBox.Checked = mKapregimeVerjongingRegel.Verjonging.UitsluitenExoten;
                    uxVerjongingStandStillCheckBox.Checked = mKapregimeVerjongingRegel.Verjonging.StandStil;
                }
            }
        }
        
        /// <summary>
        /// Builds two species tables: one for the single-species combo box, which leaves out the
        /// current species, and one for the multi-species grid with added selection and priority
        /// columns. It then binds them and lays out the grid's columns by position.
        /// </summary>
        private void Set_Available_Species_Voor_Verjonging(bool uitsluitenExoten, bool standStill)
        {
            // The indigenous-only filter applies when exotics are excluded, or when stand-still is
            // on and the current species is itself indigenous. With stand-still on for an exotic
            // species, the lists stay unfiltered.
            bool indigenousSpeciesIds = (uitsluitenExoten || (standStill && mSpeciesIsIndigenous));
            bool speciesIsBroadLeaved = DataUtil.Instance.GetColumnBoolValue(DataSim4Tree.Instance.Species_DataTable_Full, "spc_id", mSpeciesId, "spc_broad_leaved_tree");
            // This reduces to: the current species is indigenous and broad-leaved, and either flag
            // is set. For example, a broad-leaved indigenous species with only stand-still on
            // gives true for both filters; the same species with neither flag gives false.
            bool broadLeavedIndigenousSpeciesIds = (((uitsluitenExoten && mSpeciesIsIndigenous) && speciesIsBroadLeaved) || ((standStill && mSpeciesIsIndigenous) && speciesIsBroadLeaved));
            mVerjongingEenAndereSoortDataTable = indigenousSpeciesIds
                                                    ? DataSim4Tree.Instance.Species_Available_For_Model_DataTable_Ref_Excluding(mSpeciesId, true, broadLeavedIndigenousSpeciesIds)
                                                    : DataSim4Tree.Instance.Species_Available_For_Model_DataTable_Ref_Excluding(mSpeciesId, false, false);
            // The multi-species list passes 0 where the single-species list passes `mSpeciesId`,
            // so it is built without leaving out the current species.
            mVerjongingMeerdereSoortenDataTable = indigenousSpeciesIds
                                                    ? DataSim4Tree.Instance.Species_Available_For_Model_DataTable_Ref_Excluding(0, true, broadLeavedIndigenousSpeciesIds)
                                                    : DataSim4Tree.Instance.Species_Available_For_Model_DataTable_Ref_Excluding(0, false, false);
            DataUtil.Instance.LoadComboBox(uxVerjonging1AndereSoortComboBox, mVerjongingEenAndereSoortDataTable);
            // These two columns become grid columns 4 and 5, the ones named "Selectie" and
            // "Prioriteit" that `ConfigureUI_KapregimeVerjonging` writes into and that the layout
            // below formats.
            mVerjongingMeerdereSoortenDataTable.Columns.Add("Selectie", typeof(bool));
            mVerjongingMeerdereSoortenDataTable.Columns.Add("Prioriteit", typeof(int));
            // For the afforestation species, the scenario name decides which species are
            // preselected and with which priority. The presets are written into a fresh unfiltered
            // table and then copied into the table that is shown.
            if (mSpeciesId == Bebossing.Instance.Bebossing_SpeciesId)
            {
                // The presets are set on the full species list; a list without exotics takes them
                // over by species id below.
                DataTable verjongingMeerdereSoortenDataTable = mVerjongingMeerdereSoortenDataTable;
                // The unfiltered table gets the same two extra columns, so the copy below can read
                // "Selectie" and "Prioriteit" from it.
                mVerjongingMeerdereSoortenDataTable = DataSim4Tree.Instance.Species_Available_For_Model_DataTable_Ref_Excluding(0, false, false);
                mVerjongingMeerdereSoortenDataTable.Columns.Add("Selectie", typeof(bool));
                mVerjongingMeerdereSoortenDataTable.Columns.Add("Prioriteit", typeof(int));
                // Speciesmanagementscenario BAU.
                if (Parameters.ScenarioNaam.Contains("BAU management") == true)
                {
                    // The scenario presets address rows by position, so they depend on the order
                    // and count of the full species table; the fixed indices up to 22 assume at
                    // least 23 rows, and a shorter table throws IndexOutOfRangeException.
                    for (int rowinx = 0; rowinx < mVerjongingMeerdereSoortenDataTable.Rows.Count; rowinx++)
                    {
                        // Fagsyl wordt NIET geselecteerd.
                        if (rowinx != 11)
                        {
                            // Every row except index 11 is selected; row 11 keeps no value in
                            // "Selectie".
                            mVerjongingMeerdereSoortenDataTable.Rows[rowinx]["Selectie"] = true;
                        }
                    }
                    // "Prioriteit(1-3)" wordt gevuld.
                    mVerjongingMeerdereSoortenDataTable.Rows[0]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[1]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[2]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[3]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[4]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[5]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[6]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[7]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[8]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[9]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[10]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[12]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[13]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[14]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[15]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[16]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[17]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[18]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[19]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[20]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[21]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[22]["Prioriteit"] = 1;
                }
                // The scenario checks are separate `if` statements, not else-if, so a name
                // containing more than one of these phrases gets the later block's values written
                // over the earlier ones.
                if (Parameters.ScenarioNaam.Contains("Production management") == true)
                {
                    // Speciesmanagementscenario Prod_opt.
                    // Fagsyl wordt NIET geselecteerd.
                    for (int rowinx = 0; rowinx < mVerjongingMeerdereSoortenDataTable.Rows.Count; rowinx++)
                    {
                        if (rowinx != 11)
                        {
                            mVerjongingMeerdereSoortenDataTable.Rows[rowinx]["Selectie"] = true;
                        }
                    }
                    // "Prioriteit(1-3)" wordt gevuld.
                    mVerjongingMeerdereSoortenDataTable.Rows[0]["Prioriteit"] = 3;
                    // As in the BAU block, row 11 is the only row left unselected; only the
                    // priorities differ.
                    mVerjongingMeerdereSoortenDataTable.Rows[1]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[2]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[3]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[4]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[5]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[6]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[7]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[8]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[9]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[10]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[12]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[13]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[14]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[15]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[16]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[17]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[18]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[19]["Prioriteit"] = 2;
                    mVerjongingMeerdereSoortenDataTable.Rows[20]["Prioriteit"] = 3;
                    mVerjongingMeerdereSoortenDataTable.Rows[21]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[22]["Prioriteit"] = 2;
                }
                if (Parameters.ScenarioNaam.Contains("Nature management") == true)
                {
                    // Nature management selects only the thirteen listed rows, all with priority
                    // 1. The other rows keep no value in either column.
                    mVerjongingMeerdereSoortenDataTable.Rows[1]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[1]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[5]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[5]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[6]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[6]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[7]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[7]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[10]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[10]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[13]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[13]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[14]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[14]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[15]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[15]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[16]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[16]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[17]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[17]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[19]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[19]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[21]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[21]["Prioriteit"] = 1;
                    mVerjongingMeerdereSoortenDataTable.Rows[22]["Selectie"] = true;
                    mVerjongingMeerdereSoortenDataTable.Rows[22]["Prioriteit"] = 1;
                }
                // Every row of the table that will be shown takes over the preset of the same
                // species id. With a filtered, indigenous-only table, rows for exotics simply do
                // not exist, so their presets are dropped.
                foreach (DataRow row in verjongingMeerdereSoortenDataTable.Rows)
                {
                    // The filter expression is built from the row's id, and the first match is
                    // taken. Each id in the shown table is expected to be present in the
                    // unfiltered table.
                    DataRow preset = mVerjongingMeerdereSoortenDataTable.Select("spc_id = " + row["spc_id"])[0];
                    row["Selectie"] = preset["Selectie"];
                    row["Prioriteit"] = preset["Prioriteit"];
                }
                // The unfiltered preset table is discarded; the field keeps the shown table, which
                // now carries the copied presets.
                mVerjongingMeerdereSoortenDataTable = verjongingMeerdereSoortenDataTable;
            }
            DataUtil.Instance.LoadDataGridView(uxVerjongingMeerdereSoortenDataGridView, mVerjongingMeerdereSoortenDataTable);
            // Columns are addressed by position, which assumes the species table's first four
            // columns come in this order, followed by the two columns added above.
            uxVerjongingMeerdereSoortenDataGridView.Columns[0].Visible = false; // Specied id
            uxVerjongingMeerdereSoortenDataGridView.Columns[1].Width = 182; // Species name
            uxVerjongingMeerdereSoortenDataGridView.Columns[1].HeaderText = "Soort";
            uxVerjongingMeerdereSoortenDataGridView.Columns[1].ReadOnly = true;
            uxVerjongingMeerdereSoortenDataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            uxVerjongingMeerdereSoortenDataGridView.Columns[2].Visible = false; // Landscape
            uxVerjongingMeerdereSoortenDataGridView.Columns[3].Visible = false; // Indigenous
            uxVerjongingMeerdereSoortenDataGridView.Columns[4].Width = 64;
            uxVerjongingMeerdereSoortenDataGridView.Columns[4].HeaderText = "Selectie";
            uxVerjongingMeerdereSoortenDataGridView.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            uxVerjongingMeerdereSoortenDataGridView.Columns[5].Width = 118;
            uxVerjongingMeerdereSoortenDataGridView.Columns[5].HeaderText = "Prioriteit (1-3)";
            uxVerjongingMeerdereSoortenDataGridView.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Format N0 shows the priority as a whole number, right-aligned.
            uxVerjongingMeerdereSoortenDataGridView.Columns[5].DefaultCellStyle.Format = "N0";
            uxVerjongingMeerdereSoortenDataGridView.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void uxVerjongingUitsluitenExotenCheckBox_Click(object sender, EventArgs e)
        {
            // Rebuilds both species lists from the current state of the two checkboxes. The
            // single-species combo box and the grid are reloaded with the new filter.
            Set_Available_Species_Voor_Verjonging(uxVerjongingUitsluitenExotenCheckBox.Checked, uxVerjongingStandStillCheckBox.Checked);
        }

    }
}
