/*
 * Validates and stores the entries of a forest-management dialog that runs in one of two modes
 * chosen by OproepSource: current-stand felling and regeneration, filling
 * mKapregimeVerjongingRegel, or future management, filling mBeheerToekomstRegel. The OK handler
 * runs CheckForm, which chains the pixel-selection, management, felling-time and (current-stand
 * mode only) regeneration checks. Each check shows its own error box and restores the default
 * cursor. Only after every check passes do the Save methods copy the control values into the
 * active rule. Any failure sets DialogResult to None so the dialog stays open for correction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Classes.Utils.Controls;
using Sim4Tree.Forms;
using Util_Library;
using DataUtil = Util_Library.DataUtil;

namespace Sim4Tree.Forms
{
    /// <summary>
    /// Windows.Forms-dialoog om alle historische beheerparameters voor een soort in te kunnen geven.
    /// Opgeroepen bij OP-1 (Kapregime en verjonging (KRV)) voor een bepaalde soort.
    /// </summary>
    public partial class frmBosBeheer : Form
    {
        /// <summary>
        /// Controleer de informatie uit formulier m.b.t. beheer en leefttidskenmerken.
        /// </summary>
        /// <returns></returns>
        private bool CheckBeheer()
        {
            // A checked Standaard radio button in the active mode means no custom parameters are
            // in use, so there is nothing to validate. If OproepSource matches neither mode,
            // execution continues to the count checks.
            if ( (IsKapregimeVerjonging() && this.uxHistorischActueelBeheerStandaardRadioButton.Checked)
                || (IsBeheerToekomst() && this.uxBeheerToekomstStandaardRadioButton.Checked) ) return true;
            // The branches below read these counts as follows. Zero selections fails. More than
            // one matching scenario fails. Zero matching scenarios fails. The method returns true
            // only when at least one parameter is selected and the scenario count is exactly 1.
            int numberOfSelections = this.mBeheerWaarden.NumberOfSelections();
            int numberOfSelectedScenarios = this.mBeheerWaarden.NumberOfSelectedScenarios();
            bool checkBeheer = true;
            string textIntro = "";
            // The mode-specific phrase is inserted into every message below. It stays empty when
            // neither mode applies.
            if (IsKapregimeVerjonging()) { textIntro = "van de huidige opstand "; }
            else if (IsBeheerToekomst()) { textIntro = "van deze soort bij verjonging "; }
            if (numberOfSelections == 0)
            {
                // mindestens 1 parameter angegeben
                checkBeheer = false;
                string message = "Voor het beheer " + textIntro + "hebt u gekozen voor 'Aangepast', maar hebt u geen beheerparameter(s) ingevuld.";
                // The OK handler switches to the wait cursor before validating, so the cursor is
                // reset before each modal message box.
                this.Cursor = Cursors.Default;
                MessageBox.Show(message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (numberOfSelectedScenarios > 1)
            {
                // meer drn 1 mogelijk scenario
                checkBeheer = false;
                string message = "Voor het aangepast beheer " + textIntro + "zijn niet alle beheerparameters ingevuld.";
                this.Cursor = Cursors.Default;
                MessageBox.Show(message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (numberOfSelectedScenarios == 0)
            {
                // geen bestaande combinatie
                string message = "Voor het aangepast beheer " + textIntro + "komt deze combinatie van beheerparameters niet voor in een beheerscenario" + Util.NL(2) +
                    "De mogelijke beheerscenario's tonen?";
                checkBeheer = false;
                this.Cursor = Cursors.Default;
                // Even when the user chooses Yes and the scenario list is shown, the method still
                // returns false, so the dialog does not close.
                DialogResult dialogResult = MessageBox.Show(message, "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (dialogResult == DialogResult.Yes) BeheerscenariosTonen();
            }
            return checkBeheer;
        }

        /// <summary>
        /// Writes the selected felling-time option into the Bedrijfstijd of the active rule,
        /// creating the object if it is missing. If no radio button in the group is checked,
        /// BedrijfstijdType keeps its previous value. Fields that belong to other types are left as
        /// they were. The Convert calls rely on CheckTijdstipKappen having accepted the same texts
        /// first.
        /// </summary>
        private void SaveTijdstipKappen()
        {
            if (IsKapregimeVerjonging())
            {
                if (mKapregimeVerjongingRegel.Bedrijfstijd == null) mKapregimeVerjongingRegel.Bedrijfstijd = new Bedrijfstijd();
                if (this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.Checked)
                {
                    mKapregimeVerjongingRegel.Bedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.Standaard;
                }
                else if (this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.Checked)
                {
                    mKapregimeVerjongingRegel.Bedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.Aangepast;
                    mKapregimeVerjongingRegel.Bedrijfstijd.AangepasteBedrijfstijd = Convert.ToInt32(this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.Text);
                }
                else if (this.uxTijdstipKappenDoeldiameterRadioButton.Checked)
                {
                    mKapregimeVerjongingRegel.Bedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.Doeldiameter;
                    mKapregimeVerjongingRegel.Bedrijfstijd.Doeldiameter = Convert.ToInt32(this.uxTijdstipKappenDoeldiameterComboBox.Text);
                }
                else if (this.uxTijdstipKappenVersneldeOmvormingRadioButton.Checked)
                {
                    mKapregimeVerjongingRegel.Bedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.VersneldeOmvorming;
                    mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingJaartal = Convert.ToInt32(this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox.Text);
                    mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingLeeftijdsrange1 = Convert.ToInt32(this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.Text);
                    mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingLeeftijdsrange2 = Convert.ToInt32(this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.Text);
                    // An empty maximum-area box is stored as Int32.MinValue, widened to double,
                    // which marks that no maximum was given. Any other text is parsed as a double.
                    if (this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Text.Trim() == "") mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingMaxOppervlakte = Int32.MinValue;
                    else mKapregimeVerjongingRegel.Bedrijfstijd.VersneldeOmvormingMaxOppervlakte = Convert.ToDouble(this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Text);
                }
            }
            else if (IsBeheerToekomst())
            {
                // The future-management branch has no accelerated-conversion option, so only three
                // types can be chosen here.
                if (mBeheerToekomstRegel.Bedrijfstijd == null) mBeheerToekomstRegel.Bedrijfstijd = new Bedrijfstijd();
                if (this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.Checked)
                {
                    mBeheerToekomstRegel.Bedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.Standaard;
                }
                else if (this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.Checked)
                {
                    mBeheerToekomstRegel.Bedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.Aangepast;
                    mBeheerToekomstRegel.Bedrijfstijd.AangepasteBedrijfstijd = Convert.ToInt32(this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.Text);
                }
                else if (this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.Checked)
                {
                    mBeheerToekomstRegel.Bedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.Doeldiameter;
                    mBeheerToekomstRegel.Bedrijfstijd.Doeldiameter = Convert.ToInt32(this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.Text);
                }
            }
        }

        /// <summary>
        /// Validates the felling-time inputs of the active mode. On failure it shows one generic
        /// message for that mode and returns false.
        /// </summary>
        private bool CheckTijdstipKappen()
        {
            bool checkTijdstipKappen = true;
            string message = "";
            if (IsKapregimeVerjonging())
            {
                message = "Tijdstip van kappen niet correct ingevoerd.";
                if (this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.Checked) checkTijdstipKappen = Util.CheckIsInteger(this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.Text);
                else if (this.uxTijdstipKappenDoeldiameterRadioButton.Checked) checkTijdstipKappen = Util.CheckIsInteger(this.uxTijdstipKappenDoeldiameterComboBox.Text);
                else if (this.uxTijdstipKappenVersneldeOmvormingRadioButton.Checked)
                {
                    // All four accelerated-conversion fields must parse. The maximum area may also
                    // be left blank, matching the Int32.MinValue case in SaveTijdstipKappen.
                    checkTijdstipKappen =
                        Util.CheckIsInteger(this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox.Text)
                        && ((this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Text.Trim() == "") || Util.CheckIsDouble(this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Text))
                        && Util.CheckIsInteger(this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.Text)
                        && Util.CheckIsInteger(this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.Text);
                    // The upper age bound may not be below the lower one. For example, 20 and 40
                    // passes, 40 and 40 passes, and 40 and 20 fails. This comparison runs only
                    // after both texts passed the integer check.
                    if (checkTijdstipKappen) checkTijdstipKappen = (Convert.ToInt16(this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.Text) >= Convert.ToInt16(this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.Text));
                }
            }
            else if (IsBeheerToekomst())
            {
                message = "Bedrijfstijd toekomstige opstand niet correct ingevoerd.";
                // In future-management mode an item must be picked from the list. The text itself
                // is not parsed here, although SaveTijdstipKappen later converts it with
                // Convert.ToInt32.
                if (this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.Checked) checkTijdstipKappen = (this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.SelectedIndex > -1);
                else if (this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.Checked) checkTijdstipKappen = (this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.SelectedIndex > -1);
            }
            if (!checkTijdstipKappen)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return checkTijdstipKappen;
        }

        /// <summary>
        /// Builds the Verjonging of the current-stand rule from the regeneration controls. It is
        /// only called in current-stand mode, after CheckVerjonging has passed. The Aangepast
        /// branches also depend on which sub-radio buttons are checked. If none of them match,
        /// VerjongingType keeps its previous value.
        /// </summary>
        private void SaveVerjonging()
        {
            if (mKapregimeVerjongingRegel.Verjonging == null) mKapregimeVerjongingRegel.Verjonging = new Verjonging();
            if (this.uxVerjongingStandaardRadioButton.Checked)
                {
                    mKapregimeVerjongingRegel.Verjonging.VerjongingType = Verjonging.VerjongingType_enum.Standaard;
                }
            else if (this.uxVerjongingAangepastRadioButton.Checked && this.uxVerjongingAnderLandgebruikRadioButton.Checked)
            {
                mKapregimeVerjongingRegel.Verjonging.VerjongingType = Verjonging.VerjongingType_enum.AnderLandgebruik;
                // A new list replaces any earlier one, so unticked land uses from a previous save
                // do not remain. Each ticked box adds exactly one species id.
                mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList = new List<int>();
                if (this.uxVerjongingAnderLandgebruikHakhoutCheckBox.Checked) mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Add(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Hakhout);
                if (this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.Checked) mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Add(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_OpenPlek);
                if (this.uxVerjongingAnderLandgebruikRandzoneCheckBox.Checked) mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Add(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Randzone);
                if (this.uxVerjongingAnderLandgebruikHeideCheckBox.Checked) mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Add(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Heide);
                if (this.uxVerjongingAnderLandgebruikWaterCheckBox.Checked) mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Add(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Water);
                if (this.uxVerjongingAnderLandgebruikNietBosCheckBox.Checked) mKapregimeVerjongingRegel.Verjonging.AnderLandgebruikSpeciesIdList.Add(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_NietBos);
            }
            else if (this.uxVerjongingAangepastRadioButton.Checked && this.uxVerjongingHooghoutRadioButton.Checked && this.uxVerjonging1SoortRadioButton.Checked)
            {
                mKapregimeVerjongingRegel.Verjonging.VerjongingType = Verjonging.VerjongingType_enum.AndereSoort1;
                mKapregimeVerjongingRegel.Verjonging.AndereSoort1SpeciesId = Util.ComboBoxGetSelectedIntValue(this.uxVerjonging1AndereSoortComboBox);
            }
            else if (this.uxVerjongingAangepastRadioButton.Checked && this.uxVerjongingHooghoutRadioButton.Checked && this.uxVerjongingMeerdereSoortenRadioButton.Checked)
            {
                mKapregimeVerjongingRegel.Verjonging.VerjongingType = Verjonging.VerjongingType_enum.AndereSoortMeerdere;
                if (this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.Checked) mKapregimeVerjongingRegel.Verjonging.VerjongingMeerdereSoortenPrioriteit = Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.StandplaatsgeschiktheidEnPrioriteit;
                else if (this.uxObvProductiviteitEnPrioriteitRadioButton.Checked) mKapregimeVerjongingRegel.Verjonging.VerjongingMeerdereSoortenPrioriteit = Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.ProductiviteitEnPrioriteit;
                else if (this.uxObvEnkelPrioriteitRadioButton.Checked) mKapregimeVerjongingRegel.Verjonging.VerjongingMeerdereSoortenPrioriteit = Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.EnkelPrioriteit;
                // Both lists read the same table with the same filter and the same
                // language-dependent name column. This keeps the species ids and priorities built
                // in the same way, so they stay paired entry by entry.
                mKapregimeVerjongingRegel.Verjonging.AndereSoortMeerdereSpeciesIdList = DataUtil.Instance.GetColumnAllIntValues(this.mVerjongingMeerdereSoortenDataTable, "spc_id", "Selectie = true",
                    "spc_name_" + Config.Instance.Application_Language);
                mKapregimeVerjongingRegel.Verjonging.AndereSoortMeerderePrioriteitList = DataUtil.Instance.GetColumnAllIntValues(this.mVerjongingMeerdereSoortenDataTable, "Prioriteit", "Selectie = true",
                    "spc_name_" + Config.Instance.Application_Language);
            }
            // The exotics and stand-still flags are only written for custom high-forest
            // regeneration. In other cases their earlier values stay in the rule.
            if (this.uxVerjongingAangepastRadioButton.Checked && this.uxVerjongingHooghoutRadioButton.Checked)
            {
                mKapregimeVerjongingRegel.Verjonging.UitsluitenExoten = this.uxVerjongingUitsluitenExotenCheckBox.Checked;
                mKapregimeVerjongingRegel.Verjonging.StandStil = this.uxVerjongingStandStillCheckBox.Checked;
            }
            // Afforestation years only apply to the afforestation species, and only when the
            // start-year list has been filled. Each year is written only when an item is selected,
            // after conversion through PeriodeStringNaarJaar.
            if ((mSpeciesId == Bebossing.Instance.Bebossing_SpeciesId) && (this.uxBebossingPanelStartJaarComboBox.Items.Count > 0))
            {
                if (uxBebossingPanelStartJaarComboBox.SelectedIndex > -1) mKapregimeVerjongingRegel.Verjonging.BebossingStartJaar = PeriodeStringNaarJaar(uxBebossingPanelStartJaarComboBox.Text);
                if (uxBebossingPanelEindJaarComboBox.SelectedIndex > -1) mKapregimeVerjongingRegel.Verjonging.BebossingEindJaar = PeriodeStringNaarJaar(uxBebossingPanelEindJaarComboBox.Text);
            }
        }

        /// <summary>
        /// Validates the regeneration inputs. The Standaard option always passes. On failure it
        /// shows a fixed heading plus at most one detail line. A later detail message overwrites an
        /// earlier one.
        /// </summary>
        private bool CheckVerjonging()
        {
            bool checkVerjonging = true;
            string message = "";

            if (this.uxVerjongingAangepastRadioButton.Checked)
            {
                // A single other species is valid only when the combo box yields a positive id.
                if (this.uxVerjongingHooghoutRadioButton.Checked && this.uxVerjonging1SoortRadioButton.Checked) checkVerjonging = (Util.ComboBoxGetSelectedIntValue(this.uxVerjonging1AndereSoortComboBox) > 0);
                else if (this.uxVerjongingAnderLandgebruikRadioButton.Checked)
                {
                    // At least one alternative land use must be ticked.
                    checkVerjonging = this.uxVerjongingAnderLandgebruikHakhoutCheckBox.Checked || this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.Checked || this.uxVerjongingAnderLandgebruikRandzoneCheckBox.Checked
                    || this.uxVerjongingAnderLandgebruikHeideCheckBox.Checked || this.uxVerjongingAnderLandgebruikWaterCheckBox.Checked || this.uxVerjongingAnderLandgebruikNietBosCheckBox.Checked;
                }
                else if (this.uxVerjongingHooghoutRadioButton.Checked && this.uxVerjongingMeerdereSoortenRadioButton.Checked)
                {
                    // EndEdit commits a cell that is still being edited, so the loop below reads
                    // the value the user typed last.
                    uxVerjongingMeerdereSoortenDataGridView.EndEdit();
                    this.mVerjongingMeerdereSoortenDataTable.AcceptChanges();
                    Int16 numberOfSelected = 0; string prio;
                    int rowCount = uxVerjongingMeerdereSoortenDataGridView.RowCount;
                    for (int i = 0; i < rowCount; i++)
                    {
                        // Unticked or new rows can hold null or DBNull, so both are ruled out
                        // before Convert.ToBoolean.
                        if (uxVerjongingMeerdereSoortenDataGridView.Rows[i].Cells["Selectie"].Value != null && uxVerjongingMeerdereSoortenDataGridView.Rows[i].Cells["Selectie"].Value != DBNull.Value && Convert.ToBoolean(uxVerjongingMeerdereSoortenDataGridView.Rows[i].Cells["Selectie"].Value))
                        {
                            // A selected row with an empty cell fails without setting a detail
                            // message, so only the general heading is shown.
                            if (uxVerjongingMeerdereSoortenDataGridView.Rows[i].Cells["Prioriteit"].Value != null && uxVerjongingMeerdereSoortenDataGridView.Rows[i].Cells["Prioriteit"].Value != DBNull.Value)
                            {
                                prio = uxVerjongingMeerdereSoortenDataGridView.Rows[i].Cells["Prioriteit"].Value.ToString().Trim();
                                // The priority must be an integer from 1 to 3. Only rows that pass
                                // are counted in numberOfSelected.
                                if ((prio == "") || (!Util.CheckIsInteger(prio)))
                                {
                                    checkVerjonging = false;
                                    message = Util.NL() + "Prioriteit bij een verjonging naar meerdere soorten niet of foutief ingevuld, moet een geheel getal zijn tussen " + 1.ToString() + " en " + 3.ToString() + ".";
                                }
                                else if ((Convert.ToInt16(prio) < 1) || (Convert.ToInt16(prio) > 3))
                                {
                                    checkVerjonging = false;
                                    message = Util.NL() + "Prioriteit bij een verjonging naar meerdere soorten moet een geheel getal zijn tussen " + 1.ToString() + " en " + 3.ToString() + ".";
                                }
                                else numberOfSelected++;
                            }
                            else checkVerjonging = false;
                        }
                    }
                    // At least two validly prioritised species are required. For example, one
                    // selected row with priority 1 fails. Two rows with priorities 1 and 3 pass.
                    // Rows with priorities 2 and "x" fail in the loop before this count is used.
                    if (checkVerjonging) checkVerjonging = (numberOfSelected > 1);
                }
                // This check applies to every custom option, not only high forest. It runs even
                // when an earlier check already failed, in which case its message replaces the
                // earlier one.
                if (mSpeciesId == Bebossing.Instance.Bebossing_SpeciesId)
                {
                    if ((uxBebossingPanelStartJaarComboBox.Text == "") || (uxBebossingPanelEindJaarComboBox.Text == ""))
                    {
                        message = Util.NL() + "Bebossing startjaar of eindjaar niet ingevuld.";
                        checkVerjonging = false;
                    }
                    // Start and end are compared as years converted by PeriodeStringNaarJaar, and
                    // equal years are allowed. The comparison only runs when both texts are filled
                    // in and nothing has failed so far.
                    if (checkVerjonging && (PeriodeStringNaarJaar(uxBebossingPanelStartJaarComboBox.Text) > PeriodeStringNaarJaar(uxBebossingPanelEindJaarComboBox.Text)))
                    {
                        message = Util.NL() + "Bebossing startjaar moet kleiner of gelijk aan eindjaar zijn.";
                        checkVerjonging = false;
                    }
                }
            }
            if (!checkVerjonging)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Verjonging niet correct ingevoerd." + message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return checkVerjonging;
        }

        /// <summary>
        /// Only current-stand mode has a hectare requirement. Future-management mode always passes.
        /// The test is for exactly zero hectares as computed by AantalHectarenBereken on the rule.
        /// </summary>
        private bool CheckAantalHectarenGroterDan0()
        {
            if (IsKapregimeVerjonging())
            {
                bool aantalHectarenEquals0 = mKapregimeVerjongingRegel.AantalHectarenBereken() == 0;
                if (aantalHectarenEquals0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Fout: het aantal hectaren in uw pixelselectie = 0.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return !aantalHectarenEquals0;
            }
            return true;
        }

        /// <summary>
        /// Exposes the rule that SaveTijdstipKappen and SaveVerjonging fill in current-stand mode.
        /// </summary>
        public KapregimeVerjongingRegel KapregimeVerjongingRegel
        {
            get { return this.mKapregimeVerjongingRegel; }
        }

        /// <summary>
        /// Exposes the rule that SaveTijdstipKappen fills in future-management mode.
        /// </summary>
        public BeheerToekomstRegel BeheerToekomstRegel
        {
            get { return this.mBeheerToekomstRegel; }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, so the user sees only
        /// one error box at a time. The pixel selection is checked only when RestStandaard is set
        /// on the active rule.
        /// </summary>
        private bool CheckForm()
        {
            bool checkForm = true;
            // standaard programmateur --> alleen kansrijke pixelselectie mogelijk
            bool restStandaard = false;
            if (IsKapregimeVerjonging())
            {
                restStandaard = this.mKapregimeVerjongingRegel.RestStandaard;
            }
            else if (IsBeheerToekomst())
            {
                restStandaard = this.mBeheerToekomstRegel.RestStandaard;
            }
            if (restStandaard)
            {
                checkForm = CheckPixelselectie();
            }

            // The && short-circuits, so CheckTijdstipKappen, and its message box, does not run
            // when CheckBeheer fails.
            if (checkForm) checkForm = (CheckBeheer()) && (CheckTijdstipKappen());
            if (checkForm)
            {
                if (IsKapregimeVerjonging())
                {
                    // Only current-stand mode has regeneration settings, so CheckVerjonging is
                    // skipped in future-management mode.
                    checkForm = CheckVerjonging();
                }
            }
            return checkForm;
        }

        /// <summary>
        /// Validates, then saves in this order: pixel selection, a hectare check, management,
        /// felling time and regeneration. A final scenario and soil-suitability check follows. Any
        /// failure resets DialogResult to None so the modal dialog does not close on this click.
        /// </summary>
        private void uxOKButton_Click(object sender, EventArgs e)
        {
            // DoEvents lets the wait cursor appear before the validation work starts.
            this.Cursor = Cursors.WaitCursor; Application.DoEvents();

            if (this.CheckForm())
            {
                bool restStandaard = false;
                if (IsKapregimeVerjonging())
                {
                    restStandaard = this.mKapregimeVerjongingRegel.RestStandaard;
                }
                else if (IsBeheerToekomst())
                {
                    restStandaard = this.mBeheerToekomstRegel.RestStandaard;
                }
                // The pixel selection is stored before CheckAantalHectarenGroterDan0 runs, so the
                // hectare count is taken from the rule's state after this save.
                if (restStandaard)
                {
                    SavePixelselectie();
                }

                if (CheckAantalHectarenGroterDan0())
                {
                    this.SaveBeheer();
                    this.SaveTijdstipKappen();
                    if (IsKapregimeVerjonging())
                    {
                        this.SaveVerjonging();
                    }
                    // By this point the Save methods have already changed the rule objects, so a
                    // failure here keeps the dialog open with those changes applied. On success,
                    // SimulatieUitgevoerd is cleared to record that no simulation has been run yet
                    // with these settings.
                    if (CheckModelManagementScenarioWithSoilSuitabilitySelection())
                        Classes.Parameters.SimulatieUitgevoerd = false;
                    else DialogResult = DialogResult.None;
                }
                else DialogResult = DialogResult.None;
            }
            else DialogResult = DialogResult.None;
            // Reached on every path, so the default cursor is restored whether the dialog closes
            // or stays open.
            Application.DoEvents();
            this.Cursor = Cursors.Default;
            Application.DoEvents();
        }

        private void uxHelpButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            // The help page is chosen by the form's Name.
            Manual.Instance.ShowUrlHelp(this.Name);
        }

        /// <summary>
        /// Mode test against OproepSource. When neither KAPREGIME_VERJONGING nor BEHEER_TOEKOMST
        /// matches, most checks and saves above do nothing and report success.
        /// </summary>
        private bool IsKapregimeVerjonging()
        {
            return OproepSource == KAPREGIME_VERJONGING;
        }
        private bool IsBeheerToekomst()
        {
            return OproepSource == BEHEER_TOEKOMST;
        }

        private void uxProcentSelectieTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles CheckedChanged, which fires on both checking and unchecking. Null management is
        /// always switched off first. The combo boxes are then reset only when the sender is the
        /// historic/current Standaard radio button, identified by its Name, so the handler can be
        /// shared with other controls.
        /// </summary>
        private void uxHistorischActueelBeheerStandaardRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.mBeheerWaarden.IsNulBeheer = false;
            ZetEnabledVoorNulBeheer(this.mBeheerWaarden.IsNulBeheer);
            if (((Control)sender).Name.Equals("uxHistorischActueelBeheerStandaardRadioButton"))
            {
                //Enable ComboBoxManagementValue = 0
                EnableComboBoxManagementValue(ZoekControlViaNaam.ZoekControl(this, "uxManagementValueComboBox0"));
                //Enable ComboBoxManagementValue = 1
                EnableComboBoxManagementValue(ZoekControlViaNaam.ZoekControl(this, "uxManagementValueComboBox1"));
                // Once both management-value combo boxes are enabled again, the stored parameter
                // selection is cleared as well.
                this.mBeheerWaarden.ClearSelection();
            }
        }

        /// <summary>
        /// Indien nulBeheer enabled/disabled velden op basis van de ursprWaarden
        /// </summary>
        /// <param name="isNulBeheer"></param>
        public void ZetEnabledVoorNulBeheer(bool isNulBeheer, string comboBoxName = null)
        {
            // Null management disables the felling-time and regeneration groups and copies the
            // flag into the current-stand rule when one exists. The optional combo box name then
            // decides whether the opposite management-value combo box is disabled. For example,
            // with isNulBeheer true and "uxManagementValueComboBox1", box 0 is disabled. With
            // isNulBeheer false and a name ending in "0", box 1 is disabled. No other combination
            // changes either box.
            this.uxTijdstipKappenGroupBox.Enabled = !isNulBeheer;
        this.uxVerjongingGroupBox.Enabled = !isNulBeheer;        
        if (this.KapregimeVerjongingRegel != null)
        {
            this.KapregimeVerjongingRegel.IsNulBeheer = isNulBeheer;
        }
        if (isNulBeheer)
        {
            // Alleen de aanpassing in 1, dus kan alleen een beheerscenario houden waarin managementwaarde 0 nodig is
            if (comboBoxName != null && comboBoxName.EndsWith("1"))
            {
                DisableComboBoxManagementValue(ZoekControlViaNaam.ZoekControl(this, "uxManagementValueComboBox0"));
            }
        }
        else
        {
            // Alleen de aanpassing in 0, dus kan alleen een beheerscenario houden waarin managementwaarde 1 nodig is
            if (comboBoxName != null && comboBoxName.EndsWith("0"))
            {
                DisableComboBoxManagementValue(ZoekControlViaNaam.ZoekControl(this, "uxManagementValueComboBox1"));
            }
        }
        }

        // Indien Disable
        private void DisableComboBoxManagementValue(Control c)
        {
            // A lookup that finds no control returns null here and is ignored. A control that is
            // not a ComboBox would make the cast throw.
            if (c != null)
            {
                ComboBox ucBox = (ComboBox)c;
                // The selection is cleared before disabling, so the disabled box holds no value.
                ucBox.SelectedIndex = -1;
                ucBox.SelectedItem = -1;
                ucBox.Enabled = false;
            }
        }

        // Indien Enable
        private void EnableComboBoxManagementValue(Control c)
        {
            if (c != null)
            {
                ComboBox ucBox = (ComboBox)c;
                // Enabling does not restore the selection that DisableComboBoxManagementValue
                // cleared.
                ucBox.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when called from Dispose(), then lets
            // the base Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
