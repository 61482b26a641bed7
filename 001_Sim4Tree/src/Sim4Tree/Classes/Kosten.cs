/*
 * Turns the configured cost rows into per-pixel amounts and hands them to DataSim4Tree, which
 * writes them into output_hard_data. KostenJaarlijks and KostenTechnisch each walk their DataTable
 * on the shared DataSim4Tree instance, skip disabled rows and scale each amount by the area of one
 * pixel passed in by the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DotSpatial.Controls;
using DotSpatial.Data;
using Util_Library;
using DataUtil = Util_Library.DataUtil;

namespace Sim4Tree.Classes
{
    #region Jaarlijkse kosten

    class KostenJaarlijks
    {
        public void Bereken(double pixel_area)
        {
            double cost_total;
            int index_number = 1;

            // De lus van jaarlijkse kosten is niet gelinkt

            foreach (DataRow kostenRow in DataSim4Tree.Instance.KostenJaarlijks_DataTable.Rows)
            {
                // index_number advances only for enabled rows, so the n-th enabled annual cost
                // goes to column n; rows that are enabled, disabled, enabled fill columns 1 and 2.
                // Output_hard_data_Update_KostenBaten_Totalen adds annual columns 1 to 10.
                if (Convert.ToBoolean(kostenRow["cog_enable"]))
                {
                    // The amount is multiplied by pixel area and by the step length: 50 × 0.25 ha
                    // × 5-year steps gives 62.5.
                    cost_total = Convert.ToDouble(kostenRow["cog_cost_amount"]) * pixel_area * Parameters.Model.Simulation_time_step;
                    DataSim4Tree.Instance.Output_hard_data_Update_KostenJaarlijks(index_number, cost_total);
                    index_number++;
                }
            }
        }
    }

    #endregion

    #region Technische kosten

    class KostenTechnisch
    {
        public void Bereken(double pixel_area)
        {
            double cost_total;
            double parameter;
            int calculate_cost1;
            int model_management_scenario_id;

            // De lus van technische kosten komt uit de Werkposities in de Kosten en baten tabel
            // Onderstaande tabel combineert cost_technical met cost_benefit_moment

            foreach (DataRow kostenRow in DataSim4Tree.Instance.KostenTechnisch_view_DataTable.Rows)
            {
                if (Convert.ToBoolean(kostenRow["cts_enable"]))
                {
                    // Technical costs are scaled by area only, not by step length.
                    cost_total = Convert.ToDouble(kostenRow["cts_cost_amount"]) * pixel_area;

                    // Check nu of er nog parameters e.a. zijn

                    if (kostenRow["cts_moment_parameter"] != DBNull.Value)
                    {
                        parameter = Convert.ToDouble(kostenRow["cts_moment_parameter"]);
                    }
                    else
                    {
                        // int.MinValue marks an empty moment parameter, ecosystem service or
                        // management scenario for Output_hard_data_Update_KostenTechnisch, since
                        // these value types cannot hold NULL.
                        parameter = int.MinValue;
                    }

                    if (kostenRow["cbm_calculate_with_ecosystem_service1"] != DBNull.Value)
                    {
                        calculate_cost1 = Convert.ToInt32(kostenRow["cbm_calculate_with_ecosystem_service1"]);
                    }
                    else
                    {
                        calculate_cost1 = int.MinValue;
                    }
                    
                    if (kostenRow["cts_model_management_scenario_id"] != DBNull.Value)
                    {
                        model_management_scenario_id = Convert.ToInt32(kostenRow["cts_model_management_scenario_id"]);
                    }
                    else
                    {
                        model_management_scenario_id = int.MinValue;
                    }

                    // The implementation code is upper-cased and trimmed, so codes match
                    // regardless of case or padding in the table.
                    DataSim4Tree.Instance.Output_hard_data_Update_KostenTechnisch(Convert.ToInt32(kostenRow["cot_id"]),
                                                                                    Convert.ToInt32(kostenRow["cts_species_id"]),
                                                                                    model_management_scenario_id,
                                                                                    cost_total, 
                                                                                    kostenRow["cbm_implementation_code"].ToString().ToUpper().Trim(), 
                                                                                    parameter, calculate_cost1);
                }
            }
        }
    }

    #endregion
}
