/*
 * Turns the configured benefit rows into per-pixel amounts and passes them to DataSim4Tree update
 * methods that write output_hard_data. BatenStamhout reads the ecosystem service settings of the
 * DINNING_KAP moment and delegates the trunk-wood calculation. BatenSubsidie handles subsidies
 * either per species or through up to three amount-and-condition pairs per row, and BatenAndere
 * scales other benefits by their unit text. Each class gets the area of one pixel from its caller,
 * and the row-based ones skip disabled rows and use int.MinValue where a nullable setting is
 * empty.
 */
using System;
using System.Data;
using System.Linq;

namespace Sim4Tree.Classes
{
    #region Baten op stamhoutniveau

    class BatenStamhout
    {
        public void Bereken(double pixel_area)
        {
            // Both ecosystem service settings come from the KostenBatenMoment row whose
            // implementation code is DINNING_KAP, looked up by filter and column name.
            int calculate_ecoservice1 = Util_Library.DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.KostenBatenMoment_Full_DataTable, 
                                                                                            "cbm_implementation_code = 'DINNING_KAP'",
                                                                                            "cbm_calculate_with_ecosystem_service1");

            int calculate_ecoservice2 = Util_Library.DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.KostenBatenMoment_Full_DataTable, 
                                                                                            "cbm_implementation_code = 'DINNING_KAP'",
                                                                                            "cbm_calculate_with_ecosystem_service2");

            DataSim4Tree.Instance.Output_hard_data_Update_BatenStamhout(pixel_area, calculate_ecoservice1, calculate_ecoservice2);
        }
    }

    #endregion

    #region Baten uit subsidiegelden

    class BatenSubsidie
    {
        public void Bereken(double pixel_area)
        {
            bool cdb_condition;
            double benefit_subsidies_amount;
            string condition;
            string where_stat;

            double parameter;
            int calculate_with_ecosystem_service_id;


            // De lus van baten uit subsidiegelden is "BatenSubsidie_view_DataTable" (tabel "benefits_subsidies")

            foreach (DataRow subsidieRow in DataSim4Tree.Instance.BatenSubsidie_view_DataTable.Rows)
            {

                var enabled = Convert.ToBoolean(subsidieRow["bes_enable"]);
                
                // Rows flagged with bes_cdb_condition only count when
                // Parameters.CDBGebiedsdekkendToegepast is set, while enabled rows without the
                // flag always count.
                cdb_condition = Convert.ToBoolean(subsidieRow["bes_cdb_condition"]);

                if (enabled)
                {
                    if (!cdb_condition || Parameters.CDBGebiedsdekkendToegepast)
                    {
                        // Per-species subsidies take their amounts from the species view, filtered
                        // to this bes_id. These amounts are scaled by pixel area only, with no
                        // step-length factor, and the moment code and parameter are passed on to
                        // the update method.
                        if (Convert.ToBoolean(subsidieRow["bes_use_benefit_subsidies_species_table"]))
                        {
                            // BatenSubsidieSoort

                            where_stat = "bes_id = " + subsidieRow["bes_id"].ToString();

                            // The filter string reads "bes_id = 12" for a subsidy row with id 12.
                            foreach (DataRow baten_subsidieSpc_Row in Util_Library.DataUtil.Instance.CopyDataTable(DataSim4Tree.Instance.BatenSubsidie_Species_view_DataTable, where_stat).Rows)
                            {
                                benefit_subsidies_amount = Convert.ToDouble(baten_subsidieSpc_Row["bess_benefit_amount"]) * pixel_area;

                                // Check nu of er nog parameters e.a. zijn

                                if (baten_subsidieSpc_Row["bes_moment_parameter"] != DBNull.Value)
                                {
                                    parameter = Convert.ToDouble(baten_subsidieSpc_Row["bes_moment_parameter"]);
                                }
                                else
                                {
                                    parameter = int.MinValue;
                                }
                                
                                if (baten_subsidieSpc_Row["cbm_calculate_with_ecosystem_service1"] != DBNull.Value)
                                {
                                    calculate_with_ecosystem_service_id = Convert.ToInt32(baten_subsidieSpc_Row["cbm_calculate_with_ecosystem_service1"]);
                                }
                                else
                                {
                                    calculate_with_ecosystem_service_id = int.MinValue;
                                }

                                DataSim4Tree.Instance.Output_hard_data_Update_BatenSubsidie_Per_Soort(Convert.ToInt32(baten_subsidieSpc_Row["bes_id"]),
                                                                                                        Convert.ToInt32(baten_subsidieSpc_Row["bess_species_id"]),
                                                                                                        benefit_subsidies_amount, 
                                                                                                        baten_subsidieSpc_Row["cbm_implementation_code"].ToString().ToUpper().Trim(),
                                                                                                        parameter, calculate_with_ecosystem_service_id);
                            }
                        }
                        else
                        {
                            // Er zijn maximum 3 conditions mogelijk dus een for loop

                            for (int i = 1; i <= 3; i++)
                            {
                                if (subsidieRow["bes_benefit_amount" + i.ToString()] != DBNull.Value)
                                {
                                    benefit_subsidies_amount = Convert.ToDouble(subsidieRow["bes_benefit_amount" + i.ToString()]) * pixel_area;

                                    // With implementation code JAARLIJKS the amount is also
                                    // multiplied by the step length: 100 × 0.25 ha × 5-year steps
                                    // gives 125.
                                    if (subsidieRow["cbm_implementation_code"].ToString().Trim().ToUpper() == "JAARLIJKS")
                                    {
                                        benefit_subsidies_amount = benefit_subsidies_amount * Parameters.Model.Simulation_time_step;
                                    }

                            
                                    condition = subsidieRow["bes_sql_condition" + i.ToString()].ToString().Trim();
                                    DataSim4Tree.Instance.Output_hard_data_Update_BatenSubsidie(Convert.ToInt32(subsidieRow["bes_id"]), benefit_subsidies_amount, condition);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    #endregion

    #region Overige baten

    class BatenAndere
    {
        public void Bereken(double pixel_area)
        {
            string benefit_other_measurement_unit;
            double benefit_other_amount;
            double moment_parameter;
            string code = "";
            int calculate_with_ecosystem_service_id1;
            int calculate_with_ecosystem_service_id2;


            int index = 1;

            // De lus van overige baten loopt over "BatenAndere_view_DataTable" (tabel "benefits_other")

            foreach (DataRow batenRow in DataSim4Tree.Instance.BatenAndere_view_DataTable.Rows)
            {
                if (Convert.ToBoolean(batenRow["beg_enable"]))
                {
                    benefit_other_amount = Convert.ToDouble(batenRow["beg_benefit_amount"]);

                    // The unit text is read in the application language, trimmed and lower-cased,
                    // so the checks below treat "€/ha/jaar" and "EUR/HA" the same way.
                    benefit_other_measurement_unit = batenRow["beg_benefit_amount_measurement_unit_" + Config.Instance.Application_Language].ToString().Trim().ToLower();

                    // Yearly units are tested first. "€/ha/jaar" contains both "jaar" and "ha" and
                    // gets area and step length, for example 20 × 0.25 ha × 5 years = 25. A unit
                    // with "ha" only gets the area factor, and any other unit is kept as a total
                    // amount.
                    if (benefit_other_measurement_unit.Contains("year") ||      // jaarlijks
                        benefit_other_measurement_unit.Contains("jaar"))
                    {
                        benefit_other_amount = benefit_other_amount * pixel_area * Parameters.Model.Simulation_time_step;
                    }
                    else if (benefit_other_measurement_unit.Contains("ha"))     // per ha
                    {
                        benefit_other_amount = benefit_other_amount * pixel_area;
                    }

                    if (batenRow["beg_implementation_code"] != DBNull.Value)
                    {
                        code = batenRow["beg_implementation_code"].ToString().ToUpper().Trim();
                    }
                    else
                    {
                        code = "";
                    }

                    // Als code is Takhout -> /ha

                    if (code == "TAKHOUT" &&
                        !benefit_other_measurement_unit.Contains("year") &&
                        !benefit_other_measurement_unit.Contains("jaar") &&
                        !benefit_other_measurement_unit.Contains("ha"))
                    {
                        benefit_other_amount = benefit_other_amount * pixel_area;
                    }

                    // Check nu of er nog parameters e.a. zijn

                    if (batenRow["beg_moment_parameter"] != DBNull.Value)
                    {
                        moment_parameter = Convert.ToDouble(batenRow["beg_moment_parameter"]);
                    }
                    else
                    {
                        moment_parameter = int.MinValue;
                    }

                    if (batenRow["cbm_calculate_with_ecosystem_service1"] != DBNull.Value)
                    {
                        calculate_with_ecosystem_service_id1 = Convert.ToInt32(batenRow["cbm_calculate_with_ecosystem_service1"]);
                    }
                    else
                    {
                        calculate_with_ecosystem_service_id1 = int.MinValue;
                    }
                    
                    if (batenRow["cbm_calculate_with_ecosystem_service2"] != DBNull.Value)
                    {
                        calculate_with_ecosystem_service_id2 = Convert.ToInt32(batenRow["cbm_calculate_with_ecosystem_service2"]);
                    }
                    else
                    {
                        calculate_with_ecosystem_service_id2 = int.MinValue;
                    }


                    // index counts only enabled rows, numbering them 1, 2, ... in table order.
                    // Both the moment code and the benefit's own implementation code are passed
                    // on, upper-cased and trimmed.
                    DataSim4Tree.Instance.Output_hard_data_Update_BatenAndere(index,
                                                                                benefit_other_amount, 
                                                                                batenRow["cbm_implementation_code"].ToString().ToUpper().Trim(),
                                                                                code, 
                                                                                moment_parameter, calculate_with_ecosystem_service_id1, calculate_with_ecosystem_service_id2);
                    index++;
                }
            }
        }
    }

    #endregion



}
