/*
 * Holds the settings and per-species figures for assigning nature parcels (NPH), and writes the
 * result as the pxl_nph flag in the pixel table. InitList loads pixel counts per species for the
 * current Parameters region and status into the main list. At decision level 1 with start year
 * 2020 it also fills two restriction lists. ShowInDataGrid shows the main list in a grid, and
 * SaveValuesFromDataGrid writes the user's edits back through the hidden index column. Execute
 * then clears the flag, sets it for restricted pixels, and then sets it per species for up to the
 * computed number of pixels; the three flags decide which of these steps run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Util_Library;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Klasse voor het gegevens te bewaren bij het al dan niet toe te ekennen van natuurzones.
    /// </summary>
    [Serializable]
    public class NPH
    {
        // velden
        private bool mNPHtoekennen;
        /// <summary>
        /// When true, and the run is at decision level 1 starting in 2020, Execute flags every
        /// pixel carrying either of the two E1 restrictions before the per-species step.
        /// </summary>
        private bool mRestrictiestoekennen;
        /// <summary>
        /// Gates the per-species assignment in Execute; when false, SaveValuesFromDataGrid stores
        /// zero for every grid row instead of the edited values.
        /// </summary>
        private bool mNPHuserdefined;
        /// <summary>
        /// One element per kept species in the order the count query returned them; grid rows refer
        /// back to it by position.
        /// </summary>
        private List<NPHelement> mList = new List<NPHelement>();
        /// <summary>
        /// Per-species counts for pixels under the integral forest reserve restriction; InitList
        /// fills it only at decision level 1 with start year 2020 and otherwise leaves it empty.
        /// </summary>
        private List<NPHelement> mListRestrictionIntegraal = new List<NPHelement>();
        /// <summary>
        /// Same as the integral list, but for the alluvial and sensitive forest restriction.
        /// </summary>
        private List<NPHelement> mListRestrictionGevoelig = new List<NPHelement>();

        // eigenschappen
        public bool NPHtoekennen 
        { 
            get { return mNPHtoekennen; } 
            set { mNPHtoekennen = value; } 
        }

        public bool Restrictiestoekennen 
        { 
            get { return mRestrictiestoekennen; } 
            set { mRestrictiestoekennen = value; } 
        }

        public bool NPHuserdefined 
        { 
            get { return mNPHuserdefined; } 
            set { mNPHuserdefined = value; } 
        }

        public List<NPHelement> List 
        { 
            get { return mList; } 
            set { mList = value; } 
        }

        public List<NPHelement> ListRestrictionIntegraal 
        { 
            get { return mListRestrictionIntegraal; } 
            set { mListRestrictionIntegraal = value; } 
        }

        public List<NPHelement> ListRestrictionGevoelig 
        { 
            get { return mListRestrictionGevoelig; } 
            set { mListRestrictionGevoelig = value; } 
        }

        /// <summary>
        /// Zet de natuurpercelen-velden in de pixeltabel op false.
        /// </summary>
        public void ClearPixels()
        {
            string sql;
            // Only rows that are TRUE or NULL are updated, so afterwards no pixel holds TRUE or
            // NULL; rows already FALSE are left out of the update.
            sql = "UPDATE pixel SET pxl_nph = FALSE" + Util.NL(1);
            sql = sql + "WHERE (pxl_nph = TRUE) OR (pxl_nph IS NULL)";

            Util_Library.DataUtil.Instance.ExecuteSimpleUpdate(sql);
        }

        /// <summary>
        /// Zet mNPHtoekennen en mRestrictiestoekennen op false.
        /// Maakt de lijst leeg.
        /// Zet de natuurpercelen-velden in de pixeltabel op false.
        /// </summary>
        public void ClearPixelsAndList()
        {
            // All three flags go back to false, so a later Execute only clears the pixel table
            // until they are set again.
            mNPHtoekennen = false;
            mRestrictiestoekennen = false;
            mNPHuserdefined = false;

            mList.Clear();
            mListRestrictionIntegraal.Clear();
            mListRestrictionGevoelig.Clear();

            ClearPixels();
        }

        /// <summary>
        /// Vult de lijst mList met het aantal pixels per soort in de geselecteerde regio
        /// </summary>
        public void InitList()
        {
            DataTable dt;
            int species_id;
            NPHelement nphelement;

            // Counts for the region and status in the current Parameters; the last argument is the
            // restriction name, empty here and set to a named restriction in the two calls below.
            dt = DataSim4Tree.Instance.PixelsCountPerSpecies(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, false, "");

            // All three lists are cleared before refilling, so a second call replaces the old
            // elements, including any percentages and areas the user entered.
            mList.Clear();
            mListRestrictionIntegraal.Clear();
            mListRestrictionGevoelig.Clear();

            // alle soorten
            foreach (DataRow dr in dt.Rows)
            {
                // The id is read through ToString, so a DBNull value becomes an empty string and
                // Convert.ToInt32 throws a FormatException.
                species_id = Convert.ToInt32(dr["spc_id"].ToString());

                // Only ids above zero and below Bebossing's species id are kept; zero, negative
                // ids and that species id itself are dropped.
                if (species_id > 0 && species_id < Bebossing.Instance.Bebossing_SpeciesId)
                {
                    nphelement = new NPHelement();
                    nphelement.SpeciesId = species_id;
                    nphelement.NumberOfPixels = Convert.ToInt32(dr["NumberOfPixels"].ToString());
                    // Percentage and computed area start at zero and are only filled from the grid
                    // in SaveValuesFromDataGrid.
                    nphelement.Percentage = 0;
                    nphelement.BerekendOpp = 0;

                    mList.Add(nphelement);
                }
            }

            // Voorlopig alleen maar bij simulaties op eerste tijdsstap
            if (Parameters.Beslissingsniveau == 1 &
                Parameters.StartYear == 2020)
            {
                // Outside this case the two restriction lists stay empty after the Clear above.
                DataTable dt_Restriction_integraal, dt_Restriction_gevoelig;

                dt_Restriction_integraal = DataSim4Tree.Instance.PixelsCountPerSpecies(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, false, "E1 - Integrale bosreservaten");
                dt_Restriction_gevoelig = DataSim4Tree.Instance.PixelsCountPerSpecies(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, false, "E1 - Alluviale en gevoelige bossen");

                foreach (DataRow dr in dt_Restriction_integraal.Rows)
                {
                    species_id = Convert.ToInt32(dr["spc_id"].ToString());

                    if (species_id > 0 && species_id < Bebossing.Instance.Bebossing_SpeciesId)
                    {
                        nphelement = new NPHelement();
                        nphelement.SpeciesId = species_id;
                        nphelement.NumberOfPixels = Convert.ToInt32(dr["NumberOfPixels"].ToString());
                        nphelement.Percentage = 0;
                        nphelement.BerekendOpp = 0;

                        mListRestrictionIntegraal.Add(nphelement);
                    }
                }

                foreach (DataRow dr in dt_Restriction_gevoelig.Rows)
                {
                    species_id = Convert.ToInt32(dr["spc_id"].ToString());

                    if (species_id > 0 && species_id < Bebossing.Instance.Bebossing_SpeciesId)
                    {
                        nphelement = new NPHelement();
                        nphelement.SpeciesId = species_id;
                        nphelement.NumberOfPixels = Convert.ToInt32(dr["NumberOfPixels"].ToString());
                        nphelement.Percentage = 0;
                        nphelement.BerekendOpp = 0;

                        mListRestrictionGevoelig.Add(nphelement);
                    }
                }
            }
        }

        /// <summary>
        /// Toont mList in logboekvenster
        /// </summary>
        public void ShowInDataGrid(System.Windows.Forms.DataGridView dataGridView)
        {
            int i;

            // Rows and columns are rebuilt on each call, so the grid mirrors mList in its current
            // order.
            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();

            // The hidden index column carries each row's position in mList, so
            // SaveValuesFromDataGrid can map rows back even after the grid is sorted.
            dataGridView.Columns.Add("index", "index");
            dataGridView.Columns.Add("Soort", "Soort");
            dataGridView.Columns.Add("NumberOfPixels", "Totale opp. (ha)");
            dataGridView.Columns.Add("Percentage", "Percentage NPH");
            dataGridView.Columns.Add("BerekendOpp", "Berekend opp. NPH");

            Util.DataGridViewFitAllCells(dataGridView);

            dataGridView.Columns["index"].Visible = false;

            dataGridView.Columns["Soort"].ReadOnly = true;

            dataGridView.Columns["NumberOfPixels"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // N0 shows whole numbers with group separators; of the five columns only Percentage
            // and BerekendOpp are left editable.
            dataGridView.Columns["NumberOfPixels"].DefaultCellStyle.Format = "N0";
            dataGridView.Columns["NumberOfPixels"].ReadOnly = true;

            dataGridView.Columns["Percentage"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridView.Columns["Percentage"].DefaultCellStyle.Format = "N2";
            dataGridView.Columns["Percentage"].ReadOnly = false;

            dataGridView.Columns["BerekendOpp"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridView.Columns["BerekendOpp"].DefaultCellStyle.Format = "N0";
            dataGridView.Columns["BerekendOpp"].ReadOnly = false;

            // mList can be replaced through the List setter; with a null list the grid keeps only
            // its headers.
            if (mList != null)
            {
                i = 0;

                foreach (NPHelement element in mList)
                {
                    // The first value is the element's position counted from 0, matching the index
                    // that SaveValuesFromDataGrid uses into mList.
                    dataGridView.Rows.Add(i,
                                DataSim4Tree.Instance.SpeciesName(element.SpeciesId),
                                element.NumberOfPixels,
                                element.Percentage,
                                element.BerekendOpp
                                );
                    i += 1;
                }
            }
        }

        /// <summary>
        /// Eigenschappen bewaren vanuit een datagridview naar List.
        /// Deze functie wordt opgeroepen voor het sluiten van die datagridview.
        /// </summary>
        public void SaveValuesFromDataGrid(System.Windows.Forms.DataGridView source)
        {
            {
                int i, num_of_rows, index;

                num_of_rows = source.Rows.Count;

                for (i = 0; i < num_of_rows; i++)
                {
                    // The index cell, not the row position, selects the element; it must be in
                    // range for mList, so the grid has to come from ShowInDataGrid on this same
                    // list with no InitList call in between.
                    index = Convert.ToInt32(source.Rows[i].Cells["index"].Value);

                    // mNPHuserdefined must be set before this is called, or every edit is replaced
                    // by zero.
                    if (mNPHuserdefined)
                    {
                        mList[index].Percentage = Convert.ToDouble(source.Rows[i].Cells["Percentage"].Value);
                        mList[index].BerekendOpp = Convert.ToInt32(source.Rows[i].Cells["BerekendOpp"].Value);
                    }
                    else
                    {
                        mList[index].Percentage = 0;
                        mList[index].BerekendOpp = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Uitvoeren van de natuurpercelentoekenning
        /// Eerst wordt de tabel gewist.
        /// Vervolgens worden de restricties toegekend.
        /// Daarna de natuurpercelen volgens de vooraf bepaalde percentages per soortgroep.
        /// </summary>
        public void Execute()
        {
            string sql_update, qry_bos_condition;

            string sql_select;
                
            // eerst de pixels wissen
            ClearPixels();
            // DoEvents lets the window process pending messages between the long database updates.
            System.Windows.Forms.Application.DoEvents();

            // de natuurpercelen toekennen
            if (Parameters.Beslissingsniveau == 1 && mRestrictiestoekennen && Parameters.StartYear ==2020)
            {
                sql_select = "SELECT pxl_id" + Util.NL(1);
                sql_select = sql_select + "FROM pixel" + Util.NL(1);
                // Restriction ids are looked up by name on each run, and the subquery matches
                // pixels carrying either of the two.
                sql_select = sql_select + "WHERE pxl_restriction = " + DataSim4Tree.Instance.Get_restriction_id("E1 - Integrale bosreservaten").ToString() +
                    " OR pxl_restriction = " + DataSim4Tree.Instance.Get_restriction_id("E1 - Alluviale en gevoelige bossen").ToString() + Util.NL(1);

                sql_update = "UPDATE pixel SET pxl_nph = TRUE" + Util.NL(1);
                sql_update = sql_update + "WHERE (pxl_id IN (" + sql_select + "))";

                Util_Library.DataUtil.Instance.ExecuteSimpleUpdate(sql_update);
            }

            // de gebruikersdefinieerde natuurpercelen toekennen
            if (Parameters.Beslissingsniveau == 1 && mNPHuserdefined && mList != null && mList.Count > 0)
            {
                string qry_base_condition;
                DataTable dt;
                string where;

                // The base condition holds the region and status filter for the current
                // Parameters, and each species adds its own species condition to it.
                qry_base_condition = DataSim4Tree.Instance.PixelsGetFullCondition(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, false);

                foreach (NPHelement element in mList)
                {
                    // Species with a computed area of zero or less are skipped, so no query runs
                    // for them.
                    if (element.BerekendOpp > 0)
                    {
                        // where
                        where = Util_Library.DataUtil.Instance.AddToQueryCondition(qry_base_condition, "(pxl_species_id = " + element.SpeciesId.ToString() + ")");
                        qry_bos_condition = "";
                        // The flag is read from Parameters.NPH rather than from this instance;
                        // when set, restricted pixels are excluded, so the limit counts only
                        // pixels the restriction step does not flag.
                        if (Parameters.NPH.Restrictiestoekennen && Parameters.StartYear==2020)
                        {
                            sql_select = "SELECT pxl_id" + Util.NL(1);
                            sql_select = sql_select + "FROM pixel" + Util.NL(1);
                            sql_select = sql_select + "WHERE pxl_restriction = " + DataSim4Tree.Instance.Get_restriction_id("E1 - Integrale bosreservaten").ToString() +
                                " OR pxl_restriction = " + DataSim4Tree.Instance.Get_restriction_id("E1 - Alluviale en gevoelige bossen").ToString() + Util.NL(1);

                            qry_bos_condition = " AND pxl_id NOT IN (" + sql_select + ")" + Util.NL(1);
                        }

                        sql_select = "SELECT pxl_id" + Util.NL(1);
                        sql_select = sql_select + " FROM pixel" + Util.NL(1);
                        sql_select = sql_select + " WHERE " + where + qry_bos_condition + Util.NL(1);
                        // LIMIT caps the count at the computed area: with BerekendOpp 150 and 400
                        // matching pixels, 150 ids come back; with only 90 matching, all 90 are
                        // flagged.
                        sql_select = sql_select + " LIMIT " + element.BerekendOpp.ToString();

                        dt = Util_Library.DataUtil.Instance.ExecuteSimpleQuery("pixel", sql_select);

                        // indien er records voorhanden zijn
                        if (dt.Rows.Count > 0)
                        {
                            List<int> lst;

                            lst = Util_Library.DataUtil.Instance.GetColumnAllIntValues(dt, "pxl_id", "", "");

                            sql_update = "UPDATE pixel SET pxl_nph = TRUE" + Util.NL(1);
                            // The update names the selected ids directly instead of reusing the
                            // LIMIT subquery.
                            sql_update = sql_update + "WHERE (pxl_id IN (" + Util.ListIntToString(lst, ",") + "))";

                            Util_Library.DataUtil.Instance.ExecuteSimpleUpdate(sql_update);
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
            }
        }
    }
}
