/*
 * Fills the NPH and restriction area fields from the NPH parameters, and builds the evenness
 * results grid for the chosen variable and grouping. The grouping and the variable live in the
 * fields mGroepering and mGelijkmatigheidVariabeleType. The radio-button and combobox handlers
 * here set them, and uxGelijkToonButton_Click reads them. That click handler first refreshes the
 * grouping from the radio buttons. In grouped mode it then queries the distinct group keys per
 * time step. For each simulated year, and each group where one applies, it asks Gelijkmatigheid
 * for one value and adds it as a grid row. The remaining members position buttons on resize, fill
 * the chart variable list and dispose designer components.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Forms
{
    public partial class frmResultsTable : frmWizard
    {
        #region NPH parameters --------------------------------------------
        /// <summary>
        /// Picks one of three layouts from the two flags NPHuserdefined and Restrictiestoekennen,
        /// and each branch returns or ends on its own. When both flags are false, no branch runs
        /// and the controls keep their current state. Every area figure is written to a text box
        /// and later read back with Convert.ToInt32. Each of those texts must therefore be
        /// whole-number text, or a FormatException leaves this method.
        /// </summary>
        private void ConfigureUI_NPH()
        {
            // Configureer de NPH parameters.
            if (Sim4Tree.Classes.Parameters.NPH.NPHuserdefined && Sim4Tree.Classes.Parameters.NPH.Restrictiestoekennen)
            {
                // 1. Op basis van de user input
                uxNPHtoekennenCheckBox.Checked = Sim4Tree.Classes.Parameters.NPH.NPHuserdefined;
                // The NPH group box follows the checkbox, so the detail fields are shown only when
                // the checkbox is ticked.
                uxNPHGroupBox.Visible = uxNPHtoekennenCheckBox.Checked;
                if (Sim4Tree.Classes.Parameters.NPH.NPHtoekennen)
                {
                    // The grid must be filled before the two sums below are taken, because
                    // DataGridViewCalculateSum reads its columns.
                    Sim4Tree.Classes.Parameters.NPH.ShowInDataGrid(uxNPHinputDataGridView);
                    uxTotaalOppEchtBosTextBox.Text = Util.DataGridViewCalculateSum(uxNPHinputDataGridView, "NumberOfPixels").ToString();
                    uxTotaalOppNPHTextBox.Text     = Util.DataGridViewCalculateSum(uxNPHinputDataGridView, "BerekendOpp").ToString();

                    // The area left without NPH is the pixel total minus the computed NPH area.
                    // For example, 1000 pixels of forest with 200 NPH gives 800.
                    int totaalOppZonderNPH = Convert.ToInt32(uxTotaalOppEchtBosTextBox.Text) - Convert.ToInt32(uxTotaalOppNPHTextBox.Text);
                    uxTotaalOppZonderNPHTextBox.Text = totaalOppZonderNPH.ToString();
                }

                // 2. Restricties op basis van database
                uxRestrictionCheckBox.Visible = Sim4Tree.Classes.Parameters.NPH.Restrictiestoekennen;
                // Restrictiestoekennen is true in this branch, so the restriction box is both
                // visible and ticked, and the restriction and overview groups are shown.
                uxRestrictionCheckBox.Checked = Sim4Tree.Classes.Parameters.NPH.Restrictiestoekennen;
                uxRestrictionGroupBox.Visible = uxRestrictionCheckBox.Checked;

                uxOverzichtGroupBox.Visible = uxRestrictionCheckBox.Checked;

                // bereken het aantal pixel voor elke restrictie
                uxRestrictieOppTextBox1.Text = Sim4Tree.Classes.DataSim4Tree.Instance.PixelsTellenRestricties(Sim4Tree.Classes.Parameters.Beslissingsniveau, Sim4Tree.Classes.Parameters.Regio, Sim4Tree.Classes.Parameters.Statuut, false, "E1 - Integrale bosreservaten").ToString();
                // Both restriction counts use the same decision level, region and statute filter
                // and differ only in the restriction name passed.
                uxRestrictieOppTextBox2.Text = Sim4Tree.Classes.DataSim4Tree.Instance.PixelsTellenRestricties(Sim4Tree.Classes.Parameters.Beslissingsniveau, Sim4Tree.Classes.Parameters.Regio, Sim4Tree.Classes.Parameters.Statuut, false, "E1 - Alluviale en gevoelige bossen").ToString();

                // Box 3 holds the forest total and box 4 the NPH area, both copied from the NPH
                // fields filled above. They are empty text if NPHtoekennen was false, and the
                // conversions below then fail.
                uxRestrictieOppTextBox3.Text = uxTotaalOppEchtBosTextBox.Text;
                uxRestrictieOppTextBox4.Text = uxTotaalOppNPHTextBox.Text;

                // Box 5 is the sum of the two restriction pixel counts, for example 150 + 50 =
                // 200.
                uxRestrictieOppTextBox5.Text = (Convert.ToInt32(uxRestrictieOppTextBox1.Text) +
                                               Convert.ToInt32(uxRestrictieOppTextBox2.Text)).ToString();
                // Box 6 is what remains after NPH and restrictions: forest total minus NPH minus
                // restrictions. For example, 1000 - 200 - 200 = 600.
                uxRestrictieOppTextBox6.Text = (Convert.ToInt32(uxRestrictieOppTextBox3.Text) -
                                                Convert.ToInt32(uxRestrictieOppTextBox4.Text) -
                                                Convert.ToInt32(uxRestrictieOppTextBox5.Text)).ToString();

                return; // Alles in orde
            }

            // Restrictions apply without user-defined NPH. The overview still needs a forest
            // total, taken from the NPH grid, and the NPH area counts as zero.
            if (!Sim4Tree.Classes.Parameters.NPH.NPHuserdefined && Sim4Tree.Classes.Parameters.NPH.Restrictiestoekennen)
            {
                // 1. Restricties op basis van database
                uxRestrictionCheckBox.Visible = Sim4Tree.Classes.Parameters.NPH.Restrictiestoekennen;
                uxRestrictionCheckBox.Checked = Sim4Tree.Classes.Parameters.NPH.Restrictiestoekennen;
                uxRestrictionGroupBox.Visible = uxRestrictionCheckBox.Checked;

                // bereken het aantal pixel voor elke restrictie
                uxRestrictieOppTextBox1.Text = Sim4Tree.Classes.DataSim4Tree.Instance.PixelsTellenRestricties(Sim4Tree.Classes.Parameters.Beslissingsniveau, Sim4Tree.Classes.Parameters.Regio, Sim4Tree.Classes.Parameters.Statuut, false, "E1 - Integrale bosreservaten").ToString();
                uxRestrictieOppTextBox2.Text = Sim4Tree.Classes.DataSim4Tree.Instance.PixelsTellenRestricties(Sim4Tree.Classes.Parameters.Beslissingsniveau, Sim4Tree.Classes.Parameters.Regio, Sim4Tree.Classes.Parameters.Statuut, false, "E1 - Alluviale en gevoelige bossen").ToString();

                // The overview is visible exactly when the restriction checkbox is ticked, which
                // is true here.
                uxOverzichtGroupBox.Visible = uxRestrictionCheckBox.Checked;

                // 2. Op basis van de user input (Total oppervlakte)
                Sim4Tree.Classes.Parameters.NPH.ShowInDataGrid(uxNPHinputDataGridView);
                // The forest total comes straight from the grid's NumberOfPixels column, and the
                // NPH-specific text boxes are left untouched.
                uxRestrictieOppTextBox3.Text = Util.DataGridViewCalculateSum(uxNPHinputDataGridView, "NumberOfPixels").ToString();
                // With no NPH area, box 6 reduces to forest total minus restrictions. For example,
                // 1000 - 0 - 200 = 800.
                uxRestrictieOppTextBox4.Text = "0";
                
                uxRestrictieOppTextBox5.Text = (Convert.ToInt32(uxRestrictieOppTextBox1.Text) + 
                                                Convert.ToInt32(uxRestrictieOppTextBox2.Text)).ToString();
                uxRestrictieOppTextBox6.Text = (Convert.ToInt32(uxRestrictieOppTextBox3.Text) - 
                                                Convert.ToInt32(uxRestrictieOppTextBox4.Text) -
                                                Convert.ToInt32(uxRestrictieOppTextBox5.Text)).ToString();

                return; // Alles in orde
            } 

            // User-defined NPH without restrictions: the restriction checkbox is hidden, and only
            // the NPH fields are filled. Unlike the first branch, the NPH checkbox here follows
            // NPHtoekennen.
            if (Sim4Tree.Classes.Parameters.NPH.NPHuserdefined && !Sim4Tree.Classes.Parameters.NPH.Restrictiestoekennen)
            {
                // 1. Restricties op basis van database
                uxRestrictionCheckBox.Visible = Sim4Tree.Classes.Parameters.NPH.Restrictiestoekennen;

                // 2. Op basis van de user input
                uxNPHtoekennenCheckBox.Checked = Sim4Tree.Classes.Parameters.NPH.NPHtoekennen;
                uxNPHGroupBox.Visible = uxNPHtoekennenCheckBox.Checked;
                if (Sim4Tree.Classes.Parameters.NPH.NPHtoekennen)
                {
                    Sim4Tree.Classes.Parameters.NPH.ShowInDataGrid(uxNPHinputDataGridView);
                    uxTotaalOppEchtBosTextBox.Text = Util.DataGridViewCalculateSum(uxNPHinputDataGridView, "NumberOfPixels").ToString();
                    uxTotaalOppNPHTextBox.Text     = Util.DataGridViewCalculateSum(uxNPHinputDataGridView, "BerekendOpp").ToString();

                    int totaalOppZonderNPH = Convert.ToInt32(uxTotaalOppEchtBosTextBox.Text) - Convert.ToInt32(uxTotaalOppNPHTextBox.Text);
                    uxTotaalOppZonderNPHTextBox.Text = totaalOppZonderNPH.ToString();
                }
            }
        }
        /// <summary>
        /// A WinForms CheckBox with AutoCheck flips Checked before Click is raised, so flipping it
        /// back here undoes every user click. The box only reflects the state set from code.
        /// </summary>
        private void uxNPHtoekennenCheckBox_Click(object sender, EventArgs e)
        {
            // The check box only alowed to be changed by running the GIS.
            uxNPHtoekennenCheckBox.Checked = !uxNPHtoekennenCheckBox.Checked;
        }
        #endregion NPH parameters

        #region uxGelijkToonButton ------------------------------------------
        /// <summary>
        /// Rebuilds the evenness grid from scratch. It resolves the grouping, checks that the
        /// variable can be computed, and lays out the columns. It then loads the group keys and
        /// adds one row per year, or per year and group. Any exception is caught at the end, the
        /// cursor is reset and a message is shown, so a failed build leaves a partly filled grid.
        /// </summary>
        private void uxGelijkToonButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the wait cursor and pumps messages so the cursor change is visible before
                // the long query work starts.
                ZetWaitCursor();

                // Zorg dat uxGelijkResultsDataGridView volledig wordt verwijderd.
                uxGelijkAllesRadioButton_CheckedChanged(null, null);

                // Rows are cleared before columns. Together they ensure the column layout below
                // starts from an empty grid, with no columns left from the previous grouping.
                uxGelijkResultsDataGridView.Rows.Clear();
                uxGelijkResultsDataGridView.Columns.Clear();

                // An opened scenario cannot supply the age-class or temporary-open-space
                // variables. This return skips ZetDefaultCursor, so the cursor is reset by hand
                // just before it.
                if (mScenarioGeopend)
                {
                    if (mGelijkmatigheidVariabeleType == Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Leeftijdsklassen ||
                        mGelijkmatigheidVariabeleType == Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Tijdelijke_open_plekken)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("De variabele '" + uxGelijkVariabeleComboBox.Text + "' kan niet berekend worden voor een geopend scenario." + Util.NL(2) +
                            "Indien u dat toch wenst moet u naar de vorige stap gaan en de simulatie voor dit scenario terug laten lopen.", "Sim4Tree");
                        return;
                    }
                }
            
                // Configureer uxGelijkResultsDataGridView
                uxGelijkResultsDataGridView.Columns.Add("jaar", SORTEER_OP_JAAR);

                // The column order is year, then optionally a group column, then the value.
                // Rows.Add below passes values positionally in that same order, so both must
                // change together.
                if (mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerSoort)
                {
                    uxGelijkResultsDataGridView.Columns.Add("boomsoort", SORTEER_OP_BOOMSOORT);
                }
                else if (mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut)
                {
                    // The header is the region combobox text without the leading "Per ", so "Per
                    // provincie" becomes "provincie".
                    uxGelijkResultsDataGridView.Columns.Add("regio", uxGelijkRegioStatuutComboBox.Text.Replace("Per ","").Trim());
                    uxGelijkResultsDataGridView.Columns["regio"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }

                string colHeaderText = uxGelijkVariabeleComboBox.Text;
                // Every variable whose name does not contain "diversiteit" gets the suffix " (0 -
                // 1)" in its header.
                if (!uxGelijkVariabeleComboBox.Text.Contains("diversiteit"))
                {
                    colHeaderText += " (0 - 1)";
                }
                uxGelijkResultsDataGridView.Columns.Add("gelijkmatigheidsvariabele", colHeaderText);

                uxGelijkResultsDataGridView.Columns["jaar"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                uxGelijkResultsDataGridView.Columns["gelijkmatigheidsvariabele"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                uxGelijkResultsDataGridView.Columns["gelijkmatigheidsvariabele"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // N5 shows each value with five decimals.
                uxGelijkResultsDataGridView.Columns["gelijkmatigheidsvariabele"].DefaultCellStyle.Format = "N5";

                DataTable         dt = null;
                string            fieldname_1 = "";
                string            fieldname_2 = "";
                string            fieldInnerJoin = "";
                int               startYear;                        
                double            colHeaderValue;

                // For each grouping this sets three things: fieldname_1, the key column;
                // fieldname_2, the display column; and the join that brings the display column in.
                // Name columns carry the application language as a suffix, except the zone and
                // stand names. For Alles all three stay empty, and no query is built.
                switch (mGroepering)
                {
                    case DataSim4Tree.ResultsData_Groepering_enum.PerSoort:
                        fieldname_1 = "spc_id";
                        fieldname_2 = "spc_name_" + Sim4Tree.Classes.Config.Instance.Application_Language;
                        fieldInnerJoin = " INNER JOIN species ON (odd_species_id = spc_id)";
                    break;

                    case DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut:
                        switch (mRegioStatuut)
                        {
                            case Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_IHDgebied:
                                fieldname_1 = "ihd_id";
                                fieldname_2 = "ihd_name_" + Sim4Tree.Classes.Config.Instance.Application_Language;
                                fieldInnerJoin = " INNER JOIN ihd_area ON (odd_pixel_ihd_area_id = ihd_id)";
                                break;

                            case Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_provincie:
                                fieldname_1 = "prv_id";
                                fieldname_2 = "prv_name_" + Sim4Tree.Classes.Config.Instance.Application_Language;
                                fieldInnerJoin = " INNER JOIN province ON (odd_pixel_province_id = prv_id)";
                                break;

                            case Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_ecoregio:
                                fieldname_1 = "ecr_id";
                                fieldname_2 = "ecr_name_" + Sim4Tree.Classes.Config.Instance.Application_Language; ;
                                fieldInnerJoin = " INNER JOIN ecoregion ON (odd_pixel_ecoregion_id = ecr_id)";
                                break;

                            case Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_beheerregio:
                                fieldname_1 = "mnr_id";
                                fieldname_2 = "mnr_name_" + Sim4Tree.Classes.Config.Instance.Application_Language; ;
                                fieldInnerJoin = " INNER JOIN management_region ON (odd_pixel_management_region_id = mnr_id)";
                                break;

                            case Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_bosgroep:
                                fieldname_1 = "frg_id";
                                fieldname_2 = "frg_name_" + Sim4Tree.Classes.Config.Instance.Application_Language; ;
                                fieldInnerJoin = " INNER JOIN forest_grouping ON (odd_pixel_forest_grouping_id = frg_id)";
                                break;

                            case Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_zone:
                                fieldname_1 = "zon_id";
                                fieldname_2 = "zon_name";
                                fieldInnerJoin = " INNER JOIN zone ON (odd_pixel_zone_id = zon_id)";
                                break;

                            case Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_bestand:
                                fieldname_1 = "sta_id";
                                fieldname_2 = "sta_name";
                                fieldInnerJoin = " INNER JOIN stand ON (odd_pixel_stand_id = sta_id)";
                                break;

                            case Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_eigenaarscategorie:
                                fieldname_1 = "own_id";
                                fieldname_2 = "own_name_" + Sim4Tree.Classes.Config.Instance.Application_Language;
                                fieldInnerJoin = " INNER JOIN owner_category ON (odd_pixel_owner_category_id = own_id)";
                                break;

                            // The network flag column serves as both key and display value and
                            // lives on the output table itself, so no join is set.
                            case Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_VEN_Niet_VEN:
                                fieldname_1 = "odd_pixel_flemish_ecological_network";
                                fieldname_2 = "odd_pixel_flemish_ecological_network";
                                break;
                        }
                    break;
                }

                string whereClause;

                // dt is filled only in the two grouped modes. It is also read only in those modes
                // inside the year loop, so it is never used while null.
                if (mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerSoort ||
                    mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut)
                {
                    string sql;
                    // GROUP BY on all selected columns with no aggregate returns each distinct
                    // time step and group combination once. For species, the query reads: SELECT
                    // odd_time_step, spc_name_<taal>, spc_id FROM output_derived_data_n<level>
                    // INNER JOIN species ... GROUP BY and ORDER BY on the same three columns.
                    string fieldname_3 = "odd_time_step, " + fieldname_2 + ", " + fieldname_1;
                    sql = "SELECT " + fieldname_3 + Util.NL(1);
                    sql += "FROM output_derived_data_n" + Parameters.Beslissingsniveau.ToString() + Util.NL(1);
                    sql += fieldInnerJoin + Util.NL(1);

                    if (mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerSoort)
                    {
                        // Only species ids below Bebossing_SpeciesId are kept as groups.
                        sql += "WHERE (odd_species_id < " +
                               Bebossing.Instance.Bebossing_SpeciesId.ToString() + ")" + Util.NL(1);
                    }

                    sql += " GROUP BY " + fieldname_3 + Util.NL(1);
                    sql += " ORDER BY " + fieldname_3;
                    dt = DataUtil.Instance.ExecuteSimpleQuery("results", sql);
                }

                // The first reported year is the start year. For harvest and temporary open spaces
                // it moves two time steps later, so with a step of 5 years the first row is 10
                // years after the start.
                startYear = Parameters.StartYear;
                if (mGelijkmatigheidVariabeleType == Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Oogst || 
                    mGelijkmatigheidVariabeleType == Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Tijdelijke_open_plekken)
                { // Oogst kan pas gecalculeerd worden vanaf t+2.
                    startYear = startYear + (2 * Parameters.Model.Simulation_time_step);
                }

                // These two variables are computed with ohd_ column names instead of odd_, so the
                // join text is rewritten. This happens after the key query above has run, so that
                // query still used the odd_ form.
                if (mGelijkmatigheidVariabeleType == Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Leeftijdsklassen ||
                    mGelijkmatigheidVariabeleType == Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Tijdelijke_open_plekken)
                {
                    if (mGroepering == Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerSoort)
                    {
                        // For species the join becomes "INNER JOIN species ON (ohd_species_id =
                        // spc_id)".
                        fieldInnerJoin = fieldInnerJoin.Replace("odd_", "ohd_");
                    }
                    else if (mGroepering == Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut)
                    {
                        // Region joins now go through the pixel table. "(odd_pixel_province_id =
                        // prv_id)" becomes "(pxl_province_id = prv_id)", joined after
                        // "ohd_pixel_id = pxl_id". For the network grouping the old join is empty,
                        // so only the pixel join remains.
                        fieldInnerJoin = " INNER JOIN pixel ON (ohd_pixel_id = pxl_id)" + Util.NL(1) + fieldInnerJoin.Replace("odd_pixel_", "pxl_"); 
                    }
                }

                // Years run from startYear up to and including SimulatieduurTot, one model time
                // step apart. If startYear is already past that limit, no rows are added.
                for (int jaar = startYear; jaar <= Parameters.SimulatieduurTot; jaar = jaar + Parameters.Model.Simulation_time_step)
                {
                    int timeStep = Parameters.YearToTimeStep(jaar);

                    if (mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerSoort ||
                        mGroepering == DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut)
                    {
                        // Takes the key rows for this time step from dt. The time-step filter
                        // string and the display column are passed to CopyDataTable.
                        DataRow[] drsTimeStep = Util_Library.DataUtil.Instance.CopyDataTable(dt,
                                                                                             "odd_time_step = " +
                                                                                             timeStep,
                                                                                             fieldname_2).Rows.
                            Cast<DataRow>().ToArray();
                        foreach (DataRow dr in drsTimeStep)
                        {
                            // The key value is inserted without quotes, as in "prv_id = 3", so the
                            // key column is expected to hold numbers.
                            whereClause = fieldname_1 + " = " + dr[fieldname_1].ToString();

                            if (mGelijkmatigheidVariabeleType == Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Leeftijdsklassen ||
                                mGelijkmatigheidVariabeleType == Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Tijdelijke_open_plekken)
                            {
                                // Only the network grouping has its key on the output table
                                // itself. For the ohd_-based variables, its where clause is
                                // switched to the pxl_ column in the same way as the joins.
                                if (mRegioStatuut == Sim4Tree.Classes.DataSim4Tree.ResultsData_RegioStatuut_enum.Per_VEN_Niet_VEN)
                                {
                                    whereClause = whereClause.Replace("odd_pixel_", "pxl_");
                                }
                            }

                            colHeaderValue = Sim4Tree.Classes.Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(mGelijkmatigheidVariabeleType, Parameters.Beslissingsniveau, timeStep, whereClause, fieldInnerJoin);
                            // Three values match the three columns: year, group display name and
                            // the computed value.
                            uxGelijkResultsDataGridView.Rows.Add(jaar, dr[fieldname_2].ToString(), colHeaderValue);
                        }
                    }
                    else
                    {
                        // Without grouping, an empty filter and join are passed and one value is
                        // computed per year. Two values fill the two columns.
                        colHeaderValue = Sim4Tree.Classes.Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(mGelijkmatigheidVariabeleType, Parameters.Beslissingsniveau, timeStep, "", "");
                        uxGelijkResultsDataGridView.Rows.Add(jaar, colHeaderValue);
                    }
                }

                Util_Library.Util.DataGridViewSetCurrentRow(uxGelijkResultsDataGridView, 0);
                ZetDefaultCursor();
            }
            catch (Exception ex)
            {
                // The cursor is set directly here because ZetDefaultCursor was skipped when the
                // exception left the try block.
                this.Cursor = Cursors.Default;
                MessageBox.Show("Error: probleem bij het tonen van de data van de gelijkmatigheidsvariabele." + Util.NL(2) +
                                "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps the checked radio button to mGroepering. The region combobox is shown only for the
        /// per-region choice. If no button is checked, mGroepering keeps its previous value.
        /// uxGelijkToonButton_Click also calls this with null arguments to resync before building.
        /// </summary>
        private void uxGelijkAllesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            uxGelijkRegioStatuutComboBox.Visible = uxGelijkPerRegioStatuutRadioButton.Checked;

            if (uxGelijkAllesRadioButton.Checked)
            {
                mGroepering = DataSim4Tree.ResultsData_Groepering_enum.Alles;
            }
            else if (uxGelijkPerSoortRadioButton.Checked)
            {
                mGroepering = DataSim4Tree.ResultsData_Groepering_enum.PerSoort;
            }
            else if (uxGelijkPerRegioStatuutRadioButton.Checked)
            {
                mGroepering = DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut;
                // For the per-region choice, the region combobox handler is run with the evenness
                // combobox as sender.
                uxDataRegioStatuutComboBox_SelectedIndexChanged(uxGelijkRegioStatuutComboBox, null);
            }
        }
        
        #endregion uxGelijkToonButton ---------------------------------------

        #region Helper-methods ----------------------------------------------

        /// <summary>
        /// Maps the combobox's integer value to the variable type: -99 means nothing selected, and
        /// 0 to 4 are the five variables. Any other value leaves mGelijkmatigheidVariabeleType
        /// unchanged.
        /// </summary>
        private void uxGelijkVariabeleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = Util.ComboBoxGetSelectedIntValue(uxGelijkVariabeleComboBox);

            if (selectedIndex == -99)
            {
                mGelijkmatigheidVariabeleType = Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.NotSelected;
            }
            else if (selectedIndex == 0)
            {
                mGelijkmatigheidVariabeleType = Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Soorten_spreidingsmaat;
            }
            else if (selectedIndex == 1)
            {
                mGelijkmatigheidVariabeleType = Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Soortendiversiteit;
            }
            else if (selectedIndex == 2)
            {
                mGelijkmatigheidVariabeleType = Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Leeftijdsklassen;
            }
            else if (selectedIndex == 3)
            {
                mGelijkmatigheidVariabeleType = Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Oogst;
            }
            else if (selectedIndex == 4)
            {
                mGelijkmatigheidVariabeleType = Sim4Tree.Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Tijdelijke_open_plekken;
            }

            // The species spread and species diversity measures disable the per-species grouping,
            // so those two variables are never requested per species.
            uxGelijkPerSoortRadioButton.Enabled = (mGelijkmatigheidVariabeleType != Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Soorten_spreidingsmaat && 
                                                   mGelijkmatigheidVariabeleType != Classes.Gelijkmatigheid.GelijkmatigheidVariabele_enum.Soortendiversiteit);

            // If per-species was already checked, checking Alles moves the selection away from it.
            // WinForms radio buttons in one container uncheck each other.
            if (!uxGelijkPerSoortRadioButton.Enabled && uxGelijkPerSoortRadioButton.Checked)
            {
                uxGelijkAllesRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Right-aligns each Show button inside its group box and keeps its vertical position. Each
        /// uses its own right margin of 11, 15 or 17 pixels. For a 400-pixel group box and a
        /// 75-pixel button with margin 11, the button's left edge lands at 314.
        /// </summary>
        private void frmResultsTable_Resize(object sender, EventArgs e)
        {
            int deltaButtonDataRightBuffer  = 11;
            int deltaButtonGrafiekRightBuffer = 15;
            int deltaButtonKaartRightBuffer = 17;

            uxDataToonButton.Location = new Point(uxDataGroupBox.Size.Width - uxDataToonButton.Size.Width - deltaButtonDataRightBuffer, uxDataToonButton.Location.Y);
            uxGrafiekToonButton.Location = new Point(uxGrafiekGroupBox.Size.Width - uxGrafiekToonButton.Size.Width - deltaButtonGrafiekRightBuffer, uxGrafiekToonButton.Location.Y);
            uxKaartToonButton.Location = new Point(uxKaartGroupBox.Size.Width - uxKaartToonButton.Size.Width - deltaButtonKaartRightBuffer, uxKaartToonButton.Location.Y);
        }

        private void frmResultsTable_Shown(object sender, EventArgs e)
        {
            // The layout is applied once when the form first appears, so the buttons are placed
            // before any user resize.
            frmResultsTable_Resize(null, null);
        }

        private void uxResultsDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void uxGrafiekChart_PrePaint(object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
        {

        }

        /// <summary>
        /// DoEvents lets the new cursor be drawn before the calling code blocks on long work.
        /// </summary>
        private void ZetWaitCursor()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Pending messages are processed first, so the default cursor is restored only after
        /// queued repaints from the finished work.
        /// </summary>
        private void ZetDefaultCursor()
        {
            System.Windows.Forms.Application.DoEvents();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Replaces the chart variable list with twelve fixed cost and benefit entries.
        /// </summary>
        private void RbtKostenBaten_Click(object sender, EventArgs e)
        {
            // The DataSource must be cleared first, because WinForms does not allow Items to be
            // changed while a DataSource is bound.
            uxGrafiekVariabeleComboBox.DataSource = null;
            uxGrafiekVariabeleComboBox.Items.Clear();
            uxGrafiekVariabeleComboBox.Items.Add("Oppervlakte");
            uxGrafiekVariabeleComboBox.Items.Add("Totaal jaarlijkse kosten");
            uxGrafiekVariabeleComboBox.Items.Add("Totaal technische kosten");
            uxGrafiekVariabeleComboBox.Items.Add("Totaal opbrengsten stamhout");
            uxGrafiekVariabeleComboBox.Items.Add("Totaal opbrengsten subsidies");
            uxGrafiekVariabeleComboBox.Items.Add("Totaal andere opbrengsten");
            uxGrafiekVariabeleComboBox.Items.Add("Globaal totaal kosten");
            uxGrafiekVariabeleComboBox.Items.Add("Globaal totaal opbrengsten");
            uxGrafiekVariabeleComboBox.Items.Add("Netto waarde");
            uxGrafiekVariabeleComboBox.Items.Add("Netto tegenwoordige waarde");
            uxGrafiekVariabeleComboBox.Items.Add("Netto waarde cumul");
            uxGrafiekVariabeleComboBox.Items.Add("Netto tegenwoordige waarde cumul");

            // Clearing the items leaves no selection, so the first entry is selected.
            if (uxGrafiekVariabeleComboBox.SelectedIndex <= -1)
            {
                uxGrafiekVariabeleComboBox.SelectedIndex = 0;
            }
        }


        #endregion Helper-methods -------------------------------------------

        /// <summary>
        /// The designer's components container is disposed only on an explicit Dispose call, not
        /// from a finalizer. The base form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
