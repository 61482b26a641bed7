/*
 * Fills two result grids on this form: the data tab, with simulation results, and the
 * non-productive tab, with areas outside normal production. Combo-box and radio-button handlers
 * store the user's choices in the shared fields mSoort, mGroepering and mRegioStatuut. The show
 * buttons read those fields to query DataSim4Tree, load a grid and then format it. Each show
 * button first calls its radio-button handler directly with null arguments, so the fields match
 * the current controls before the query is built. LayoutDataGrid runs after the grid is loaded,
 * because it relabels, formats and hides the columns the load created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Sim4Tree.Classes;
using Sim4Tree.Classes.Utils;
using Sim4Tree.Classes.Utils.Controls;
using Util_Library;

namespace Sim4Tree.Forms
{
    #region class : FrmResultsTable
    /// <summary>
    /// frmResultsTable
    /// </summary>
    public partial class frmResultsTable : frmWizard
    {
        #region ConfigureUI
        /// <summary>
        /// Data
        /// </summary>
        private void uxDataRegioStatuutComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // int.MinValue marks that none of the three combo boxes matched the sender; no branch
            // below assigns in that case, so mRegioStatuut keeps its previous value.
            int lComboBoxSelectedItemValueInt = int.MinValue;
            // Three combo boxes share this handler; the sender decides whose selected integer
            // value drives the mapping below.
            if (sender == uxDataRegioStatuutComboBox)
            {
                lComboBoxSelectedItemValueInt = Util_Library.Util.ComboBoxGetSelectedIntValue(this.uxDataRegioStatuutComboBox);
            }
            else if (sender == uxGrafiekRegioStatuutComboBox)
            {
                lComboBoxSelectedItemValueInt = Util_Library.Util.ComboBoxGetSelectedIntValue(this.uxGrafiekRegioStatuutComboBox);
            }
            else if (sender == this.uxGelijkRegioStatuutComboBox)
            {
                lComboBoxSelectedItemValueInt = Util_Library.Util.ComboBoxGetSelectedIntValue(this.uxGelijkRegioStatuutComboBox);
            }
            // At Beslissingsniveau 1 the values 0 to 6 select seven region or status groupings; at
            // any other level only 0 (zone) and 1 (bestand) are mapped. A value outside these
            // ranges leaves mRegioStatuut unchanged.
            if (Parameters.Beslissingsniveau == 1)
            {
                if (lComboBoxSelectedItemValueInt == 0) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_IHDgebied; }
                else if (lComboBoxSelectedItemValueInt == 1) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_provincie; }
                else if (lComboBoxSelectedItemValueInt == 2) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_ecoregio; }
                else if (lComboBoxSelectedItemValueInt == 3) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_beheerregio; }
                else if (lComboBoxSelectedItemValueInt == 4) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_bosgroep; }
                else if (lComboBoxSelectedItemValueInt == 5) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_VEN_Niet_VEN; }
                else if (lComboBoxSelectedItemValueInt == 6) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_eigenaarscategorie; }
            }
            else
            {
                if (lComboBoxSelectedItemValueInt == 0) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_zone; }
                else if (lComboBoxSelectedItemValueInt == 1) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_bestand; }
            }
            // Only a change in the chart's combo box clears the chart grid and chart; changes from
            // the other two combo boxes leave every grid as it is.
            if (sender == uxGrafiekRegioStatuutComboBox)
            {
                GrafiekClearGridAndChart();
            }
        }

        private void uxDataToonButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is set inside the try, and both the success path and the catch
                // restore it.
                ZetWaitCursor();
                DataUtil.Instance.ClearDataGridView(uxResultsDataGridView);
                // DoEvents lets the form repaint the emptied grid and the wait cursor before the
                // query runs on this same thread.
                Application.DoEvents();

                // int.MinValue is passed when the all-time-steps option is active; with the
                // final-result option the last simulation time-step number is passed instead.
                int lEindresultaatJaar = int.MinValue;
                if (uxDataEindresultaatRadioButton.Checked == true)
                {
                    lEindresultaatJaar = Parameters.SimulatieLaatsteTijdstapNr;
                }
                // The radio-button handler is invoked directly, with null arguments, so the query
                // fields are refreshed before they are read below.
                this.uxDataAllesRadioButton_CheckedChanged(null, null);
                string lOrderByString = BepaalDataSortOrderBy();

                DataTable lResultDataTable = DataSim4Tree.Instance.ResultsData(Parameters.Beslissingsniveau, Parameters.Model, mSoort, mGroepering, mRegioStatuut, lOrderByString, lEindresultaatJaar, int.MinValue, DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.NotSelected, int.MinValue, false);

                // This has to run before LoadDataGridView so the grid binds the increments and not
                // the cumulative sums.
                lResultDataTable = this.ZetOppervlakteOmvormingGoed(lResultDataTable);
    
                // LayoutDataGrid depends on the columns that LoadDataGridView creates, so it has
                // to run after the load.
                DataUtil.Instance.LoadDataGridView(this.uxResultsDataGridView, lResultDataTable);
                this.LayoutDataGrid();
                // Moves the oppervlakte_eindkap column to position 3 after layout, whatever
                // position the query produced.
                DataUtil.Instance.VerplaatsKolomNaarPosistie(uxResultsDataGridView, "oppervlakte_eindkap", 3);

                ZetDefaultCursor();
                // The empty-result message appears only after the cursor is back to normal; an
                // exception skips it and shows the error box instead.
                ControleerOpGeenData(lResultDataTable);
            }
            catch (Exception error)
            {
                ZetDefaultCursor();
                new B2BMessageBox("Error: probleem bij het tonen van de data." + Util.NL(2) + "Boodschap: " + error.Message).ToonError();
            }
        }
        /// <summary>
        /// Shows an informational box when the table has no rows; any other table passes without a
        /// message.
        /// </summary>
        private void ControleerOpGeenData(DataTable tabel)
        {
            if (tabel.Rows.Count == 0)
            {
                new B2BMessageBox("Geen gegevens gevonden.\nGeen data").ToonBericht();
            }
        }
        /// <summary>
        /// Turns the cumulative "oppervlakte_omvorming" column into per-row increments. Each row
        /// gets its own value minus the value of the nearest row above of the same group (the
        /// species and/or region columns after jaar), whatever the sort order. For example 2.0,
        /// 5.5, 5.0 becomes 2.0, 3.5, 0. A drop between rows is clamped to 0, never negative. The
        /// first row of each group keeps its raw value. The table is changed in place and the same
        /// instance is returned.
        /// </summary>
        private DataTable ZetOppervlakteOmvormingGoed(DataTable tabel)
        {
            // A table without an oppervlakte_omvorming column is returned unchanged.
            if (tabel.Columns.Contains("oppervlakte_omvorming"))
            {
                // The species and/or region columns that follow jaar (column 0) make up a row's group.
                int groepKolommen = mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerSoortPerRegioStatuut ? 2
                    : (mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerSoort || mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut) ? 1 : 0;
                // The loop runs from the last row down to row 1. Each row then subtracts the
                // still-unchanged cumulative value of a row above. Running it top-down would
                // subtract an increment that was already converted. Empty or one-row tables are
                // left untouched.
                for (int i = tabel.Rows.Count - 1; i > 0; i--)
                {
                    // Walks upward from the row just above row i until it finds a row whose group
                    // columns 1 to groepKolommen all equal row i's. With groepKolommen 0,
                    // Enumerable.Range is empty and Any is false, so the row directly above always
                    // matches and the whole table counts as one group.
                    int index1 = i - 1;
                    while (index1 >= 0 && Enumerable.Range(1, groepKolommen).Any(k => !Equals(tabel.Rows[index1][k], tabel.Rows[i][k])))
                    {
                        index1--;
                    }
                    // No earlier row of the same group exists, so row i is its group's first row
                    // and keeps its raw cumulative value.
                    if (index1 < 0)
                    {
                        continue;
                    }
                    float waarde1 = 0;
                    float waarde2 = 0;
                    // A value that doesn't parse, including DBNull (whose ToString is empty),
                    // counts as 0. Example: an empty cell above a row holding 4.0 gives 4.0 - 0 =
                    // 4.0.
                    float.TryParse(tabel.Rows[index1]["oppervlakte_omvorming"].ToString(), out waarde1);
                    float.TryParse(tabel.Rows[i]["oppervlakte_omvorming"].ToString(), out waarde2);
                    // Example for one group: rows 1.0 and 3.5 become 1.0 and 2.5; a later 3.0
                    // under 3.5 gives -0.5, which is stored as 0.
                    tabel.Rows[i]["oppervlakte_omvorming"] = waarde2 - waarde1 >= 0 ? waarde2 - waarde1 : 0;
                }
            }
            return tabel;
        }
        #endregion

        #region LayoutDataGrid
        /// <summary>
        /// Relabels and formats whichever grid belongs to the selected tab. On the data tab it
        /// names the grouping columns and then the value columns. On the chart tab it picks the
        /// single value column to keep visible. A final pass over every column sets alignment and
        /// number formats.
        /// </summary>
        private void LayoutDataGrid()
        {
            DataGridView lDataGridView = null;
            string sDataType = "";
            int lStatuutGebiedIndex = int.MinValue;
            // Any tab other than the data tab is handled as the chart tab, so both branches below
            // depend on this same test.
            if (uxMainTabControl.SelectedTab == uxDataTabPage)
            {
                lDataGridView = this.uxResultsDataGridView;
            }
            else
            {
                lDataGridView = this.uxGrafiekResultsDataGridView;
            }
            // Column 0 is always the year column on both grids.
            lDataGridView.Columns[0].HeaderText = SORTEER_OP_JAAR;

            //Eerste kolom-header
            if (uxMainTabControl.SelectedTab == this.uxDataTabPage)
            {
                // Index of the first value column: 1 with no grouping, 2 with one grouping column,
                // 3 with species plus region.
                int lKolomIndexVoorLaatsteKolom;
                if (uxDataPerSoortRadioButton.Checked)
                {
                    lDataGridView.Columns[1].HeaderText = "Soort";
                    lKolomIndexVoorLaatsteKolom = 2;
                }
                else if (uxDataPerRegioStatuutRadioButton.Checked)
                {
                    // The combo text is trimmed, loses its "Per " prefix and gets its first letter
                    // capitalized, so a choice like "Per provincie" becomes the header
                    // "Provincie".
                    lDataGridView.Columns[1].HeaderText = Util.ToUpperFirstLetter(uxDataRegioStatuutComboBox.Text.Trim().Replace("Per ", ""));
                    lKolomIndexVoorLaatsteKolom = 2;
                }
                else if (uxDataPerSoortPerRegioStatuutRadioButton.Checked)
                {
                    lDataGridView.Columns[1].HeaderText = "Soort";
                    lDataGridView.Columns[2].HeaderText = Util.ToUpperFirstLetter(uxDataRegioStatuutComboBox.Text.Trim().Replace("Per ", ""));
                    lKolomIndexVoorLaatsteKolom = 3;
                }
                else
                {
                    lKolomIndexVoorLaatsteKolom = 1;
                }
                //De ecosysteemdiensten
                if (mSoort == DataSim4Tree.ResultsData_Soort_enum.Ecosysteemdiensten)
                {
                    // Value columns are labelled in the row order of
                    // Derived_variable_view_DataTable, one column per row, so the grid must have
                    // at least that many columns after the grouping columns or the indexer throws.
                    foreach (DataRow r in DataSim4Tree.Instance.Derived_variable_view_DataTable.Rows)
                    {
                        string lNaam = r["dva_name_" + Config.Instance.Application_Language].ToString();
                        string lMaatEenheid = r["dva_measurement_unit"].ToString();
                        lDataGridView.Columns[lKolomIndexVoorLaatsteKolom].HeaderText = lNaam.Trim();
                        // An empty or all-blank unit adds nothing. Otherwise the header reads
                        // name, then "(unit)", then "(cumul.)" for cumulative variables, for
                        // example "Name (t) (cumul.)".
                        if (lMaatEenheid != null && lMaatEenheid != System.DBNull.Value.ToString() && lMaatEenheid.Trim() != "")
                        {
                            lDataGridView.Columns[lKolomIndexVoorLaatsteKolom].HeaderText += " (" + lMaatEenheid.Trim() + ")";
                        }
                        if (Convert.ToBoolean(r["dva_is_cumulative"]) == true)
                        {
                            lDataGridView.Columns[lKolomIndexVoorLaatsteKolom].HeaderText += " (cumul.)";
                        }
                        
                        // A negative decimal count is clamped to 0; a count of 2 yields the format
                        // "N2".
                        int lAantalDecimalen = Convert.ToInt16(r["dva_number_of_decimal_places_to_show"]);
                        if(lAantalDecimalen < 0) lAantalDecimalen = 0;
                        lDataGridView.Columns[lKolomIndexVoorLaatsteKolom].DefaultCellStyle.Format = "N" + lAantalDecimalen.ToString();

                        lKolomIndexVoorLaatsteKolom++;
                    }
                }
                else //De kosten en baten resultaten
                {
                    // Cost and benefit headers have their first letter capitalized and underscores
                    // turned into spaces. Only a header that reads exactly "Oppervlakte" after
                    // this gets "(ha)" and one decimal; every other value column gets the euro
                    // suffix.
                    for (int i = lKolomIndexVoorLaatsteKolom; i < lDataGridView.ColumnCount; i++)
                    {
                        lDataGridView.Columns[i].HeaderText = Util.ToUpperFirstLetter(lDataGridView.Columns[i].HeaderText).Replace("_", " ").Trim();
                        if (lDataGridView.Columns[i].HeaderText == "Oppervlakte")
                        {
                            lDataGridView.Columns[i].HeaderText = lDataGridView.Columns[i].HeaderText + " (ha)";
                            lDataGridView.Columns[i].DefaultCellStyle.Format = "N1";
                        }
                        else
                        {
                            lDataGridView.Columns[i].HeaderText = lDataGridView.Columns[i].HeaderText + " (€)";
                        }
                    }
                }
            }
            else
            {
                // On the chart tab, lStatuutGebiedIndex is the one value column left visible. It
                // is the selected variable's index plus 2 when column 1 holds a grouping, or plus
                // 1 when there is none. Example: the first variable shown per species gives column
                // 2. If no radio button is checked, the index stays int.MinValue and no column is
                // hidden.
                if (uxGrafiekSoortRadioButton.Checked)
                {
                    lDataGridView.Columns[1].HeaderText = "Soort";
                    lStatuutGebiedIndex = uxGrafiekVariabeleComboBox.SelectedIndex + 2;
                }
                else if (uxGrafiekPerRegioStatuutRadioButton.Checked)
                {
                    lDataGridView.Columns[1].HeaderText = Util.ToUpperFirstLetter(uxGrafiekRegioStatuutComboBox.Text.Trim().Replace("Per ", ""));
                    lStatuutGebiedIndex = uxGrafiekVariabeleComboBox.SelectedIndex + 2;
                }
                else if (uxGrafiekDiameterklasseRadioButton.Checked)
                {
                    lDataGridView.Columns[1].HeaderText = "Diameterklasse";
                    lStatuutGebiedIndex = uxGrafiekVariabeleComboBox.SelectedIndex + 2;
                }
                else if (rbtVolledigeBos.Checked)
                {
                    lStatuutGebiedIndex = uxGrafiekVariabeleComboBox.SelectedIndex + 1;
                }
                else if (rbtPerLeeftijdsklasse.Checked)
                {
                    lDataGridView.Columns[1].HeaderText = "Leeftijdsklasse";
                    lStatuutGebiedIndex = uxGrafiekVariabeleComboBox.SelectedIndex + 2;
                }
                else if (rbtKostenBaten.Checked)
                {
                    lStatuutGebiedIndex = uxGrafiekVariabeleComboBox.SelectedIndex + 1;
                }
            }

            for (int i = 0; i < lDataGridView.Columns.Count; i++)
            {
                lDataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // The six area columns get one decimal and skip the rest of the loop, so they are
                // never hidden or given a header by the chart rules below.
                if (lDataGridView.Columns[i].Name.Equals("oppervlakte_omvorming")
                    || lDataGridView.Columns[i].Name.Equals("oppervlakte_eindkap")
                    || lDataGridView.Columns[i].Name.Equals("oppervlakte_verjonging")
                    || lDataGridView.Columns[i].Name.Equals("oppervlakte_permanente_open_plekken")
                    || lDataGridView.Columns[i].Name.Equals("oppervlakte_randzone")
                    || lDataGridView.Columns[i].Name.Equals("oppervlakte_hakhout"))
                {
                    lDataGridView.Columns[i].DefaultCellStyle.Format = @"#0.0";
                }
                else
                {
                    // This test reads the chart tab's cost-benefit radio button on either tab. The
                    // #0.0 it sets stays in place, because the type-based defaults below only fill
                    // a format that is still empty, except for string columns.
                    if (rbtKostenBaten.Checked && !lDataGridView.Columns[i].Name.ToLower().Equals("jaar"))
                    {
                        lDataGridView.Columns[i].DefaultCellStyle.Format = "#0.0";
                    }

                    // ValueType names such as Int16, Int32 and Int64 match "int", Single is float,
                    // and any other numeric type, such as Double or Decimal, falls through to N2.
                    sDataType = lDataGridView.Columns[i].ValueType.Name.ToLower().Trim();
                    if (sDataType == "string")
                    {
                        lDataGridView.Columns[i].DefaultCellStyle.Format = "";
                        lDataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else if (sDataType.Contains("int") || sDataType == "single")
                    {
                        // Formats set earlier (N plus decimals, #0.0, N1) are kept; only a column
                        // with no format yet gets N0.
                        if (lDataGridView.Columns[i].DefaultCellStyle.Format == "") lDataGridView.Columns[i].DefaultCellStyle.Format = "N0";
                        lDataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else
                    {
                        if (lDataGridView.Columns[i].DefaultCellStyle.Format == "") lDataGridView.Columns[i].DefaultCellStyle.Format = "N2";
                        lDataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    // When a chart column was chosen, every column after index 1 except that one
                    // is hidden, so the year and grouping columns stay visible. Example: with
                    // index 3, columns 2, 4, 5 and onward are hidden. On the data tab the index
                    // stays int.MinValue and nothing is hidden.
                    if (lStatuutGebiedIndex != int.MinValue && i != lStatuutGebiedIndex && i > 1)
                    {
                        lDataGridView.Columns[i].Visible = false;
                    }
                    // The caption, unit and decimals come from the Derived_variable_view_DataTable
                    // row whose localized name equals the combo-box text. A missing unit gives an
                    // empty default, so no unit suffix is added.
                    if (i == lStatuutGebiedIndex && lDataGridView == this.uxGrafiekResultsDataGridView)
                    {
                        string lCaption = uxGrafiekVariabeleComboBox.Text;
                        string lMaatEenheid = DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "(dva_name_" + Config.Instance.Application_Language + " = '" + lCaption + "')", "dva_measurement_unit", "");
                        int lAantalDecimalen = DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "(dva_name_" + Config.Instance.Application_Language + " = '" + lCaption + "')", "dva_number_of_decimal_places_to_show");

                        lDataGridView.Columns[i].HeaderText = lCaption;
                        if (lMaatEenheid.Trim() != "") lDataGridView.Columns[i].HeaderText += " (" + lMaatEenheid.Trim() + ")";
                        if(lAantalDecimalen < 0) lAantalDecimalen = 0;
                        lDataGridView.Columns[i].DefaultCellStyle.Format = "N" + lAantalDecimalen.ToString();
                    }
                }
            }
        }
        #endregion

        #region NietProductieveData
        /// <summary>
        /// Adds the simulation period to the tab title and the end year to the final-result option.
        /// The texts are appended to rather than replaced, so each call adds the range again.
        /// </summary>
        private void ConfigureUI_NietProductieveData()
        {
            TabPage nietProductieveDataTabPage = this.uxMainTabControl.TabPages[TAB_NIET_PRODUCTIEVE_DATA];
            nietProductieveDataTabPage.Text = nietProductieveDataTabPage.Text + " (" + Parameters.StartYear.ToString() + " - " + Parameters.SimulatieduurTot.ToString() + ")";

            // The cost-benefit option can be chosen only when Parameters.KostenBatenBereken is
            // true.
            this.kostenEnBatenRadioButton.Enabled = Parameters.KostenBatenBereken;
            this.nietProductieveDataEindresultaatRadioButton.Text = this.nietProductieveDataEindresultaatRadioButton.Text + " (" + Parameters.SimulatieduurTot.ToString() + ")";

            // Both region combo boxes start at their first entry.
            this.nietProductieveDataRegioStatuutComboBox.SelectedIndex = 0;
            this.uxGrafiekRegioStatuutComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Shared by the non-productive radio buttons. It shows the region combo box only for the
        /// per-region and per-species options. It also sets mSoort from the ecosystem-services
        /// button and mGroepering from the grouping buttons. If no grouping button is checked,
        /// mGroepering keeps its previous value.
        /// </summary>
        private void voorHetHeleGebiedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.nietProductieveDataRegioStatuutComboBox.Visible = this.nietProductieveDataPerRegioStatuutRadioButton.Checked || this.nietProductieveDataPerSoortRadioButton.Checked;
            if (this.nietProductieveDataPerRegioStatuutRadioButton.Checked)
            {
                this.nietProductieveDataRegioStatuutComboBox.Location = new Point(this.nietProductieveDataRegioStatuutComboBox.Location.X, this.nietProductieveDataRegioStatuutComboBox.Location.Y);
            }
            if (this.nietProductieveDataPerSoortRadioButton.Checked)
            {
                this.nietProductieveDataRegioStatuutComboBox.Location = new Point(this.nietProductieveDataRegioStatuutComboBox.Location.X, this.nietProductieveDataRegioStatuutComboBox.Location.Y);
            }

            // Any state other than ecosystem services, the cost-benefit option included, sets
            // KostenBaten.
            if (this.nietProductieveDataEcoSysteemdienstenRadioButton.Checked)
            {
                mSoort = DataSim4Tree.ResultsData_Soort_enum.Ecosysteemdiensten;
            }
            else
            {
                mSoort = DataSim4Tree.ResultsData_Soort_enum.KostenBaten;
            }
            if (this.nietProductieveDataAllesRadioButton.Checked)
            {
                mGroepering = DataSim4Tree.ResultsData_Groepering_enum.Alles;
            }
            else if (this.nietProductieveDataPerSoortRadioButton.Checked)
            {
                mGroepering = DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut;
            }
            else if (this.nietProductieveDataPerRegioStatuutRadioButton.Checked)
            {
                mGroepering = DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut;
                // Calling the combo-box handler directly refreshes mRegioStatuut from the current
                // combo selection, since no selection event fires when only the radio button
                // changes.
                this.perRegioOfPerStatuutComboBox_SelectedIndexChanged(this.nietProductieveDataRegioStatuutComboBox, null);
            }
            else if (this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.Checked)
            {
                mGroepering = DataSim4Tree.ResultsData_Groepering_enum.PerSoortPerRegioStatuut;
                this.perRegioOfPerStatuutComboBox_SelectedIndexChanged(this.nietProductieveDataRegioStatuutComboBox, null);
            }
            // A null sender, as passed by the show button, skips rebuilding the sort list, so the
            // user's reordered sort entries survive the refresh before the query.
            if (sender != null) BepaalNietProductieveDataSortListBox();
        }
        /// <summary>
        /// Rebuilds the sort entries from scratch. Year appears only for all time steps, species
        /// for the two species groupings, and region or zone for the two region groupings, labelled
        /// by Beslissingsniveau. It then updates the move buttons.
        /// </summary>
        private void BepaalNietProductieveDataSortListBox()
        {
            this.nietProductieveDataSortListBox.Items.Clear();
            if (this.nietProductieveDataAlleTijdstappenRadioButton.Checked)
            {
                this.nietProductieveDataSortListBox.Items.Add(SORTEER_OP_JAAR);
            }
            if (mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerSoort || mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerSoortPerRegioStatuut)
            {
                this.nietProductieveDataSortListBox.Items.Add(SORTEER_OP_BOOMSOORT);
            }
            if (mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut || mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerSoortPerRegioStatuut)
            {
                if (Parameters.Beslissingsniveau == 1)
                {
                    this.nietProductieveDataSortListBox.Items.Add(SORTEER_OP_REGIO_OF_STATUUT);
                }
                else
                {
                    this.nietProductieveDataSortListBox.Items.Add(SORTEER_OP_ZONE_OF_BESTAND);
                }
            }

            BepaalNietProductieveDataSortButtons();
        }
        /// <summary>
        /// Up is enabled when the selected index is at least 1, and down when it is below the last
        /// index; both are off with fewer than two items or no selection. Example: three items with
        /// index 0 selected enable only down.
        /// </summary>
        private void BepaalNietProductieveDataSortButtons()
        {
            bool lEnableOpOmhoogKnop = true;
            bool lEnableOpOmlaagKnop = true;
            if (this.nietProductieveDataSortListBox.Items.Count < 2 || this.nietProductieveDataSortListBox.SelectedIndex == -1)
            {
                lEnableOpOmhoogKnop = false;
                lEnableOpOmlaagKnop = false;
            }
            else
            {
                if (this.nietProductieveDataSortListBox.SelectedIndex < 1) lEnableOpOmhoogKnop = false;
                if (this.nietProductieveDataSortListBox.SelectedIndex >= this.nietProductieveDataSortListBox.Items.Count - 1) lEnableOpOmlaagKnop = false;
            }
            this.nietProductieveDataSortUpToolStripButton.Enabled = lEnableOpOmhoogKnop;
            this.nietProductieveDataSortDownToolStripButton.Enabled = lEnableOpOmlaagKnop;
        }
        /// <summary>
        /// Joins the sort entries in list-box order, for example year then region gives "jaar,
        /// %regio%" once the trailing ", " is removed. The species entry uses the localized column
        /// name, and the region entry is the literal token %regio%.
        /// </summary>
        private string BepaalNietProductieveDataSortOrderBy()
        {
            string lOrderBy = "";
            foreach (string i in this.nietProductieveDataSortListBox.Items)
            {
                if (i == SORTEER_OP_JAAR) lOrderBy = lOrderBy + "jaar, ";
                else if (i == SORTEER_OP_BOOMSOORT) lOrderBy = lOrderBy + "spc_name_" + Config.Instance.Application_Language + ", ";
                else if (i == SORTEER_OP_REGIO_OF_STATUUT || i == SORTEER_OP_ZONE_OF_BESTAND) lOrderBy = lOrderBy + "%regio%, ";
            }
            lOrderBy = Util.StringDeleteLastPart(lOrderBy, ", ");
            return lOrderBy;
        }
        /// <summary>
        /// The up and down buttons are recomputed from the new selection.
        /// </summary>
        private void nietProductieveDataSortListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            BepaalNietProductieveDataSortButtons();
        }
        private void nietProductieveDataSortUpToolStripButton_Click(object sender, EventArgs e)
        {
            // Moves the selected entry up, which changes the order of the ORDER BY string built
            // from this list.
            Util_Library.Util.ListBoxMoveUpOrDownSelectedItem(this.nietProductieveDataSortListBox, true);
        }
        private void nietProductieveDataSortDownToolStripButton_Click(object sender, EventArgs e)
        {
            Util_Library.Util.ListBoxMoveUpOrDownSelectedItem(this.nietProductieveDataSortListBox, false);
        }

        /// <summary>
        /// Maps the non-productive, chart and equal combo boxes to mRegioStatuut with the same
        /// value ranges per Beslissingsniveau as the data tab's handler, and clears the chart only
        /// for the chart combo box.
        /// </summary>
        private void perRegioOfPerStatuutComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int lComboBoxSelectedItemValueInt = int.MinValue;
            if (sender == this.nietProductieveDataRegioStatuutComboBox)
            {
                lComboBoxSelectedItemValueInt = Util_Library.Util.ComboBoxGetSelectedIntValue(this.nietProductieveDataRegioStatuutComboBox);
            }
            else if (sender == this.uxGrafiekRegioStatuutComboBox)
            {
                lComboBoxSelectedItemValueInt = Util_Library.Util.ComboBoxGetSelectedIntValue(this.uxGrafiekRegioStatuutComboBox);
            }
            else if (sender == this.uxGelijkRegioStatuutComboBox)
            {
                lComboBoxSelectedItemValueInt = Util_Library.Util.ComboBoxGetSelectedIntValue(this.uxGelijkRegioStatuutComboBox);
            }
            if (Parameters.Beslissingsniveau == 1)
            {
                if (lComboBoxSelectedItemValueInt == 0) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_IHDgebied; }
                else if (lComboBoxSelectedItemValueInt == 1) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_provincie; }
                else if (lComboBoxSelectedItemValueInt == 2) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_ecoregio; }
                else if (lComboBoxSelectedItemValueInt == 3) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_beheerregio; }
                else if (lComboBoxSelectedItemValueInt == 4) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_bosgroep; }
                else if (lComboBoxSelectedItemValueInt == 5) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_VEN_Niet_VEN; }
                else if (lComboBoxSelectedItemValueInt == 6) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_eigenaarscategorie; }
            }
            else
            {
                if (lComboBoxSelectedItemValueInt == 0) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_zone; }
                else if (lComboBoxSelectedItemValueInt == 1) { mRegioStatuut = DataSim4Tree.ResultsData_RegioStatuut_enum.Per_bestand; }
            }
            if (sender == this.uxGrafiekRegioStatuutComboBox)
            {
                GrafiekClearGridAndChart();
            }
        }
        /// <summary>
        /// Builds one table from four sources, added in this order: null-management rules,
        /// user-defined NPH elements, the two restriction lists and the base non-productive
        /// results. Every column is typed String, so the numeric areas are stored as text.
        /// </summary>
        private void nietProductieveDataToonButton_Click(object sender, EventArgs e)
        {
            ZetWaitCursor();
            try
            {
                DataUtil.Instance.ClearDataGridView(nietProductieveResultsDataGridView);
                Application.DoEvents();

                int lEindresultaatJaar = int.MinValue;
                if (nietProductieveDataEindresultaatRadioButton.Checked == true)
                {
                    lEindresultaatJaar = Parameters.SimulatieLaatsteTijdstapNr;
                }
                // Refreshes mSoort, mGroepering and mRegioStatuut from the controls without
                // rebuilding the sort list, because the sender is null.
                this.voorHetHeleGebiedRadioButton_CheckedChanged(null, null);
                string lOrderByString = this.BepaalNietProductieveDataSortOrderBy();

                // Every row gets the same period label, start year through the end of the
                // simulation.
                String periode = Parameters.StartYear + " - " + Parameters.SimulatieduurTot;
                DataTable lResult = new DataTable();
                lResult.Columns.Add("Periode", typeof(String));
                lResult.Columns.Add("Soort", typeof(String));
                lResult.Columns.Add("Oppervlakte\nHa", typeof(String));
                lResult.Columns.Add("Type", typeof(String));

                //De nulbeheer
                foreach (KapregimeVerjongingRegel r in Parameters.KapregimeVerjongingRegels.List)
                {
                    // Every rule flagged IsNulBeheer adds exactly one row, even when its area
                    // comes out as 0.
                    if (r.IsNulBeheer)
                    {
                        DataTable lNulBeheerTabel = DataSim4Tree.Instance.OphalenPixelTabelNulBeheere(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen, r.Subregio, r.Substatuut, r.Boniteit, r.SpeciesId, true);
                        Decimal nulBeheerOppervlakte = 0M;

                        foreach (DataRow rij in lNulBeheerTabel.Rows)
                        {
                            // Each returned row adds 1.00 at decision level 1 and 0.1 at other
                            // levels; for example, 25 rows give 25.00 or 2.5.
                            nulBeheerOppervlakte = Parameters.IsBeslissingsNiveau1() ? (nulBeheerOppervlakte + 1.00M) : (nulBeheerOppervlakte + 0.1M);
                        }
                        lResult.Rows.Add(periode, r.SpeciesName, nulBeheerOppervlakte, "Nulbeheer");
                    }
                }

                //De NPH user defined
                if (Parameters.NPH.NPHuserdefined)
                {
                    foreach (NPHelement e1 in Parameters.NPH.List)
                    {
                        // An element is listed when either its percentage or its computed area is
                        // positive, and the row shows BerekendOpp as it is.
                        if (e1.Percentage > 0 || e1.BerekendOpp > 0)
                        {
                            string speciesName = DataSim4Tree.Instance.SpeciesName(e1.SpeciesId);
                            lResult.Rows.Add(periode, speciesName, e1.BerekendOpp, "NPH");
                        }
                    }
                }

                //De NPH restrictie
                if (Parameters.NPH.Restrictiestoekennen)
                {
                    foreach (NPHelement e1 in Parameters.NPH.ListRestrictionIntegraal)
                    {
                        // Only elements with at least one pixel are listed; the same rule applies
                        // to the sensitive list below.
                        if (e1.NumberOfPixels > 0)
                        {
                            string speciesName = DataSim4Tree.Instance.SpeciesName(e1.SpeciesId);
                            // Restriction rows convert the pixel count to hectares, like the
                            // pixel count in the null-management rows above.
                            lResult.Rows.Add(periode, speciesName, Parameters.IsBeslissingsNiveau1() ? (decimal)e1.NumberOfPixels : (decimal)e1.NumberOfPixels * 0.1M, "E1: Integraal bosreservaat");
                        }
                    }
                    foreach (NPHelement e1 in Parameters.NPH.ListRestrictionGevoelig)
                    {
                        if (e1.NumberOfPixels > 0)
                        {
                            string speciesName = DataSim4Tree.Instance.SpeciesName(e1.SpeciesId);
                            lResult.Rows.Add(periode, speciesName, Parameters.IsBeslissingsNiveau1() ? (decimal)e1.NumberOfPixels : (decimal)e1.NumberOfPixels * 0.1M, "E1: Gevoelig voor exploitatie");
                        }
                    }
                }

                //Uiteindelijk de basis resultaten
                DataTable lNietProductieveDataTabel = DataSim4Tree.Instance.ResultsDataNietProductief(Parameters.Beslissingsniveau, Parameters.Model, mSoort, mGroepering, mRegioStatuut, "", lEindresultaatJaar, int.MinValue, DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.NotSelected, int.MinValue, false);
                // Only columns 1 and 2 of each base-result row are kept, as species and area; any
                // other columns are dropped.
                foreach (DataRow lRow in lNietProductieveDataTabel.Rows)
                {
                    lResult.Rows.Add(periode, lRow[1], lRow[2], "Niet productief");
                }

                DataUtil.Instance.LoadDataGridView(nietProductieveResultsDataGridView, lResult);

                ZetDefaultCursor();
                // The no-data message appears only when all four sources added no rows; one
                // null-management rule is enough to prevent it.
                if (lResult.Rows.Count == 0)
                {
                    MessageBox.Show("Geen gegevens gevonden.", "Geen data");
                }
            }
            catch (Exception error)
            {
                // The cursor is reset here as well, because an exception skips the reset on the
                // normal path.
                ZetDefaultCursor();
                MessageBox.Show("Error: probleem bij het tonen van de niet productieve data." + Util_Library.Util.NL(2) + "Boodschap: " + error.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
    #endregion
}
