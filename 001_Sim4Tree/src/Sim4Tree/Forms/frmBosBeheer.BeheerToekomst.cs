/*
 * Drives the pixel selection and management part of the forest management form for the rule being
 * edited, which is either the felling/regeneration rule or the future-management rule, as reported
 * by IsKapregimeVerjonging and IsBeheerToekomst. ConfigureUI_BeheerToekomst fills the controls
 * from mBeheerToekomstRegel, and the CheckedChanged handlers keep dependent controls enabled or
 * cleared while the user edits. CheckPixelselectie and CheckBeheer validate before
 * SavePixelselectie and SaveBeheer write mRegio, mStatuut, mBoniteit and a Beheer object into the
 * active rule. GetSavedModelManagementScenarioId reads the rule's Beheer, so it gives the current
 * choice only after SaveBeheer has run. Two handlers use first-run flags and do their work only on
 * alternate calls.
 */
namespace Sim4Tree.Forms {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Sim4Tree.Classes;
	using Sim4Tree.Classes.Utils.Controls;
	using Util_Library;

	public partial class frmBosBeheer : System.Windows.Forms.Form {

		/// <summary>
		/// Loads the future-management rule into the controls. When RestStandaard is true, the
		/// region, statute and site-quality lists are editable check lists. Otherwise the selection
		/// is fixed and only shown as read-only text.
		/// </summary>
		private void ConfigureUI_BeheerToekomst() {
			// The check states come from the global Parameters.Statuut and from mBoniteit, so the
			// user picks the subset again inside those limits.
			if (mBeheerToekomstRegel.RestStandaard) {
				Parameters.Statuut.SetCheckStateOfVENCheckedListBox(uxVENCheckedListBox);
				Parameters.Statuut.SetCheckStateOfIHDCheckedListBox(uxIHDCheckedListBox);
				Parameters.Statuut.SetCheckStateOfEigenaarscategorieCheckedListBox(uxEigenaarscategorieCheckedListBox);
				mBoniteit.SetCheckStateOfBoniteitCheckedListBox(uxBoniteitCheckedListBox);
			} else {
				// The top text box shows the globally chosen region and statute, separated by one
				// newline.
				uxRegiosStatutenTextBox.Text = Parameters.Regio.ToString() + Util.NL(1) + Parameters.Statuut.ToString();
				uxSubRegiosStatutenTextBox.Text = mRegio.ToString();
				// A newline is added only after non-empty text, so empty parts leave no blank
				// lines. For example, an empty mRegio with mStatuut "X" gives "X", a newline, then
				// the site-quality text.
				if (uxSubRegiosStatutenTextBox.Text != "") {
					uxSubRegiosStatutenTextBox.Text += Util.NL(1);
				}
				uxSubRegiosStatutenTextBox.Text += mStatuut.ToString();
				if (uxSubRegiosStatutenTextBox.Text != "") {
					uxSubRegiosStatutenTextBox.Text += Util.NL(1);
				}
				uxSubRegiosStatutenTextBox.Text += mBoniteit.ToString();
				// 100 percent is treated as the default and leaves the box blank. A stored value
				// of 40 is shown as "40".
				if (mBeheerToekomstRegel.ProcentSelectie != 100) {
					uxProcentSelectieTextBox.Text = mBeheerToekomstRegel.ProcentSelectie.ToString();
				}
			}

			// This must run after the fields above are set, because it decides from RestStandaard
			// which group boxes are visible.
			PixelselectieSetEnabled();
			// The description of the species' standard scenario is appended to the radio button's
			// existing text, lowercased and trimmed.
			int scenarioIdStandaard = DataSim4Tree.Instance.ModelSpeciesStandardModelManagementScenarioId(Parameters.Model.Id, mSpeciesId, Parameters.EnkelVlaams);
			this.uxBeheerToekomstStandaardRadioButton.Text += " " + DataSim4Tree.Instance.ModelManagementScenarioDescription(scenarioIdStandaard).ToLower().Trim();

			// The order matters. The custom radio button copies the panel's Enabled state as left
			// by InitialiseTableLayoutPanel, and only then is the panel's Enabled overwritten with
			// the radio button's Checked state.
			this.mBeheerWaarden.InitialiseTableLayoutPanel(this.uxBeheerToekomstWaardenTableLayoutPanel, this);
			this.uxBeheerToekomstAangepastRadioButton.Enabled = this.uxBeheerToekomstWaardenTableLayoutPanel.Enabled;
			this.uxBeheerToekomstWaardenTableLayoutPanel.Enabled = this.uxBeheerToekomstAangepastRadioButton.Checked;
			this.uxBeheerToekomstClearSelectionButton.Enabled = this.uxBeheerToekomstAangepastRadioButton.Checked;
			this.uxBeheerToekomstViewListButton.Enabled = this.uxBeheerToekomstAangepastRadioButton.Checked;

			// Only a saved management of kind BijVerjonging restores the radio buttons. A stored
			// scenario id of Int32.MinValue means none was chosen, which is what SaveBeheer stores
			// for Standaard.
			if (mBeheerToekomstRegel.Beheer != null) {
				if (mBeheerToekomstRegel.Beheer.HuidigOfToekomst == Beheer.HuidigOfToekomst_enum.BijVerjonging) {
					if (mBeheerToekomstRegel.Beheer.BeheerType == Beheer.BeheerType_enum.Standaard) {
						uxBeheerToekomstStandaardRadioButton.Checked = true;
					} else {
						uxBeheerToekomstAangepastRadioButton.Checked = true;
						if (mBeheerToekomstRegel.Beheer.ModelManagementScenarioId != Int32.MinValue) {
							mBeheerWaarden.ShowScenario(mBeheerToekomstRegel.Beheer.ModelManagementScenarioId);
						}
					}
				}
			}




			// Builds the label from the species name and its standard rotation, for example "... =
			// 80 jaar)".
			this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.Text = "Volgens standaard bedrijfstijd (voor " + this.mSpeciesName + " = " + this.mSpeciesStandaardBedrijfstijd.ToString() + " jaar)";
			int maxRotatietijd = DataSim4Tree.Instance.ModelSpeciesMaxRotationTime(Parameters.Model.Id, mSpeciesId);
			// The rotation list is filled from the model time step and the species' maximum
			// rotation time. The target-diameter list below is filled from 10, the species'
			// maximum target diameter and 2.
			Util.ComboBoxFillWithSteps(this.uxToekomstigBeheerBedrijfstijdAangepastComboBox, Parameters.Model.Simulation_time_step, maxRotatietijd, Parameters.Model.Simulation_time_step, true, false);
			int maxDoeldiameter = DataSim4Tree.Instance.ModelSpeciesMaxTargetDiameter(Parameters.Model.Id, mSpeciesId);
			Util.ComboBoxFillWithSteps(this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox, 10, maxDoeldiameter, 2, true, false);

			// Only Aangepast and Doeldiameter have a case here. Any other type leaves the radio
			// buttons and combo boxes as they are.
			if (mBeheerToekomstRegel.Bedrijfstijd != null) {
				switch (mBeheerToekomstRegel.Bedrijfstijd.BedrijfstijdType) {
					case Bedrijfstijd.BedrijfstijdType_enum.Aangepast:
						uxToekomstigBeheerBedrijfstijdAangepastRadioButton.Checked = true;
						uxToekomstigBeheerBedrijfstijdAangepastComboBox.Text = mBeheerToekomstRegel.Bedrijfstijd.AangepasteBedrijfstijd.ToString();
						break;
					case Bedrijfstijd.BedrijfstijdType_enum.Doeldiameter:
						uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.Checked = true;
						uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.Text = mBeheerToekomstRegel.Bedrijfstijd.Doeldiameter.ToString();
						break;
				}
			}
		}

		/// <summary>
		/// Picks between two layouts. When the active rule has RestStandaard false, the fixed
		/// summary (uxGekozenGroupBox) is shown and the subregion, statute and percentage controls
		/// are hidden or disabled. Otherwise the editable selection is shown.
		/// </summary>
		private void PixelselectieSetEnabled() {
			bool isEnkeleRegioStatuutOfBoniteit = false;
			if ((IsKapregimeVerjonging() && !mKapregimeVerjongingRegel.RestStandaard) ||
				(IsBeheerToekomst() && !mBeheerToekomstRegel.RestStandaard)) {
				isEnkeleRegioStatuutOfBoniteit = true;
			}

			if (isEnkeleRegioStatuutOfBoniteit) {
				this.uxGekozenGroupBox.Visible = true;
				this.uxSubregioGroupBox.Visible = false;
				this.uxStatuutGroupBox.Visible = false;

				this.uxSubregioGroupBox.Enabled = false;
				this.uxStatuutGroupBox.Enabled = false;

				this.uxProcentSelectieLabel.Enabled = false;
				this.uxProcentSelectieLabel2.Enabled = false;
				this.uxProcentSelectieTextBox.Enabled = false;

			} else {
				//Geen enkele regio, statuut of boniteit optie is geselecteerd,
				//of er is een algemeen beheerscenario gekozen. 
				//Er moet dus nogmaals worden gekozen bij kapregime_verjonging of beheer toekomst

				this.uxGekozenGroupBox.Visible = false;
				// The button keeps its Y position and takes the X of the statute group box, so it
				// stays aligned when the summary box is hidden.
				this.uxToonHectarenEnLeeftijdsopbouwButton.Location = new System.Drawing.Point(this.uxStatuutGroupBox.Location.X, this.uxToonHectarenEnLeeftijdsopbouwButton.Location.Y);

				// A VEN or IHD list that is not fully checked is locked, so a narrowed choice
				// cannot be changed here.
				if (this.uxVENCheckedListBox.CheckedItems.Count != this.uxVENCheckedListBox.Items.Count) {
					this.uxVENCheckedListBox.Enabled = false;
				}

				if (this.uxIHDCheckedListBox.CheckedItems.Count != this.uxIHDCheckedListBox.Items.Count) {
					this.uxIHDCheckedListBox.Enabled = false;
				}

				// An owner-category list with one item or none has nothing to choose, so it is
				// disabled.
				if (this.uxEigenaarscategorieCheckedListBox.Items.Count <= 1) {
					this.uxEigenaarscategorieCheckedListBox.Enabled = false;
				}

				// Decision level 1 shows the three extra region kinds. Level 2 renames the two
				// shared radio buttons to Zone and Bestand and hides the rest. Any other level
				// changes nothing.
				if (Parameters.Beslissingsniveau == 1) {
					this.uxEcoregiosRadioButton.Visible = true;
					this.uxBeheerregiosRadioButton.Visible = true;
					this.uxBosgroepenRadioButton.Visible = true;
				} else if (Parameters.Beslissingsniveau == 2) {
					this.uxIHDgebieden_Zone_RadioButton.Text = "Zone";
					this.uxProvincies_Bestand_RadioButton.Text = "Bestand";

					this.uxEcoregiosRadioButton.Visible = false;
					this.uxBeheerregiosRadioButton.Visible = false;
					this.uxBosgroepenRadioButton.Visible = false;
				}
			}
		}

		/// <summary>
		/// Loads the subregion list that matches the checked region-kind radio button and the
		/// decision level. The work is done on alternate calls only, so a radio switch that raises
		/// CheckedChanged for both the button losing and the button gaining the check, when both
		/// use this handler, reloads the list once.
		/// </summary>
		private void uxSubregioAllesRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			if (this.mCheckedChanged_Subregio_FirstRun) {
				this.Cursor = Cursors.WaitCursor;
				this.uxRegioCheckedListBox.Enabled = true;
				bool isEnkeleRegioSelected = false;
				// The list is hidden when the whole area is chosen. The IHD statute list is hidden
				// while IHD areas are the region kind at level 1.
				this.uxRegioCheckedListBox.Visible = !this.uxSubregioAllesRadioButton.Checked;
				this.uxIHDCheckedListBox.Visible = !(this.uxIHDgebieden_Zone_RadioButton.Checked && Parameters.Beslissingsniveau == 1);
				// Lets the form repaint with the wait cursor before the list is loaded.
				Application.DoEvents();

				if (this.uxIHDgebieden_Zone_RadioButton.Checked) {
					if (Parameters.Beslissingsniveau == 1) {
						DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Ihd_area_SubRegion_DataTable);
					} else if (Parameters.Beslissingsniveau == 2) {
						DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Zone_SubRegion_DataTable);
					}
					// If the global region is already of this kind and the loaded list holds
					// exactly one item, that single region is fixed.
					if ((Parameters.Regio.RegioType == Regio.RegioType_enum.IHDgebieden ||
						Parameters.Regio.RegioType == Regio.RegioType_enum.Zone) &&
						this.uxRegioCheckedListBox.Items.Count == 1) {
						isEnkeleRegioSelected = true;
					}
				} else if (this.uxProvincies_Bestand_RadioButton.Checked) {
					if (Parameters.Beslissingsniveau == 1) {
						DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Province_SubRegion_DataTable);
					} else if (Parameters.Beslissingsniveau == 2) {
						DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Stand_SubRegion_DataTable);
					}
					if ((Parameters.Regio.RegioType == Regio.RegioType_enum.Provincies ||
						Parameters.Regio.RegioType == Regio.RegioType_enum.Bestand) &&
						this.uxRegioCheckedListBox.Items.Count == 1) {
						isEnkeleRegioSelected = true;
					}
				} else if (this.uxEcoregiosRadioButton.Checked) {
					DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Ecoregion_SubRegion_DataTable);
					if (Parameters.Regio.RegioType == Regio.RegioType_enum.Ecoregios &&
						this.uxRegioCheckedListBox.Items.Count == 1) {
						isEnkeleRegioSelected = true;
					}
				} else if (this.uxBeheerregiosRadioButton.Checked) {
					DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Management_region_SubRegion_DataTable);
					if (Parameters.Regio.RegioType == Regio.RegioType_enum.Beheerregios &&
						this.uxRegioCheckedListBox.Items.Count == 1) {
						isEnkeleRegioSelected = true;
					}
				} else if (this.uxBosgroepenRadioButton.Checked) {
					DataUtil.Instance.LoadCheckedListBox(this.uxRegioCheckedListBox, DataSim4Tree.Instance.Forest_grouping_SubRegion_DataTable);
					if (Parameters.Regio.RegioType == Regio.RegioType_enum.Bosgroepen &&
						this.uxRegioCheckedListBox.Items.Count == 1) {
						isEnkeleRegioSelected = true;
					}
				}
				// Index 0 always exists here, because every branch that sets the flag required
				// exactly one item.
				if (isEnkeleRegioSelected) {
					this.uxRegioCheckedListBox.Enabled = false;
					this.uxRegioCheckedListBox.SetItemChecked(0, true);
				}

				this.mCheckedChanged_Subregio_FirstRun = false;
				Application.DoEvents();
				this.Cursor = Cursors.Default;
			} else {
				this.mCheckedChanged_Subregio_FirstRun = true;
			}
		}

		/// <summary>
		/// Returns the scenario id stored in the active rule's Beheer, which must not be null. If
		/// the id is Int32.MinValue, as for a standard choice or when neither rule is active, it
		/// falls back to the species' standard scenario from the database.
		/// </summary>
		private int GetSavedModelManagementScenarioId() {
			int retVal = Int32.MinValue;
			if (IsKapregimeVerjonging()) {
				retVal = mKapregimeVerjongingRegel.Beheer.ModelManagementScenarioId;
			} else if (IsBeheerToekomst()) {
				retVal = mBeheerToekomstRegel.Beheer.ModelManagementScenarioId;
			}
			if (retVal == Int32.MinValue) {
				retVal = DataSim4Tree.Instance.ModelSpeciesStandardModelManagementScenarioId(Parameters.Model.Id, this.mSpeciesId, Parameters.EnkelVlaams);
			}
			return retVal;
		}

		/// <summary>
		/// Validates and saves the management first, so the scenario id reflects the radio buttons
		/// as they are now. Ids of Int32.MinValue and -99 open nothing, and the diameter dialog
		/// opens only when it has loaded rows.
		/// </summary>
		private void uxDoeldiameterToonGrafiekButton_Click(object sender, System.EventArgs e) {
			this.Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			if (CheckBeheer()) {
				this.SaveBeheer();

				int modelManagementScenarioId = this.GetSavedModelManagementScenarioId();
				if (modelManagementScenarioId != Int32.MinValue && modelManagementScenarioId != -99) {
					var frmDoeldiameter = new frmDoeldiameter(Parameters.KlimaatscenarioId, this.mSpeciesId, modelManagementScenarioId);
					if (frmDoeldiameter.treeDiameter_DataTable.Rows.Count > 0) {
						frmDoeldiameter.ShowDialog();
					}
				}
			}

			Application.DoEvents();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// For species other than the Bebossing species, loads the tree-diameter rows for the
		/// climate scenario, species and scenario. It then fails if any selected site-quality id is
		/// missing from their distinct soil_suitability_id values. For example, with ids 1 and 2
		/// available and 1 and 3 selected, it warns "enkel voor boniteit 1, 2" and returns false.
		/// </summary>
		private bool CheckModelManagementScenarioWithSoilSuitabilitySelection() {
			bool retVal = true;
			int modelManagementScenarioId = this.GetSavedModelManagementScenarioId();
			// Refreshes mBoniteit from the list box so that BoniteitIdList below reflects the
			// current checks.
			this.mBoniteit.SetBoniteitStatuten(uxBoniteitCheckedListBox);

			if (mSpeciesId != Bebossing.Instance.Bebossing_SpeciesId && modelManagementScenarioId != Int32.MinValue && modelManagementScenarioId != -99) {
				DataTable treeDiameter_DataTable = DataSim4Tree.Instance.TreeDiameter(Parameters.KlimaatscenarioId, this.mSpeciesId, modelManagementScenarioId);
				// No diameter data counts as passing.
				if (treeDiameter_DataTable == null) {
					return retVal;
				}
				DataTable distinctSoilSuitability_DataTable = DataUtil.Instance.DistinctDataTable(treeDiameter_DataTable, new string[] { "soil_suitability_id" });
				List<int> soilSuitabilityId_List = DataUtil.Instance.GetColumnAllIntValues(distinctSoilSuitability_DataTable, "soil_suitability_id", "", "");
				Application.DoEvents();
				if (!Util_Library.Util.ListsIntFirstListContainsAllValuesOfSecondList(soilSuitabilityId_List, this.mBoniteit.BoniteitIdList)) {
					this.Cursor = Cursors.Default;
					string strMessage = "Het door u gekozen beheertype is niet beschikbaar voor alle geselecteerde groeiplaatsen, maar enkel voor boniteit " + Util.ListIntToString(soilSuitabilityId_List, ", ");
					retVal = false;
					System.Windows.Forms.MessageBox.Show(strMessage, "Sim4Tree bevestiging", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					// Puts the wait cursor back after the message box closes.
					this.Cursor = Cursors.WaitCursor;
					Application.DoEvents();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Each cutting-time option enables only its own input, and a disabled input is cleared.
		/// Choosing accelerated conversion disables standard regeneration. If standard regeneration
		/// was checked, it switches to custom regeneration to high forest and resets both age
		/// ranges to their first entry. The body runs on alternate calls, as in the subregion
		/// handler.
		/// </summary>
		private void uxTijdstipKappenStandaardBedrijfstijdRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			if (mCheckedChanged_TijdstipKappen_FirstRun) {
				uxTijdstipKappenAangepasteBedrijfstijdComboBox.Enabled = uxTijdstipKappenAangepasteBedrijfstijdRadioButton.Checked;
				uxTijdstipKappenDoeldiameterComboBox.Enabled = uxTijdstipKappenDoeldiameterRadioButton.Checked;
				uxTijdstipKappenVersneldeOmvormingPanel.Enabled = uxTijdstipKappenVersneldeOmvormingRadioButton.Checked;
				uxVerjongingStandaardRadioButton.Enabled = !uxTijdstipKappenVersneldeOmvormingRadioButton.Checked;

				if (!uxTijdstipKappenAangepasteBedrijfstijdComboBox.Enabled) {
					uxTijdstipKappenAangepasteBedrijfstijdComboBox.SelectedIndex = -1;
				}

				if (!uxTijdstipKappenDoeldiameterComboBox.Enabled) {
					uxTijdstipKappenDoeldiameterComboBox.SelectedIndex = -1;
				}

				if (uxTijdstipKappenVersneldeOmvormingPanel.Enabled) {
					if (uxVerjongingStandaardRadioButton.Checked) {
						uxVerjongingAangepastRadioButton.Checked = true;
						uxVerjongingHooghoutRadioButton.Checked = true;
					}
					uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.SelectedIndex = 0;
					uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.SelectedIndex = 0;

				} else {
					uxTijdstipKappenVersneldeOmvormingJaartalComboBox.SelectedIndex = -1;
					uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.SelectedIndex = -1;
					uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.SelectedIndex = -1;
					uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Text = "";
				}
				mCheckedChanged_TijdstipKappen_FirstRun = false;
				Application.DoEvents();
			} else {
				mCheckedChanged_TijdstipKappen_FirstRun = true;
			}
		}

		/// <summary>
		/// Each regeneration panel follows its radio button. The other-species combo is cleared
		/// when it is disabled, an Enabled state that its own handler sets.
		/// </summary>
		private void uxVerjongingStandaardRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			uxVerjongingAangepastPanel.Enabled = uxVerjongingAangepastRadioButton.Checked;
			uxVerjongingAnderLandgebruikGroupBox.Enabled = uxVerjongingAnderLandgebruikRadioButton.Checked;
			uxVerjongingHooghoutGroupBox.Enabled = uxVerjongingHooghoutRadioButton.Checked;

			if (!uxVerjonging1AndereSoortComboBox.Enabled) {
				uxVerjonging1AndereSoortComboBox.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// A single other species can be picked only with the single-species option, and the
		/// multi-species grid panel only with the multi-species option.
		/// </summary>
		private void uxVerjonging1SoortRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			uxVerjonging1AndereSoortComboBox.Enabled = uxVerjonging1SoortRadioButton.Checked;
			if (!uxVerjonging1AndereSoortComboBox.Enabled) {
				uxVerjonging1AndereSoortComboBox.SelectedIndex = -1;
			}

			uxVerjongingMeerdereSoortenPanel.Enabled = uxVerjongingMeerdereSoortenRadioButton.Checked;
		}

		private void uxVerjongingAnderLandgebruikRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			uxVerjongingAnderLandgebruikGroupBox.Enabled = uxVerjongingAnderLandgebruikRadioButton.Checked;
			uxVerjongingHooghoutGroupBox.Enabled = uxVerjongingHooghoutRadioButton.Checked;
		}

		/// <summary>
		/// A rotation or target-diameter combo is usable only with its radio button. When disabled
		/// it loses its selection, so no stale value stays behind.
		/// </summary>
		private void uxToekomstigBeheerBedrijfstijdStandaardRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			uxToekomstigBeheerBedrijfstijdAangepastComboBox.Enabled = uxToekomstigBeheerBedrijfstijdAangepastRadioButton.Checked;
			uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.Enabled = uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.Checked;

			if (!uxToekomstigBeheerBedrijfstijdAangepastComboBox.Enabled) {
				uxToekomstigBeheerBedrijfstijdAangepastComboBox.SelectedIndex = -1;
			}
			if (!uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.Enabled) {
				uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// The scenario grid and its two buttons for the current stand are usable only with custom
		/// management.
		/// </summary>
		private void uxHistorischActueelBeheerAangepastRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			uxHistorischActueelBeheerWaardenTableLayoutPanel.Enabled = uxHistorischActueelBeheerAangepastRadioButton.Checked;
			uxHistorischActueelBeheerClearSelectionButton.Enabled = uxHistorischActueelBeheerAangepastRadioButton.Checked;
			uxHistorischActueelBeheerListViewButton.Enabled = uxHistorischActueelBeheerAangepastRadioButton.Checked;
		}

		/// <summary>
		/// The same rule applies to the management-at-regeneration scenario grid and its buttons.
		/// </summary>
		private void uxBeheerToekomstAangepastRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			uxBeheerToekomstWaardenTableLayoutPanel.Enabled = uxBeheerToekomstAangepastRadioButton.Checked;
			uxBeheerToekomstClearSelectionButton.Enabled = uxBeheerToekomstAangepastRadioButton.Checked;
			uxBeheerToekomstViewListButton.Enabled = uxBeheerToekomstAangepastRadioButton.Checked;
		}

		/// <summary>
		/// Only edits to column index 4 are handled. A row whose Selectie is unchecked cannot keep
		/// a priority, so its Prioriteit is reset to DBNull.
		/// </summary>
		private void uxVerjongingMeerdereSoortenDataGridView_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			if (uxVerjongingMeerdereSoortenDataGridView.RowCount > 0) {    //Om zeker te zijn dat de datagridview al geïnitialiseerd is
				if (uxVerjongingMeerdereSoortenDataGridView.ColumnCount >= 4) {    //idem voor de columncounts
					if (e.ColumnIndex == 4) {
						//Als het gaat om de kolom 'Prioriteit'
						if (uxVerjongingMeerdereSoortenDataGridView.Rows[e.RowIndex].Cells["Selectie"].Value != null) {
							//Allereerst (anders geen 'true' of 'false' bij convert.ToBoolean: anders wel exception
							if (!Convert.ToBoolean(uxVerjongingMeerdereSoortenDataGridView.Rows[e.RowIndex].Cells["Selectie"].Value)) {
								//Niet aangevinkt wil zeggen dat de prioriteit niet ingevuld mag worden
								uxVerjongingMeerdereSoortenDataGridView.Rows[e.RowIndex].Cells["Prioriteit"].Value = DBNull.Value;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only data errors in column index 4 get a message, which states the allowed range of 1 to
		/// 3. Errors in other columns are left to this handler's default return.
		/// </summary>
		private void uxVerjongingMeerdereSoortenDataGridView_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e) {
			if (e.ColumnIndex == 4) {
				this.Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show("De prioriteit bij een verjonging naar meerdere soorten moet een geheel getal zijn tussen " + ((int)(1)).ToString() + " en " + ((int)(3)).ToString() + ".", "Sim4Tree Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Validates the pixel selection first. It saves only when the editable controls are shown,
		/// then opens the statistics form with the shared region, statute and site-quality objects.
		/// </summary>
		private void uxToonHectarenEnLeeftijdsopbouwButton_Click(object sender, System.EventArgs e) {
			this.Cursor = Cursors.WaitCursor;
			Application.DoEvents();
			if (CheckPixelselectie()) {
				if (!this.uxGekozenGroupBox.Visible) {
					this.SavePixelselectie();
				}
				var frmResultaten = new frmBosOverzichtsStatistieken(this.mSpeciesId, this.mRegio, this.mStatuut, this.mBoniteit);
				frmResultaten.ShowDialog();
			}
			Application.DoEvents();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clears the selected scenarios and re-enables the two management-value combo boxes, which
		/// it finds by control name.
		/// </summary>
		private void uxHistorischActueelBeheerClearSelectionButton_Click(object sender, System.EventArgs e) {
			this.mBeheerWaarden.ClearSelection();
			this.EnableComboBoxManagementValue(ZoekControlViaNaam.ZoekControl(this, "uxManagementValueComboBox0"));
			this.EnableComboBoxManagementValue(ZoekControlViaNaam.ZoekControl(this, "uxManagementValueComboBox1"));
		}

		/// <summary>
		/// Opens the scenario list. Only an OK result with a chosen id other than Int32.MinValue is
		/// shown in the scenario grid.
		/// </summary>
		private void BeheerscenariosTonen() {
			var frmBeheerScenariosTonen = new frmBeheerscenariosTonen(this.mSpeciesId);
			if (frmBeheerScenariosTonen.ShowDialog() == DialogResult.OK && frmBeheerScenariosTonen.Gekozen_Scenario_Id != Int32.MinValue) {
				this.mBeheerWaarden.ShowScenario(frmBeheerScenariosTonen.Gekozen_Scenario_Id);
			}
		}

		private void uxHistorischActueelBeheerListViewButton_Click(object sender, System.EventArgs e) {
			this.BeheerscenariosTonen();
		}

		/// <summary>
		/// Copies the editable selection into mRegio, mStatuut and mBoniteit, then into the active
		/// rule. The region type is HeelHetGebied when the whole area is chosen or when the list is
		/// disabled because it was fixed to one region.
		/// </summary>
		private void SavePixelselectie() {
			if (this.uxSubregioAllesRadioButton.Checked || !this.uxRegioCheckedListBox.Enabled) {
				this.mRegio.RegioType = Regio.RegioType_enum.HeelHetGebied;
			} else if (this.uxIHDgebieden_Zone_RadioButton.Checked) {
				if (Parameters.Beslissingsniveau == 1) {
					this.mRegio.RegioType = Regio.RegioType_enum.IHDgebieden;
				}
				if (Parameters.Beslissingsniveau == 2) {
					this.mRegio.RegioType = Regio.RegioType_enum.Zone;
				}
			} else if (this.uxProvincies_Bestand_RadioButton.Checked) {
				if (Parameters.Beslissingsniveau == 1) {
					this.mRegio.RegioType = Regio.RegioType_enum.Provincies;
				}
				if (Parameters.Beslissingsniveau == 2) {
					this.mRegio.RegioType = Regio.RegioType_enum.Bestand;
				}
			} else if (this.uxEcoregiosRadioButton.Checked) {
				this.mRegio.RegioType = Regio.RegioType_enum.Ecoregios;
			} else if (this.uxBeheerregiosRadioButton.Checked) {
				this.mRegio.RegioType = Regio.RegioType_enum.Beheerregios;
			} else if (this.uxBosgroepenRadioButton.Checked) {
				this.mRegio.RegioType = Regio.RegioType_enum.Bosgroepen;
			}

			// When the whole area is chosen, the id list is emptied. Otherwise it holds the
			// checked values of the region list.
			if (this.uxSubregioAllesRadioButton.Checked) {
				this.mRegio.RegioIdList.Clear();
			} else {
				this.mRegio.RegioIdList = Util.CheckedListBoxValuesToIntList(this.uxRegioCheckedListBox);
			}

			this.mStatuut.SetVENStatuten(this.uxVENCheckedListBox);
			this.mStatuut.SetIHDStatuten(this.uxIHDCheckedListBox);
			this.mStatuut.SetEigenaarscategorieStatuten(this.uxEigenaarscategorieCheckedListBox);
			this.mBoniteit.SetBoniteitStatuten(this.uxBoniteitCheckedListBox);

			var TekstProcentSelectie = this.uxProcentSelectieTextBox.Text.Trim();

			if (IsKapregimeVerjonging()) {
				this.mKapregimeVerjongingRegel.Subregio = this.mRegio;
				this.mKapregimeVerjongingRegel.Substatuut = this.mStatuut;
				this.mKapregimeVerjongingRegel.Boniteit = this.mBoniteit;
				// A blank percentage keeps the rule's previous value. A non-blank value is
				// converted directly, which relies on CheckPixelselectie having accepted it.
				if (TekstProcentSelectie != "") {
					this.mKapregimeVerjongingRegel.ProcentSelectie = Convert.ToInt32(TekstProcentSelectie);
				}
			} else if (IsBeheerToekomst()) {
				this.mBeheerToekomstRegel.Subregio = this.mRegio;
				this.mBeheerToekomstRegel.Substatuut = this.mStatuut;
				this.mBeheerToekomstRegel.Boniteit = this.mBoniteit;
				if (TekstProcentSelectie != "") {
					this.mBeheerToekomstRegel.ProcentSelectie = Convert.ToInt32(TekstProcentSelectie);
				}
			}
		}

		/// <summary>
		/// Returns true at once when the fixed summary is shown. Otherwise all three checks run,
		/// and each failing check shows its own error, so the user may see several messages.
		/// </summary>
		private bool CheckPixelselectie() {
			bool isAtLeastOneRegioSelected = false;
			bool isAtLeastOneStatuutSelected = false;
			bool isProcentSelectieComboBoxCorrect = false;

			if (this.uxGekozenGroupBox.Visible) {
				return true;
			}

			isAtLeastOneRegioSelected = this.uxSubregioAllesRadioButton.Checked || this.uxRegioCheckedListBox.CheckedItems.Count > 0;
			if (!isAtLeastOneRegioSelected) {
				this.Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show("Subregio niet correct geselecteerd.", "Sim4Tree Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			// Each of the four lists needs at least one checked item.
			isAtLeastOneStatuutSelected = this.uxVENCheckedListBox.CheckedItems.Count > 0 &&
										this.uxIHDCheckedListBox.CheckedItems.Count > 0 &&
										this.uxEigenaarscategorieCheckedListBox.CheckedItems.Count > 0 &&
										this.uxBoniteitCheckedListBox.CheckedItems.Count > 0;
			if (!isAtLeastOneStatuutSelected) {
				this.Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show("Groeiplaats en/of statuut niet correct geselecteerd.", "Sim4Tree Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			var TekstProcentSelectie = this.uxProcentSelectieTextBox.Text.Trim();
			// A blank box is accepted. A non-blank value must be an integer from 1 to 99, so "50"
			// passes and "0" or "100" fails.
			isProcentSelectieComboBoxCorrect = TekstProcentSelectie == "" || Util_Library.Util.CheckIsInteger(TekstProcentSelectie);
			if (isProcentSelectieComboBoxCorrect && TekstProcentSelectie != "") {
				isProcentSelectieComboBoxCorrect = (Convert.ToInt32(TekstProcentSelectie) > 0 && Convert.ToInt32(TekstProcentSelectie) < 100);
			}
			if (!isProcentSelectieComboBoxCorrect) {
				this.Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show("% van de pixelselectie '" + TekstProcentSelectie + "' niet correct ingevoerd." + Util.NL(2) + "Dit moet een geheel, positief getal zijn tussen 1 en 99.", "Sim4Tree Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			return isAtLeastOneRegioSelected && isAtLeastOneStatuutSelected && isProcentSelectieComboBoxCorrect;
		}

		/// <summary>
		/// Writes the radio choice into the active rule's Beheer, creating it if it is null. The
		/// felling/regeneration rule stores HuidigeOpstand and the future rule stores
		/// BijVerjonging. Standard stores Int32.MinValue as the scenario id, and custom stores the
		/// first selected scenario, which requires at least one scenario to be selected.
		/// </summary>
		private void SaveBeheer() {
			if (IsKapregimeVerjonging()) {
				if (mKapregimeVerjongingRegel.Beheer == null) {
					mKapregimeVerjongingRegel.Beheer = new Beheer();
				}
				mKapregimeVerjongingRegel.Beheer.HuidigOfToekomst = Beheer.HuidigOfToekomst_enum.HuidigeOpstand;
				if (this.uxHistorischActueelBeheerStandaardRadioButton.Checked) {
					mKapregimeVerjongingRegel.Beheer.BeheerType = Beheer.BeheerType_enum.Standaard;
					mKapregimeVerjongingRegel.Beheer.ModelManagementScenarioId = Int32.MinValue;
				} else {
					mKapregimeVerjongingRegel.Beheer.BeheerType = Beheer.BeheerType_enum.Aangepast;
					mKapregimeVerjongingRegel.Beheer.ModelManagementScenarioId = this.mBeheerWaarden.SelectedScenarios()[0];
				}
			} else if (IsBeheerToekomst()) {
				if (this.mBeheerToekomstRegel.Beheer == null) {
					this.mBeheerToekomstRegel.Beheer = new Beheer();
				}
				this.mBeheerToekomstRegel.Beheer.HuidigOfToekomst = Beheer.HuidigOfToekomst_enum.BijVerjonging;
				if (this.uxBeheerToekomstStandaardRadioButton.Checked) {
					this.mBeheerToekomstRegel.Beheer.BeheerType = Beheer.BeheerType_enum.Standaard;
					this.mBeheerToekomstRegel.Beheer.ModelManagementScenarioId = Int32.MinValue;
				} else {
					this.mBeheerToekomstRegel.Beheer.BeheerType = Beheer.BeheerType_enum.Aangepast;
					this.mBeheerToekomstRegel.Beheer.ModelManagementScenarioId = this.mBeheerWaarden.SelectedScenarios()[0];
				}
			}
		}
	}
}
