/*
 * Keeps the ordered list of future management rules and turns it into SQL that records, for each
 * rule, which chopped-down pixels regrow with which species, management scenario and rotation
 * time. List position carries meaning: it is the rule number written to output_hard_data, and for
 * a species with several rules the earlier rules claim pixels first, so Move, AddDetail and
 * RemoveAt change results. ExecuteSQLStatementsAfterChopDown picks the new species and then, per
 * rule, joins GetFromClause and GetWhereOrderLimitClause into an INSERT ... SELECT, after which
 * Update_Bedrijfstijd_Voor_Doeldiameter rewrites the rotation times of diameter-based rules. Much
 * of the selection is read from the global Parameters object.
 */
using System;
using System.Collections.Generic;

namespace Sim4Tree.Classes
{
    public class BeheerToekomstRegels
    {
        /// <summary>
        /// Stays null until the true constructor creates it or it is assigned through List; the
        /// methods below dereference it.
        /// </summary>
        private List<BeheerToekomstRegel> mList;

        public BeheerToekomstRegels() : this(false) { }

        /// <summary>
        /// With true, one default rule is made per species found in the current selection's pixel
        /// counts, in the row order of the returned table, and each rule starts as Standaard.
        /// </summary>
        public BeheerToekomstRegels(bool create_default_list)
        {
            if (create_default_list)
            {
                System.Data.DataTable dt = DataSim4Tree.Instance.PixelsCountPerSpecies(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen, "");
                mList = new List<BeheerToekomstRegel>(dt.Rows.Count);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    BeheerToekomstRegel aNewBeheerToekomstRegel = new BeheerToekomstRegel(Convert.ToInt32(row["spc_id"].ToString()));
                    mList.Add(aNewBeheerToekomstRegel);
                }
            }
        }

        public List<BeheerToekomstRegel> List { get { return mList; } set { mList = value; } }

        /// <summary>
        /// Both positions must lie inside the list or nothing moves. Because the item is removed
        /// before it is inserted, it lands exactly at to_index: moving 0 to 2 in [A,B,C] gives
        /// [B,C,A].
        /// </summary>
        private void Move(int from_index, int to_index)
        {
            if (from_index > -1 && from_index < mList.Count && to_index > -1 && to_index < mList.Count)
            {
                BeheerToekomstRegel movedRegel = mList[from_index];
                mList.RemoveAt(from_index);
                mList.Insert(to_index, movedRegel);
            }
        }

        public void RemoveAt(int index)
        {
            if (index > -1 && index < mList.Count)
            {
                mList.RemoveAt(index);
            }
        }

        /// <summary>
        /// At index 0 the target is -1, so the first rule stays put; MoveDown on the last rule is
        /// ignored in the same way.
        /// </summary>
        public void MoveUp(int index)
        {
            Move(index, index - 1);
        }

        public void MoveDown(int index)
        {
            Move(index, index + 1);
        }

        public void AddDetail(int to_index, BeheerToekomstRegel newBeheerToekomstRegel)
        {
            mList.Insert(to_index, newBeheerToekomstRegel);
        }

        public void Update(int index, BeheerToekomstRegel updatedBeheerToekomstRegel)
        {
            mList[index] = updatedBeheerToekomstRegel;
        }

        public bool SpeciesExistsInList(int speciesId)
        {
            foreach (BeheerToekomstRegel mr in mList)
            {
                if (mr.SpeciesId == speciesId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns -99 when the species has no rest rule.
        /// </summary>
        public int SearchRestStandaard(int speciesId)
        {
            for (int i = 0; i < mList.Count; i++)
            {
                if (mList[i].RestStandaard && mList[i].SpeciesId == speciesId)
                {
                    return i;
                }
            }
            return -99;
        }

        /// <summary>
        /// Detects a duplicate detailed rule. Rest rules never match, a null on both sides counts
        /// as equal, and non-null values are compared by their ToString text.
        /// </summary>
        public bool DetailExistsInList(int speciesId, Regio subregio, Statuut substatuut, Boniteit boniteit, int procentSelectie)
        {
            foreach (BeheerToekomstRegel mr in mList)
            {
                bool a = false;
                bool b = false;
                bool s = false;
                bool d = false;
                bool k = false;
                a = (mr.SpeciesId == speciesId);
                b = ((mr.Subregio == null && subregio == null) || (mr.Subregio != null && subregio != null && mr.Subregio.ToString() == subregio.ToString()));
                s = ((mr.Substatuut == null && substatuut == null) || (mr.Substatuut != null && substatuut != null && mr.Substatuut.ToString() == substatuut.ToString()));
                d = ((mr.Boniteit == null && boniteit == null) || (mr.Boniteit != null && boniteit != null && mr.Boniteit.ToString() == boniteit.ToString()));
                k = (mr.ProcentSelectie == procentSelectie);
                if (!mr.RestStandaard && a && b && s && d && k)
                {
                    return true;
                }
            }
            return false;
        }

        public int CountNrOfRulesOfASpecies(int speciesId)
        {
            int Result = 0;
            foreach (BeheerToekomstRegel mr in mList)
            {
                if (mr.SpeciesId == speciesId)
                {
                    Result++;
                }
            }
            return Result;
        }

        /// <summary>
        /// True only when index is the position of the species' first rule: with rules at 2 and 5
        /// it gives true for 2 and false for 5. A species with no rules gives false.
        /// </summary>
        public bool FirstRuleOfASpecies(int index, int speciesId)
        {
            int count = mList.Count;
            for (int i = 0; i < count; i++)
            {
                if (mList[i].SpeciesId == speciesId)
                {
                    return index == i;
                }
            }
            return false;
        }

        public List<int> RuleNumbers(int speciesId)
        {
            List<int> Result = new List<int>();
            for (int i = 0; i < mList.Count; i++)
            {
                if (mList[i].SpeciesId == speciesId)
                {
                    Result.Add(i);
                }
            }
            return Result;
        }

        /// <summary>
        /// Walks backwards so each RemoveAt shifts only positions that have already been checked.
        /// </summary>
        public void RemoveAllRulesOfSpecies(int speciesId)
        {
            for (int i = mList.Count - 1; i >= 0; i--)
            {
                if (mList[i].SpeciesId == speciesId)
                {
                    mList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Each selected rule inserts at most one batch of rows into output_hard_data, for pixels
        /// chopped down in time_step - 1. The age written is the model's simulation time step, not
        /// time_step, and the age class is looked up for that age.
        /// </summary>
        public void ExecuteSQLStatementsAfterChopDown(int speciesId_Choped_down, int management_rule_number_present, int management_rule_number_future, int time_step, bool omvorming_naar_meerdere_soorten, bool omvorming_naar_ander_landgebruik, string restrictie = "", bool hakhout = false, int andereSoortMeerdereSpeciesId = int.MinValue, int anderLandgebruikSpeciesId = int.MinValue)
        {
            string queryInsert = "";
            int new_species_id;
            int tp = Parameters.Model.Simulation_time_step;
            int ageClassId = DataSim4Tree.Instance.ModelAgeClassId(tp);

            // The species is chosen in this order. Coppice keeps the chopped species; otherwise a
            // conversion to several species or to another land use uses the id passed in. A given
            // future rule number also keeps the chopped species, and failing all of these, the
            // regeneration rule at the present rule number decides.
            if (hakhout)
            {
                new_species_id = speciesId_Choped_down;
            }
            else
            {
                if (omvorming_naar_meerdere_soorten)
                {
                    new_species_id = andereSoortMeerdereSpeciesId;
                }
                else if (omvorming_naar_ander_landgebruik)
                {
                    new_species_id = anderLandgebruikSpeciesId;
                }
                else if (management_rule_number_future != int.MinValue)
                {
                    new_species_id = speciesId_Choped_down;
                }
                else
                {
                    new_species_id = Parameters.KapregimeVerjongingRegels.VerjongingSpeciedId(management_rule_number_present);
                }
            }
            // Nothing is written when no new species resulted (int.MinValue or 0), when the
            // chopped species id is 0, or when it is at or above the open-place land-use species
            // id.
            if (new_species_id != int.MinValue && new_species_id != 0 && speciesId_Choped_down != 0  && speciesId_Choped_down < AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_OpenPlek)
            {
                int model_management_scenario_id;
                List<int> rule_numbers;
                // A given future rule number targets only that rule index. Otherwise every rule of
                // the new species runs in list order, which is what lets later rules exclude
                // pixels claimed by earlier ones.
                if (management_rule_number_future != int.MinValue)
                {
                    rule_numbers = new List<int>();
                    rule_numbers.Add(management_rule_number_future);
                }
                else
                {
                    rule_numbers = RuleNumbers(new_species_id);
                }
                foreach (int index in rule_numbers)
                {
                    // A rule without its own scenario id uses the model's standard scenario for
                    // the new species.
                    if (mList[index].Beheer != null && mList[index].Beheer.ModelManagementScenarioId != int.MinValue)
                    {
                        model_management_scenario_id = mList[index].Beheer.ModelManagementScenarioId;
                    }
                    else
                    {
                        model_management_scenario_id = DataSim4Tree.Instance.ModelSpeciesStandardModelManagementScenarioId(Parameters.Model.Id, new_species_id, Parameters.EnkelVlaams);
                    }
                    // Column order here must match the INSERT column list: the rule index lands in
                    // ohd_management_rule_number_future, false lands in ohd_chop_down, and the
                    // pixel's own climate zone and soil series are copied.
                    string queryStandardStatements = "SELECT pxl_id, " + time_step.ToString() + ", " + index.ToString() + ", " + new_species_id.ToString() + ", " + DataSim4Tree.Instance.ModelSpeciesAvailableSpeciesId(Parameters.Model.Id, new_species_id).ToString() + ", " + tp.ToString() + ", " + ageClassId.ToString() + ", " + DataSim4Tree.Instance.ModelSpeciesMaxRotationTime(Parameters.Model.Id, new_species_id).ToString() + ", " + mList[index].BedrijfstijdBepaalOpChopDown().ToString() + ", " + model_management_scenario_id.ToString() + ", false, pxl_climate_zone_id, pxl_soil_series_id" + Util_Library.Util.NL(1);
                    string queryFromClause = GetFromClause(index);
                    queryStandardStatements = queryStandardStatements + " FROM " + queryFromClause + Util_Library.Util.NL(1);
                    queryStandardStatements = queryStandardStatements + GetWhereOrderLimitClause(speciesId_Choped_down, management_rule_number_present, management_rule_number_future, time_step, new_species_id, index, queryFromClause, omvorming_naar_meerdere_soorten, omvorming_naar_ander_landgebruik, restrictie);
                    // When the assembled statement contains the text cancel_insert, this rule
                    // inserts nothing and its rotation update is skipped.
                    if (!queryStandardStatements.Contains("cancel_insert"))
                    {
                        queryInsert = "INSERT INTO output_hard_data " + Util_Library.Util.NL(1) + "(ohd_pixel_id, ohd_time_step, ohd_management_rule_number_future, ohd_species_id, ohd_species_derivative_id, ohd_age, ohd_model_age_class_id, ohd_max_rotation_time, ohd_rotation_time, ohd_model_management_scenario_id, ohd_chop_down, ohd_climate_zone_id, ohd_soil_series_id) " + Util_Library.Util.NL(1) + queryStandardStatements;
                        Util_Library.DataUtil.Instance.ExecuteSimpleInsert(queryInsert);
                        // Runs right after this rule's insert, and only for rules with a positive
                        // target diameter.
                        if (mList[index].Bedrijfstijd != null && mList[index].Bedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.Doeldiameter && mList[index].Bedrijfstijd.Doeldiameter > 0)
                        {
                            Update_Bedrijfstijd_Voor_Doeldiameter(index, time_step);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A rule whose boniteit yields a query condition reads from the pixel-to-soil-suitability
        /// source, and all others read plain pixel. The percentage count in
        /// GetWhereOrderLimitClause uses the same source.
        /// </summary>
        private string GetFromClause(int index)
        {
            if (mList[index].Boniteit != null && mList[index].Boniteit.GetQueryCondition() != "")
            {
                return DataSim4Tree.Instance.From_pixel_to_soil_suitability;
            }
            return "pixel";
        }

        /// <summary>
        /// Builds " WHERE ... ORDER BY pxl_id" with an optional LIMIT. The text starts with a space
        /// and is appended directly after the FROM clause.
        /// </summary>
        private string GetWhereOrderLimitClause(int speciesId_Choped_down, int management_rule_number_present, int management_rule_number_future, int time_step, int new_speciesId, int index, string table_and_joins, bool omvorming_naar_meerdere_soorten, bool omvorming_naar_ander_landgebruik, string restriction = "")
        {
            string ResultSQLStatement;
            // Starts from the global selection, narrowed by the rule's subregion, substatuut and
            // boniteit.
            string where_condition = DataSim4Tree.Instance.PixelsGetFullCondition(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen, mList[index].Subregio, mList[index].Substatuut, mList[index].Boniteit, int.MinValue, int.MinValue);
            if (omvorming_naar_meerdere_soorten)
            {
                // Conversion conditions come from the regeneration rule at the present rule
                // number, so that number must be a valid index whenever a conversion flag is set.
                string condition_omvormen = Parameters.KapregimeVerjongingRegels.List[management_rule_number_present].Pixels_Omvormen_Meerdere_Soorten_GetCondition(new_speciesId, "pxl_id");
                if (condition_omvormen != "")
                {
                    if (where_condition != "")
                    {
                        where_condition += Util_Library.Util.NL(1);
                    }
                    where_condition = Util_Library.DataUtil.Instance.AddToQueryCondition(where_condition, condition_omvormen);
                }
            }
            if (omvorming_naar_ander_landgebruik)
            {
                string condition_omvormen = Parameters.KapregimeVerjongingRegels.List[management_rule_number_present].Pixels_Omvormen_Ander_Landgebruik_GetCondition(new_speciesId, "pxl_id");
                if (condition_omvormen != "")
                {
                    if (where_condition != "")
                    {
                        where_condition += Util_Library.Util.NL(1);
                    }
                    where_condition = Util_Library.DataUtil.Instance.AddToQueryCondition(where_condition, condition_omvormen);
                }
            }            
            if (where_condition != "")
            {
                where_condition += Util_Library.Util.NL(1);
            }
            int prev_tp = time_step - 1; 
            // The parenthesis opened here stays open so that the rule-number filters below land
            // inside the subquery's WHERE, and the closing "))" comes after them. Example:
            // time_step 5 looks for pixels chopped in step 4.
            where_condition = Util_Library.DataUtil.Instance.AddToQueryCondition(where_condition, "(pxl_id IN (SELECT ohd_pixel_id FROM output_hard_data WHERE (ohd_chop_down = true) AND (ohd_species_id = " + speciesId_Choped_down.ToString() + ") AND (ohd_time_step = " + prev_tp.ToString() + ")");
            if (management_rule_number_present != int.MinValue)
            {
                where_condition += " AND (ohd_management_rule_number_present = " + management_rule_number_present.ToString() + ")";
            }
            if (management_rule_number_future != int.MinValue)
            {
                where_condition += " AND (ohd_management_rule_number_future = " + management_rule_number_future.ToString() + ")";
            }
            where_condition += "))" + Util_Library.Util.NL(1);
            // With a land-use scenario, pixels listed in pxl_s for the previous step are left out.
            if (Parameters.ScenarioLandUseId != 0)
            {
                where_condition += " AND (pxl_id NOT IN (SELECT pxl_id FROM pxl_s WHERE (pxl_def = " + prev_tp.ToString() + ")))" + Util_Library.Util.NL(1);
            }
            // This snapshot is taken before the next exclusion, so the percentage applies to all
            // eligible pixels, not only to those left over by earlier rules.
            string whereToAssureConditionsForCountOfPlants = where_condition;
            // Rules after the first of a species skip pixels that already got that species in this
            // time step, so earlier list positions win.
            if (CountNrOfRulesOfASpecies(new_speciesId) > 1 && !FirstRuleOfASpecies(index, new_speciesId))
            {
                where_condition = Util_Library.DataUtil.Instance.AddToQueryCondition(where_condition, "(pxl_id NOT IN (SELECT ohd_pixel_id FROM output_hard_data WHERE (ohd_species_id = " + new_speciesId.ToString() + ") AND (ohd_time_step = " + time_step.ToString() + ")))" + Util_Library.Util.NL(1));
            } 
            ResultSQLStatement = " WHERE " + where_condition;
            if (Parameters.NPH.Restrictiestoekennen)
            {
                ResultSQLStatement = ResultSQLStatement + " AND (pxl_id IN (SELECT ohd_pixel_id FROM output_hard_data WHERE ohd_restriction" + restriction + "))" + Util_Library.Util.NL(1);
            }
            ResultSQLStatement = ResultSQLStatement + " ORDER BY pxl_id" + Util_Library.Util.NL(1);
            // Example: 457 eligible pixels at 30 percent gives 137.1, which becomes LIMIT 137.
            // Math.Round rounds halves to even, so 5 pixels at 50 percent gives 2. With no
            // eligible pixels, no LIMIT is added.
            if (mList[index].ProcentSelectie != 100)
            {
                long aantal = Util_Library.DataUtil.Instance.CountNumberOfRows(table_and_joins, whereToAssureConditionsForCountOfPlants, ""); //opgelet, hier gebruik "whereToAssureConditionsForCountOfPlants" bij het tellen
                if (aantal > 0)
                {
                    long aantalToDo = Convert.ToInt64(Math.Round(Convert.ToDouble(aantal * mList[index].ProcentSelectie) / 100.0));
                    ResultSQLStatement = ResultSQLStatement + " LIMIT " + aantalToDo.ToString() + Util_Library.Util.NL(1);
                }
            }
            return ResultSQLStatement;
        }

        /// <summary>
        /// Each row of the grouped output data for this rule's species, time step and index carries
        /// a scenario id and a soil suitability id. For each row, the rotation time is looked up as
        /// tree_age among the diameter rows of that pair whose tree_diameter is at least the
        /// target.
        /// </summary>
        private void Update_Bedrijfstijd_Voor_Doeldiameter(int index, int time_step)
        {
            int speciesId = mList[index].SpeciesId;
            int doeldiameter = mList[index].Bedrijfstijd.Doeldiameter;
            System.Data.DataTable dt_ModelManagementScenarioId_and_SoilSuitabilityId = DataSim4Tree.Instance.Output_hard_data_Group_Soil_suitability_DataTable(speciesId, time_step, int.MinValue, index);

            System.Data.DataTable dt = DataSim4Tree.Instance.TreeDiameter_All_Model_management_scenarios(Parameters.KlimaatscenarioId, speciesId);
            foreach (System.Data.DataRow row in dt_ModelManagementScenarioId_and_SoilSuitabilityId.Rows)
            {
                // Convert.ToInt16 requires both ids to fit in 16 bits.
                int model_management_scenario_id = Convert.ToInt16(row["ohd_model_management_scenario_id"]);
                int soil_suitability_id = Convert.ToInt16(row["sss_soil_suitability_id"]);
                string conditions = "(model_management_scenario_id = " + model_management_scenario_id.ToString() + ") AND (soil_suitability_id = " + soil_suitability_id.ToString() + ") AND (tree_diameter >= " + doeldiameter.ToString() + ")";
                int rotation_time = Util_Library.DataUtil.Instance.GetColumnIntValue(dt, conditions, "tree_age");
                // -99 is treated as no age reaching the target diameter and falls back to the
                // species' maximum rotation time. If that is also -99, the rows keep the rotation
                // time they were inserted with.
                if (rotation_time == -99)
                {
                    rotation_time = DataSim4Tree.Instance.ModelSpeciesMaxRotationTime(Parameters.Model.Id, speciesId);
                }
                if (rotation_time != -99)
                {
                    DataSim4Tree.Instance.Output_hard_data_Update_Rotation_time_Per_Soil_suitability(speciesId, time_step, int.MinValue, model_management_scenario_id, soil_suitability_id, rotation_time, index);
                }
            }
        }
    }
}
