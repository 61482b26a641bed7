/*
 * Keeps an ordered list of KapregimeVerjongingRegel rules and turns each rule into SQL that
 * assigns pixels to it at time step 0. List position matters throughout: it is written to
 * output_hard_data as ohd_management_rule_number_present, later rules of a species only take
 * pixels earlier rules of that species left, and a species' RestStandaard rule gets the area that
 * rules before it do not use. InsertStatementForT0 builds one INSERT … SELECT per rule. Once that
 * statement has run, the two Omvorming…BepaalOpT0 methods read the rule's pixels back by rule
 * number and split them over the rule's target species or land uses, storing the split on the
 * rule. The other members reorder, edit and query the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Util_Library;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// The parameterless constructor leaves the list null, so List must be assigned before any
    /// other member is used; every method reads mList directly.
    /// </summary>
    public class KapregimeVerjongingRegels
    {
        /// <summary>
        /// Lijst
        /// </summary>
        private List<KapregimeVerjongingRegel> mList;


        /// <summary>
        /// Removes the item and reinserts it at the target position, so adjacent indexes are
        /// swapped. A move with either index out of range does nothing, which makes MoveUp on the
        /// first rule and MoveDown on the last rule no-ops.
        /// </summary>
        private void Move(int from_index, int to_index)
        {
            if (from_index > -1 && from_index < mList.Count &&
                to_index > -1 && to_index < mList.Count)
            {
                KapregimeVerjongingRegel cutted_item = mList[from_index];
                mList.RemoveAt(from_index);
                mList.Insert(to_index, cutted_item);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public KapregimeVerjongingRegels() : this(false) { }

        public KapregimeVerjongingRegels(bool create_default_list)
        {
            // With true, builds one rule per species row returned for the current global
            // Parameters selection (decision level, region, status and the NPH setting), with no
            // extra condition.
            if (create_default_list)
            {
                DataTable dt = DataSim4Tree.Instance.PixelsCountPerSpecies(Sim4Tree.Classes.Parameters.Beslissingsniveau, 
                                                                           Sim4Tree.Classes.Parameters.Regio, 
                                                                           Sim4Tree.Classes.Parameters.Statuut,
                                                                           Sim4Tree.Classes.Parameters.NPH.NPHtoekennen,
                                                                           "");
                mList = new List<KapregimeVerjongingRegel>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    KapregimeVerjongingRegel new_KapregimeVerjongingRegel = new KapregimeVerjongingRegel(Convert.ToInt32(dr["spc_id"].ToString()));
                    new_KapregimeVerjongingRegel.AantalHectaren = Convert.ToDouble(dr["NumberOfPixels"]);
                    // The species total starts equal to the rule's own area.
                    // SetAantalHectarenVoorRestStandaard later subtracts sibling rules from this
                    // value.
                    new_KapregimeVerjongingRegel.AantalHectarenSpeciesTotaal = new_KapregimeVerjongingRegel.AantalHectaren;
                    mList.Add(new_KapregimeVerjongingRegel);
                }
            }
        }

        /// <summary>
        /// Lijst
        /// </summary>
        /// 
        public List<KapregimeVerjongingRegel> List
        {
            get
            {
                return mList;
            }
            set
            {
                mList = value;
            }
        }

        /// <summary>
        /// An index outside the list is ignored. After a removal, the RestStandaard area of the
        /// removed rule's species is recalculated, so the area the removed rule held returns to the
        /// remainder.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index > -1 && index < mList.Count)
            {
                int speciesId = mList[index].SpeciesId;
                mList.RemoveAt(index);
                SetAantalHectarenVoorRestStandaard(speciesId);
            }
        }

        /// <summary>
        /// Moving index 0 up asks Move for index -1, which Move rejects.
        /// </summary>
        public void MoveUp(int index)
        {
            Move(index, index - 1);
        }

        public void MoveDown(int index)
        {
            Move(index, index + 1);
        }

        /// <summary>
        /// No range check: to_index may equal Count to append, and a larger value makes List.Insert
        /// throw. No area is recalculated here.
        /// </summary>
        public void AddDetail(int to_index, KapregimeVerjongingRegel newKapregimeVerjongingRegel)
        {
            mList.Insert(to_index, newKapregimeVerjongingRegel);
        }

        /// <summary>
        /// Replaces the rule in place without recomputing the RestStandaard area of its species.
        /// </summary>
        public void Update(int index, KapregimeVerjongingRegel updatedKapregimeVerjongingRegel)
        {
            mList[index] = updatedKapregimeVerjongingRegel;
        }
        /// <summary>
        /// Walks the list in order, adding up the areas of this species' non-remainder rules. Each
        /// RestStandaard rule of the species gets its species total minus the sum reached at its
        /// own position. Example: total 100, rules of 30 and 20 listed before the remainder rule,
        /// remainder gets 100 - 30 - 20 = 50. A non-remainder rule listed after the remainder rule
        /// is not subtracted from it.
        /// </summary>
        public void SetAantalHectarenVoorRestStandaard(int speciesId)
        {
            int numberItems = mList.Count;
            double tempTotal = 0;
            for (int i = 0; i < numberItems; i++)
            {
                int tempSpeciesId = mList[i].SpeciesId;
                if (tempSpeciesId == speciesId && mList[i].RestStandaard == false)
                {
                    tempTotal += mList[i].AantalHectaren;
                }
                if (tempSpeciesId == speciesId && mList[i].RestStandaard == true)
                {
                    // A negative result is stored as is when earlier rules add up to more than the
                    // species total.
                    mList[i].AantalHectaren = mList[i].AantalHectarenSpeciesTotaal - tempTotal;
                }
            }
        }
        /// <summary>
        /// keer het aantal regels dat voorkomen voor een soort in de lijst
        /// </summary>
        /// <param name="speciesId"></param>
        /// <returns></returns>
        public int CountNrOfRulesOfASpecies(int speciesId)
        {
            int count = 0;
            foreach (KapregimeVerjongingRegel r in mList)
            {
                if (r.SpeciesId == speciesId)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// Tesminste een regel bestaat die de bron soort speciesId heeft.
        /// speciesId is de bron soort.
        /// </summary>
        /// <param name="speciesId"></param>
        /// <returns></returns>
        public bool SpeciesExistsInList(int speciesId)
        {
            foreach (KapregimeVerjongingRegel r in mList)
            {
                if (r.SpeciesId == speciesId)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True only when index is the position of the earliest rule with this species. It is false
        /// for any later rule and whenever the species has no rule.
        /// </summary>
        public bool FirstRuleOfASpecies(int index, int speciesId)
        {
            int listLength = mList.Count;
            for (int regelIndex = 0; regelIndex < listLength; regelIndex++)
            {
                if (mList[regelIndex].SpeciesId == speciesId)
                {
                    return (index == regelIndex);
                }
            }
            return false;
        }
        /// <summary>
        /// Returns false as soon as any rule shows the species being regenerated. Otherwise it
        /// returns true, including when the species has no rules at all or only rules with a null
        /// Verjonging.
        /// </summary>
        public bool SpeciesWillNotBeReplanted(int speciesId)
        {
            int listLength = mList.Count;
            for (int regelIndex = 0; regelIndex < listLength; regelIndex++)
            {
                // A rule of the species itself whose regeneration is NotSelected or Standaard
                // counts as regenerating the same species.
                if (mList[regelIndex].SpeciesId == speciesId && mList[regelIndex].Verjonging != null)
                {
                    if (mList[regelIndex].Verjonging.VerjongingType == Verjonging.VerjongingType_enum.NotSelected || 
                        mList[regelIndex].Verjonging.VerjongingType == Verjonging.VerjongingType_enum.Standaard)
                    {
                        return false;
                    }
                }
                // A rule of another species that regenerates into exactly this species with
                // AndereSoort1.
                if (mList[regelIndex].SpeciesId != speciesId && mList[regelIndex].Verjonging != null &&
                    mList[regelIndex].Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoort1 &&
                    mList[regelIndex].Verjonging.AndereSoort1SpeciesId == speciesId)
                {
                    return false;
                }
                // A rule of any species, this one included, that lists the species among its
                // several target species.
                if (mList[regelIndex].Verjonging != null && mList[regelIndex].Verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoortMeerdere &&
                    mList[regelIndex].Verjonging.AndereSoortMeerdereSpeciesIdList.Contains(speciesId))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Bepaal de insert statement gebaseerd op de kapregime.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string InsertStatementForT0(int index)
        {
            // Returns an empty string when the rule's species id is 0, so no pixels are assigned
            // for that rule.
            string dml = "";
            int time_step = 0;
            int speciesId = mList[index].SpeciesId;
            if (speciesId != 0)
            {
                int modelManagementScenarioId;
                // int.MinValue marks an unset scenario. The afforestation species
                // and ids of 90 and above always fall back to the model's standard scenario, even
                // when the rule has one.
                if (mList[index].Beheer != null &&
                    mList[index].Beheer.ModelManagementScenarioId != int.MinValue &&
                    speciesId != Sim4Tree.Classes.Bebossing.Instance.Bebossing_SpeciesId &&
                    speciesId < 90)
                {
                    modelManagementScenarioId = mList[index].Beheer.ModelManagementScenarioId;
                }
                else
                {
                    // Used whenever the rule has no Beheer, the scenario is unset, or the species
                    // falls under the exceptions above. It is the model's standard scenario for
                    // the species under the current EnkelVlaams setting.
                    modelManagementScenarioId = Sim4Tree.Classes.DataSim4Tree.Instance.ModelSpeciesStandardModelManagementScenarioId(Sim4Tree.Classes.Parameters.Model.Id,
                                                                                                                             speciesId,
                                                                                                                             Sim4Tree.Classes.Parameters.EnkelVlaams);
                }
                // The select list lines up one-to-one with the INSERT column list below. The
                // constant 0 fills ohd_time_step, the rule index fills
                // ohd_management_rule_number_present, false fills ohd_chop_down, and derivative
                // id, maximum rotation time, rotation time and scenario are filled in as literal
                // numbers for all selected pixels.
                string select_values =
                "SELECT pxl_id, " +
                     time_step.ToString() + ", " +
                     index.ToString() + ", " +
                     speciesId.ToString() + ", " +
                     Sim4Tree.Classes.DataSim4Tree.Instance.ModelSpeciesAvailableSpeciesId(Sim4Tree.Classes.Parameters.Model.Id, 
                                                                                           speciesId).ToString() + ", " +
                     "pxl_age_in_reference_year, " +
                     Sim4Tree.Classes.DataSim4Tree.Instance.ModelSpeciesMaxRotationTime(Sim4Tree.Classes.Parameters.Model.Id,
                                                                                        speciesId).ToString() + ", " +
                     mList[index].BedrijfstijdBepaalOpT0().ToString() + ", " +
                     modelManagementScenarioId.ToString() + ", " +
                     "false, pxl_climate_zone_id, pxl_soil_series_id" + Util.NL(1);

                string table_and_joins = GetFromClause(index);

                string sql = select_values + " FROM " + table_and_joins + Util.NL(1);

                sql = sql + GetWhereOrderLimitClause(index, speciesId, table_and_joins);

                // The rule index written here is the key the Omvorming…BepaalOpT0 methods later
                // filter on. Those methods find no pixels for this rule until this statement has
                // been executed.
                dml = "INSERT INTO output_hard_data " + Util.NL(1) +
                      "(ohd_pixel_id, ohd_time_step, ohd_management_rule_number_present, " +
                       "ohd_species_id, ohd_species_derivative_id, ohd_age, ohd_max_rotation_time, ohd_rotation_time, ohd_model_management_scenario_id, ohd_chop_down, ohd_climate_zone_id, ohd_soil_series_id)" + Util.NL(1) +
                       sql;

            }
            return dml;
        }

        /// <summary>
        /// Uses the soil-suitability join only when the rule's Boniteit produces a non-empty
        /// condition, so the columns named in that condition exist. Otherwise it uses the plain
        /// pixel table. The same text is reused for the FROM clause and for the row count that
        /// sizes LIMIT.
        /// </summary>
        private string GetFromClause(int index)
        {
            string fromBoniteit = "";
            if (mList[index].Boniteit != null)
            {
                fromBoniteit = mList[index].Boniteit.GetQueryCondition();
            }
            if (fromBoniteit != "")
            {
                return Sim4Tree.Classes.DataSim4Tree.Instance.From_pixel_to_soil_suitability;
            }
            else
            {
                return "pixel";
            }
        }

        /// <summary>
        /// Builds WHERE, ORDER BY and an optional LIMIT. The pixel condition combines the global
        /// selection with the rule's subregion, substatus and Boniteit, restricted to speciesId.
        /// </summary>
        private string GetWhereOrderLimitClause(int index, int speciesId, string table_and_joins)
        {
            string sql;
            string pixelVoorwaarden = Sim4Tree.Classes.DataSim4Tree.Instance.PixelsGetFullCondition(Sim4Tree.Classes.Parameters.Beslissingsniveau,
                                                                                                    Sim4Tree.Classes.Parameters.Regio,
                                                                                                    Sim4Tree.Classes.Parameters.Statuut,
                                                                                                    Sim4Tree.Classes.Parameters.NPH.NPHtoekennen,
                                                                                                    mList[index].Subregio,
                                                                                                    mList[index].Substatuut,
                                                                                                    mList[index].Boniteit,
                                                                                                    speciesId,
                                                                                                    Int32.MinValue);
            // The unrestricted condition is kept so the percentage below applies to all matching
            // pixels of the species, not to those earlier rules left over.
            string original_condition = pixelVoorwaarden;
            // For a second or later rule of the same species, pixels already inserted for that
            // species are excluded. This only excludes rows that exist at execution time, so the
            // statements have to be run in list order for earlier rules to keep their pixels.
            if (CountNrOfRulesOfASpecies(speciesId) > 1 && FirstRuleOfASpecies(index, speciesId) == false)
            {
                pixelVoorwaarden = DataUtil.Instance.AddToQueryCondition(pixelVoorwaarden,
                                                                         "(pxl_id NOT IN (" +
                                                                         "SELECT ohd_pixel_id FROM output_hard_data " +
                                                                         "WHERE ohd_species_id = " + speciesId.ToString() + "))");
            }

            sql = " WHERE " + pixelVoorwaarden + Util.NL(1);
            // A stable order by pixel id makes LIMIT take the lowest-numbered matching pixels, so
            // the same inputs give the same selection.
            sql = sql + " ORDER BY pxl_id" + Util.NL(1);

            if (mList[index].ProcentSelectie != 100)
            {
                // The count uses the unrestricted condition. When it is 0, no LIMIT is added.
                long teller = DataUtil.Instance.CountNumberOfRows(table_and_joins, original_condition, "");
                if (teller > 0)
                {
                    // Example: 1000 matching pixels at 25 percent gives LIMIT 250. After
                    // exclusion, a later rule may get fewer rows than that if fewer remain.
                    long n = Convert.ToInt64(Math.Round(((double)(teller * mList[index].ProcentSelectie / 100)), 0));
                    sql = sql + " LIMIT " + n.ToString() + Util.NL(1);
                }
            }

            return sql;
        }



        /// <summary>
        /// Bepaal voor de rij met de gegeven index hoe eventuele pixels met een meerdere soort
        /// verjonging wel degelijk kaal gekapt worden worden en toch de gevraagde soort krijgen.
        /// </summary>
        /// <param name="index"></param>
        public void OmvormingMeerdereSoortenBepaalOpT0(int index)
        {
            // Priority weights (indexes 0–2) and suitability/productivity weights (indexes 0–4). A
            // value v maps to index v - 1, and values out of range fall to the last, smallest
            // weight.
            List<double> weights_Priority = new List<double>(3);
            weights_Priority.Add(1.50);
            weights_Priority.Add(1.00);
            weights_Priority.Add(0.50);

            List<double> weights_Suitability_Productiveness = new List<double>(5);
            weights_Suitability_Productiveness.Add(6.0);
            weights_Suitability_Productiveness.Add(4.0);
            weights_Suitability_Productiveness.Add(2.0);
            weights_Suitability_Productiveness.Add(1.0);
            weights_Suitability_Productiveness.Add(0.5);

            int listLength;
            int arrayIndex, arrayIndex2, pixel_id, soil_series_id, soil_suitablitity, soil_productiveness;
            int i;
            List<int> soil_suitabilitiesOnThatPixel, soil_productivitiesOnThatPixel;


            Verjonging thisVerjonging = mList[index].Verjonging;
            List<int> speciesIdList = thisVerjonging.AndereSoortMeerdereSpeciesIdList;
            List<int> priorityList = thisVerjonging.AndereSoortMeerderePrioriteitList;
            Verjonging.VerjongingMeerdereSoortenPrioriteit_enum priorityType = thisVerjonging.VerjongingMeerdereSoortenPrioriteit;

            // One weight and one pixel list per target species, sharing the species-list index.
            // Init runs before any branch, so a priority type matching neither branch leaves empty
            // lists.
            listLength = speciesIdList.Count;
            List<Double> xWeights = new List<double>(listLength);
            for (i = 0; i < listLength; i++)
            {
                xWeights.Add(0.0);
            }

            mList[index].Pixels_Omvormen_Meerdere_Soorten_List_Init(listLength);

            string SQLSelect = "";
            DataTable dtSoilSuitability = null;
            if (priorityType == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.StandplaatsgeschiktheidEnPrioriteit ||
                priorityType == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.ProductiviteitEnPrioriteit)
            {
                // Suitability rows for all target species are loaded once and then filtered per
                // pixel and species below.
                dtSoilSuitability = Sim4Tree.Classes.DataSim4Tree.Instance.Species_soil_series_suitability_DataTable_Full(speciesIdList);
            }

            double sumOfYWeight = 0;
            soil_productiveness = Int32.MinValue;
            soil_suitablitity = Int32.MinValue;
            string criteria = "";
            soil_suitabilitiesOnThatPixel = new List<int>(listLength);
            soil_productivitiesOnThatPixel = new List<int>(listLength);
            if (priorityType == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.EnkelPrioriteit ||
                priorityType == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.NotSelected)
            {
#region EnkelPrioriteit / NotSelected
                /// y_weight = SUM (prioriteit weging) * ruimtelijk weging
                /// In geval van een priorityType == EnkelPrioriteit:
                ///                    SUM(prioriteit weging) 
                ///                    is de som van de weging van elke soort voor het gegeven pixel.
                ///                    De weging van een soort wordt gegeven door hun prioriteit waarde
                ///                    (deze waarde is een ganschelijk getal van 1 (meest gewenste soort) tot 5 ((minst gewenste soort)).
                ///                    De list weights_Priority houdt de weging in functie van de prioriteit waarde bij.
                ///                    De soort met prioriteit 1 heeft een weging 1,5,
                ///                    prioriteit 2 -> 1, prioriteit 3 -> 0,5
                ///                    Elke andere waarde van de prioriteit leidt tot een
                ///                    weging van 0,5


#region y_weight = xweight = weights_Priority[priority]
                /// y_weight_i = xweight_i / y_sum_weight met 
                /// y_sum_weight = SUM y_weight_i en     
                /// xweight_i = priorityWeight_i  
                /// y_sum_weight_i = xweight_1 + xweight_2 + ... + xweight_i
#endregion

                sumOfYWeight = 0;
                // With priority only, the weights do not depend on the pixel, so they are computed
                // once before the pixel loop. Every weight is at least 0.5, so the sum is never
                // zero while the list is non-empty.
                for (arrayIndex = 0; arrayIndex < listLength; arrayIndex++)
                {
                    arrayIndex2 = priorityList[arrayIndex] - 1;
                    if (arrayIndex2 < 0 || arrayIndex2 > 2)
                    {
                        arrayIndex2 = 2;
                    }
                    xWeights[arrayIndex] = weights_Priority[arrayIndex2];
                    sumOfYWeight = sumOfYWeight + xWeights[arrayIndex];
                }


                // Normalises and then accumulates into upper bounds. Example: priorities 1, 2 and
                // 3 give 1.5, 1.0 and 0.5, sum 3. Normalised that is 0.5, 0.333 and 0.167, and
                // cumulative 0.5, 0.833 and 1.0.
                for (arrayIndex = 0; arrayIndex < listLength; arrayIndex++)
                {
                    xWeights[arrayIndex] = xWeights[arrayIndex] / sumOfYWeight;
                    if (arrayIndex != 0)
                    {
                        xWeights[arrayIndex] = xWeights[arrayIndex] + xWeights[arrayIndex - 1];
                    }
                }

                // Reads back the pixels that InsertStatementForT0 assigned to this rule at time
                // step 0.
                SQLSelect = "SELECT ohd_pixel_id" + Util.NL(1) +
                            " FROM output_hard_data" + Util.NL(1) +
                            " WHERE (ohd_time_step = 0) AND (ohd_management_rule_number_present = " + index.ToString() + ")" + Util.NL(1);
                foreach (DataRow dr in DataUtil.Instance.ExecuteSimpleQuery("pixel", SQLSelect).Rows)
                {
                    pixel_id = Convert.ToInt32(dr["ohd_pixel_id"]);
                    // The pixel's stored pxl_random value picks the species. With the bounds
                    // above, 0.6 falls in [0.5, 0.833) and goes to the second species.
                    double pixelWeight = Convert.ToDouble(DataUtil.Instance.ExecuteSimpleQuery("pixel",
                                                                                               "select pxl_random" +
                                                                                               " from pixel where pxl_id = " + pixel_id.ToString() + ";").Rows[0][0]);
                    // Intervals are half-open and do not overlap, so a pixel lands in at most one
                    // list. A value outside [0, last bound) lands in none.
                    for (int arrayUpperIndex = 0; arrayUpperIndex < listLength; arrayUpperIndex++)
                    {
                        double weightInterval_MinValue;
                        if (arrayUpperIndex == 0)
                        {
                            weightInterval_MinValue = 0;
                        }
                        else
                        {
                            weightInterval_MinValue = xWeights[arrayUpperIndex - 1];
                        }
                        if (pixelWeight >= weightInterval_MinValue &&
                            pixelWeight < xWeights[arrayUpperIndex])
                        {
                            mList[index].Pixels_Omvormen_Meerdere_Soorten_List[arrayUpperIndex].Add(pixel_id);
                        }
                    }
                }
#endregion
            }
            else if (priorityType == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.StandplaatsgeschiktheidEnPrioriteit ||
                     priorityType == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.ProductiviteitEnPrioriteit)
            {
#region StandplaatsgeschiktheidEnPrioriteit / ProductiviteitEnPrioriteit
                /// y_weight = SUM (prioriteit weging * standplaatsgeschiktheidsweging) * ruimtelijk weging
                /// In geval van een priorityType = StandplaatsgeschiktheidEnPrioriteit:
                ///                    SUM(prioriteit weging * standplaatsgeschiktheidsweging) 
                ///                    is de som van de weging van elke soort voor het gegeven pixel.
                ///                    De weging van een soort wordt gegeven door het product van de prioriteit 
                ///                    waarde (deze waarde is een ganschelijk getal van 1 (meest gewenste soort) tot 5 ((minst gewenste soort))
                ///                    en de standplaatsgeschiktheid op het gegeven pixel (deze waarde is een ganschelijk getal van 1 (ideale 
                ///                    standplaats) tot 5 (minst ideale standplaats)).
                ///                    De list weights_Priority houdt de weging in functie van de prioriteit waarde bij.
                ///                    De soort met prioriteit 1 heeft een weging 1,5,
                ///                    prioriteit 2 -> 1, prioriteit 3 -> 0,5
                ///                    Elke andere waarde van de prioriteit leidt tot een
                ///                    weging van 0,5
                ///                    De list weights_Suitability_Productiveness houdt de weging in functie van de waarde bij.
                ///                    De standplaats met waarde 1 heeft een weging 6,
                ///                    waarde 2 -> 4, waarde 3 -> 2, waarde 4 -> 1
                ///                    Elke andere waarde leidt tot een weging van 0,5


                /// In geval van een priorityType = ProductiviteitEnPrioriteit:
                ///                    SUM(prioriteit weging * productiviteitweging) 
                ///                    is de som van de weging van elke soort voor het gegeven pixel.
                ///                    De weging van een soort wordt gegeven door het product van de prioriteit 
                ///                    waarde (deze waarde is een ganschelijk getal van 1 (meest gewenste soort) tot 5 ((minst gewenste soort))
                ///                    en de productiviteit op het gegeven pixel (deze waarde is een ganschelijk getal van 1 (ideale 
                ///                    productiviteit) tot 5 (minst ideale productiviteit)).
                ///                    De list weights_Priority houdt de weging in functie van de prioriteit waarde bij.
                ///                    De soort met prioriteit 1 heeft een weging 1,5,
                ///                    prioriteit 2 -> 1, prioriteit 3 -> 0,5
                ///                    Elke andere waarde van de prioriteit leidt tot een
                ///                    weging van 0,5
                ///                    De list weights_Suitability_Productiveness houdt de weging in functie van de waarde bij.
                ///                    De waarde 1 heeft een weging 6,
                ///                    waarde 2 -> 4, waarde 3 -> 2, waarde 4 -> 1
                ///                    Elke andere waarde leidt tot een weging van 0,5
                SQLSelect = "SELECT ohd_pixel_id, pxl_soil_series_id" + Util.NL(1) +
                            " FROM output_hard_data" + Util.NL(1) +
                            " INNER JOIN pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id)" + Util.NL(1) +
                            " WHERE (ohd_time_step = 0) AND (ohd_management_rule_number_present = " + index.ToString() + ")" + Util.NL(1);
                // The soil series is joined in because suitability and productivity are looked up
                // per pixel.
                foreach (DataRow dr in DataUtil.Instance.ExecuteSimpleQuery("pixel", SQLSelect).Rows)
                {
                    /// van de huidige pixel bepaal de bodemserie 
                    /// van de huidige pixel bepaal de bodemgeschiktheid voor behandelde soort
                    /// van de huidige pixel bepaal de bodemproductiviteit voor behandelde soort
                    pixel_id = Convert.ToInt32(dr["ohd_pixel_id"]);
                    soil_series_id = Convert.ToInt32(dr["pxl_soil_series_id"]);
                    soil_suitabilitiesOnThatPixel.Clear();
                    soil_productivitiesOnThatPixel.Clear();
                    
                    // Collects one suitability and one productivity value per target species for
                    // this pixel's soil series, in species-list order.
                    for (int arrayUpperIndex = 0; arrayUpperIndex < listLength; arrayUpperIndex++)
                    {
                        criteria = "(sss_species_id = " + speciesIdList[arrayUpperIndex].ToString() + " AND " +
                                        "sss_soil_series_id = " + soil_series_id.ToString() + ")";
                        soil_suitablitity = DataUtil.Instance.GetColumnIntValue(dtSoilSuitability,
                                                                                criteria,
                                                                                "sss_soil_suitability_id");
                        soil_productiveness = DataUtil.Instance.GetColumnIntValue(dtSoilSuitability,
                                                                                  criteria,
                                                                                  "sss_soil_productivity");
                        soil_suitabilitiesOnThatPixel.Add(soil_suitablitity);
                        soil_productivitiesOnThatPixel.Add(soil_productiveness);
                    }

                #region y_weight = xweight = weights_Priority[priority] & weights_Suitability_Productiveness[suitability]
                    /// y_weight_i = xweight_i / y_sum_weight met 
                    /// y_sum_weight = SUM y_weight_i en     
                    /// xweight_i = priorityWeight_i * suitabilityWeight_i 
                    /// y_sum_weight_i = xweight_1 + xweight_2 + ... + xweight_i
                #endregion
                    sumOfYWeight = 0;
                    // Weights are recomputed for every pixel because they depend on the pixel's
                    // soil series. Example: priority 1 with suitability 2 gives 1.5 × 4 = 6, and
                    // priority 2 with suitability 1 gives 1.0 × 6 = 6, so the two species get
                    // equal shares. The smallest possible weight is 0.5 × 0.5, so the sum stays
                    // positive.
                    for (int arrayUpperIndex = 0; arrayUpperIndex < listLength; arrayUpperIndex++)
                    {
                        arrayIndex = priorityList[arrayUpperIndex] - 1;
                        if (arrayIndex < 0 || arrayIndex > 2)
                        {
                            arrayIndex = 2;
                        }
                        if (priorityType == Verjonging.VerjongingMeerdereSoortenPrioriteit_enum.StandplaatsgeschiktheidEnPrioriteit)
                        {
                            arrayIndex2 = soil_suitabilitiesOnThatPixel[arrayUpperIndex] - 1;
                        }
                        else
                        {
                            arrayIndex2 = soil_productivitiesOnThatPixel[arrayUpperIndex] - 1;
                        }
                        if (arrayIndex2 < 0 || arrayIndex2 > 4)
                        {
                            arrayIndex2 = 4;
                        }
                        xWeights[arrayUpperIndex] = weights_Priority[arrayIndex] * weights_Suitability_Productiveness[arrayIndex2];
                        sumOfYWeight = sumOfYWeight + xWeights[arrayUpperIndex];
                    }

                    // The shared xWeights list is overwritten for each pixel, so this normalising
                    // pass must follow the filling loop for the same pixel.
                    for (int arrayUpperIndex = 0; arrayUpperIndex < listLength; arrayUpperIndex++)
                    {
                        xWeights[arrayUpperIndex] = xWeights[arrayUpperIndex] / sumOfYWeight;
                        if (arrayUpperIndex != 0)
                        {
                            xWeights[arrayUpperIndex] = xWeights[arrayUpperIndex] + xWeights[arrayUpperIndex - 1];
                        }
                    }
                    // Same interval selection as in the priority-only branch, using this pixel's
                    // own cumulative bounds.
                    double pixelWeight = Convert.ToDouble(DataUtil.Instance.ExecuteSimpleQuery("pixel",
                                                                                               "select pxl_random" +
                                                                                               " from pixel where pxl_id = " + pixel_id.ToString() + ";").Rows[0][0]);
                    for (int arrayUpperIndex = 0; arrayUpperIndex < listLength; arrayUpperIndex++)
                    {
                        double weightInterval_MinValue;
                        if (arrayUpperIndex == 0)
                        {
                            weightInterval_MinValue = 0;
                        }
                        else
                        {
                            weightInterval_MinValue = xWeights[arrayUpperIndex - 1];
                        }
                        if (pixelWeight >= weightInterval_MinValue &&
                            pixelWeight < xWeights[arrayUpperIndex])
                        {
                            mList[index].Pixels_Omvormen_Meerdere_Soorten_List[arrayUpperIndex].Add(pixel_id);
                        }
                    }
                }
#endregion
            }
        }


        /// <summary>
        /// Splits the rule's time-step-0 pixels into consecutive blocks of nearly equal size, one
        /// per land use, in the row order the query returns.
        /// </summary>
        public void OmvormingAnderLandgebruikBepaalOpT0(int index)
        {
            int listLength = 0;
            listLength = mList[index].Verjonging.AnderLandgebruikSpeciesIdList.Count;
            mList[index].Pixels_Omvormen_Ander_Landgebruik_List_Init(listLength);

            DataTable dt = null;
            string sql = "";
            sql = "SELECT ohd_pixel_id" + Util.NL(1) +
                    " FROM output_hard_data" + Util.NL(1) +
                    " WHERE (ohd_time_step = 0) AND (ohd_management_rule_number_present = " + index.ToString() + ")";
            dt = DataUtil.Instance.ExecuteSimpleQuery("pixel", sql);
            int totaalAantal = dt.Rows.Count;
            // Block size as a fraction. Example: 10 pixels over 3 uses gives 3.33.
            double intervalPercentage = Convert.ToDouble(totaalAantal) / listLength;
            int i = 1;
            if (totaalAantal > 0)
            {
                int j = 0;
                int k = 0;
                int pixel_id;
                foreach (DataRow dr in dt.Rows)
                {
                    // The block index k advances once j reaches the next multiple of the block
                    // size. With 10 pixels and 3 uses, j = 4 and j = 7 trigger, so the blocks get
                    // 4, 3 and 3 pixels. With a single use, every pixel stays in block 0.
                    if (listLength > 1 && j != 0 && Convert.ToDouble(j) >= intervalPercentage * Convert.ToDouble(i))
                    {
                        i = i + 1;
                        // Capping i keeps k at most listLength - 1, so rounding cannot step past
                        // the last list.
                        if (i > listLength)
                        {
                            i--;
                        }
                        else
                        {
                            k++;
                        }
                    }
                    pixel_id = Convert.ToInt32(dr["ohd_pixel_id"]);
                    mList[index].Pixels_Omvormen_Ander_Landgebruik_List[k].Add(pixel_id);
                    j++;
                }
            }
        }

        /// <summary>
        /// Bepaal de soort beschreven door deze verjonging.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int VerjongingSpeciedId(int index)
        {
            // Returns the single species the rule regenerates to. That is the rule's own species
            // for null, NotSelected or Standaard, and the chosen species for AndereSoort1.
            Verjonging verjonging = mList[index].Verjonging;
            /// Standaard of geen
            if (verjonging == null || 
                verjonging.VerjongingType == Verjonging.VerjongingType_enum.NotSelected ||
                verjonging.VerjongingType == Verjonging.VerjongingType_enum.Standaard)
            {
                return mList[index].SpeciesId;
            }
            /// Andere soort
            if (verjonging.VerjongingType == Verjonging.VerjongingType_enum.AndereSoort1)
            {
                return verjonging.AndereSoort1SpeciesId;
            }
            // Any other regeneration type has no single species and returns int.MinValue as the
            // marker.
            return Int32.MinValue;
        }

        /// <summary>
        /// Takes the total from the first rule of the species that has one set. All rules of a
        /// species carry the same total when built by the default constructor. Returns int.MinValue
        /// when no rule qualifies.
        /// </summary>
        public double TotalNumberOfHectaresOfASpecies(int speciesId)
        {
            foreach (KapregimeVerjongingRegel r in mList)
            {
                if (r.SpeciesId == speciesId && r.AantalHectarenSpeciesTotaal != Int32.MinValue)
                {
                    return r.AantalHectarenSpeciesTotaal;
                }
            }
            return Int32.MinValue;
        }

        /// <summary>
        /// Bekijk de versnelde omvorming/behoud structuur methode met max oppervlakte.
        /// </summary>
        public List<int> RegelIndexesVersneldeOmvormingMetMaxOppervlakte()
        {
            // Returns, in ascending list order, the indexes of rules using VersneldeOmvorming with
            // a maximum area set (not int.MinValue).
            List<int> rslt = new List<int>();
            int listLength = mList.Count;
            for (int i = 0; i < listLength; i++)
            {
                if (mList[i].Bedrijfstijd != null &&
                    mList[i].Bedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.VersneldeOmvorming &&
                    mList[i].Bedrijfstijd.VersneldeOmvormingMaxOppervlakte != Int32.MinValue)
                {
                    rslt.Add(i);
                }
            }
            return rslt;
        }
       
    }
}
