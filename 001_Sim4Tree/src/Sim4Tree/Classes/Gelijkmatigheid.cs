/*
 * Computes Shannon-based evenness and diversity measures from the simulation output for one
 * decision level and time step. GetGelijkmatigheidVariabele picks a table, a grouping and a
 * per-group area for the requested measure and builds a query that returns one ha_count per group.
 * BerekenGelijkmatigheidVariabele turns those group areas into either the normalised evenness -Σ p
 * ln p / ln n or the plain index -Σ p ln p. The level, time step and pixel area are stored in
 * fields at the start of every public call.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DotSpatial.Controls;
using DotSpatial.Data;
using Util_Library;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Gelijkmatigheidsindicatoren volgens Shannon Index
    /// </summary>
    public class Gelijkmatigheid
    {
        #region GelijkmatigheidVariable

        public enum GelijkmatigheidVariabele_enum
        {
            NotSelected = 0,
            Soorten_spreidingsmaat = 1,
            Soortendiversiteit = 2,
            Leeftijdsklassen = 3,
            Oogst = 4,
            Tijdelijke_open_plekken = 5
        }

        #endregion


        #region Interne variabelen

        private int mBeslissingsniveau;
        private int mTime_step;

        private double mPixel_area;

        #endregion

        #region BerekenenGelijkmatigheidVariabele

        /// <summary>
        /// Berekent de Shannon-gelijkmatigheid over de kolom "ha_count" van het resultaat van de query
        /// </summary>
        private double BerekenGelijkmatigheidVariabele(string query, bool geen_noemer = false)
        {
            // Ga het aantal records bepalen
            // Haal nu eens de som van de ha_count -> s

            double n;
            double s;
            double _sum = 0;

            double ln_n;
            double div1;

            // Bepaal wat n en s is ...

            DataTable tmp = DataUtil.Instance.ExecuteSimpleQuery("results", query);

            // n is the number of groups returned, and because the query keeps only groups with a
            // positive sum, every counted group has area.
            n = tmp.Rows.Count;

            // With 0 or 1 groups, ln(n) is 0 and the evenness is undefined, so NaN is returned
            // instead of dividing by zero. The plain diversity of a single group is 0.
            if (n <= 1)
            {
                if (geen_noemer && n == 1)
                {
                    return 0;
                }
                return Double.NaN;
            }

            // s is the total area over all groups, so each share p = ha_count / s lies in (0, 1]
            // and the shares add up to 1.
            s = DataUtil.Instance.GetSum(tmp, "ha_count");

            // Ga nu de som = pi * Ln(pi) berekenen

            foreach (DataRow dr in tmp.Rows)
            {
                // Worked example: groups of 3 ha and 1 ha give p = 0.75 and 0.25, and Σ p ln p ≈
                // 0.75·(-0.288) + 0.25·(-1.386) ≈ -0.562.
                div1 = Convert.ToDouble(dr["ha_count"]) / s;
                _sum = _sum + div1 * Math.Log(div1);
            }

            // denominator

            ln_n = Math.Log(n);

            // With geen_noemer the Shannon index itself is returned without dividing by ln n,
            // which is 0.562 in the example above.
            if (geen_noemer)
            {
                return Convert.ToDouble(-1) * _sum;
            }

            // Evenness divides by ln n, the largest index n groups can reach, which gives a value
            // from 0 to 1. The example gives 0.562 / 0.693 ≈ 0.81, and equal group areas give 1.
            return Convert.ToDouble(-1) * _sum / ln_n;
        }

        #endregion

        #region GetGelijkmatigheidVariabele

        /// <summary>
        /// Builds the grouping query for the chosen measure and returns its evenness or diversity;
        /// NotSelected builds no query and returns 0. extra_from_clause is appended right after the
        /// FROM table, and extra_condition is ANDed onto the WHERE clause inside its own
        /// parentheses.
        /// </summary>
        public double GetGelijkmatigheidVariabele(GelijkmatigheidVariabele_enum gelijkmatigheidVariabeleType, int beslissingsniveau, int time_step, string extra_condition = "", string extra_from_clause = "")
        {
            #region Toekennen aan interne variabele

            mBeslissingsniveau = beslissingsniveau;
            mTime_step = time_step;

            // Area of one pixel at this level; multiplying counts by it turns group sizes into
            // areas. A constant factor cancels out of the shares, so it changes ha_count but not
            // the result.
            mPixel_area = Config.Instance.Database_PixelArea(mBeslissingsniveau);

            #endregion

            #region reset

            string query = "";
            string sum_field = "";
            string where_clause = "";
            string extra_where_clause = "";
            string group_by_clause = "";

            #endregion


            // Alleen voor soorten en de gegeven tijdstap
            string beperking_alleen_spc_ts5 = "(odd_species_id < " + Bebossing.Instance.Bebossing_SpeciesId.ToString() + " AND odd_time_step = " + mTime_step.ToString() + ")";

            // alle tijdstappen
            string beperking_alle_ts = "(odd_time_step > 0 AND odd_time_step <= " + mTime_step.ToString() + ")";

            // defaut waarde, indien de noemer -> n wels wordt gebruikt.
            bool geen_noemer = false;

            #region "Welk gelijkmatigheid"

            // Both species measures use the area per species at the single time step, limited to
            // species ids below Bebossing_SpeciesId. Soortendiversiteit differs only in skipping
            // the ln n division.
            if (gelijkmatigheidVariabeleType == GelijkmatigheidVariabele_enum.Soorten_spreidingsmaat ||
                gelijkmatigheidVariabeleType == GelijkmatigheidVariabele_enum.Soortendiversiteit)
            {

                sum_field = "SUM(odd_pixel_count)";

                query = "SELECT " + sum_field + " * " + mPixel_area.ToString(CultureInfo.InvariantCulture) + " AS ha_count" + Util.NL(1) +
                        "FROM output_derived_data_n" + mBeslissingsniveau.ToString() + Util.NL(1);


                where_clause = beperking_alleen_spc_ts5;

                // geen extra testen nodig

                group_by_clause = "odd_species_id";

                if (gelijkmatigheidVariabeleType == GelijkmatigheidVariabele_enum.Soortendiversiteit)
                {
                    geen_noemer = true;
                }
            }
            else if (gelijkmatigheidVariabeleType == GelijkmatigheidVariabele_enum.Tijdelijke_open_plekken)
            {

                sum_field = "COUNT(ohd_pixel_id)";

                query = "SELECT " + sum_field + " * " + mPixel_area.ToString(CultureInfo.InvariantCulture) + " AS ha_count" + Util.NL(1) +
                        "FROM output_hard_data" + Util.NL(1);

                // Open gaps count felled pixels per time step over steps 1 to time_step in
                // output_hard_data. The odd_ prefix of the shared time filter and of the caller's
                // extra condition is therefore rewritten to ohd_, which lets a caller write
                // extra_condition with odd_ names for every measure.
                where_clause = "(ohd_chop_down = TRUE) AND " + beperking_alle_ts.Replace("odd_", "ohd_");
                extra_condition = extra_condition.Replace("odd_", "ohd_");

                group_by_clause = "ohd_time_step";
            }
            else if (gelijkmatigheidVariabeleType == GelijkmatigheidVariabele_enum.Leeftijdsklassen)
            {

                sum_field = "COUNT(ohd_pixel_id)";

                query = "SELECT " + sum_field + " * " + mPixel_area.ToString(CultureInfo.InvariantCulture) + " AS ha_count" + Util.NL(1) +
                        "FROM output_hard_data" + Util.NL(1);

                // Age-class evenness counts pixels per model age class at the single time step,
                // with the same species limit and the same prefix rewrite.
                where_clause = beperking_alleen_spc_ts5.Replace("odd_", "ohd_");
                extra_condition = extra_condition.Replace("odd_", "ohd_");

                group_by_clause = "ohd_model_age_class_id";

            }
            else if (gelijkmatigheidVariabeleType == GelijkmatigheidVariabele_enum.Oogst)
            {
                // Harvest evenness sums odd_derived_41 per time step over steps 1 to time_step.
                sum_field = "SUM(odd_derived_41)";

                query = "SELECT " + sum_field + " * " + mPixel_area.ToString(CultureInfo.InvariantCulture) + " AS ha_count" + Util.NL(1) +
                        "FROM output_derived_data_n" + mBeslissingsniveau.ToString() + Util.NL(1);

                where_clause = beperking_alle_ts;
                group_by_clause = "odd_time_step";
            }

            #endregion


            #region onderstaande SQL query

            if (query != "")
            {
                if (extra_from_clause != "")
                {
                    query = query + extra_from_clause + Util.NL(1);
                }

                if (where_clause != "")
                {
                    query = query + "WHERE " + where_clause;

                    if (extra_condition != "")
                    {
                        query = query + " AND (" + extra_condition + ")";
                    }
                }

                query = query + Util.NL(1) + "GROUP BY " + group_by_clause;
                // HAVING drops groups whose sum is 0, so no share is 0 and ln(p) stays defined.
                // The aggregate expression is repeated here because the ha_count alias cannot be
                // referenced in HAVING.
                query = query + Util.NL(1) + "HAVING " + sum_field + "  > 0";

                return (BerekenGelijkmatigheidVariabele(query, geen_noemer));
            }

            #endregion

            return 0;
        }

        #endregion

        #region Variable Instance of singleton

        /// <summary>
        /// Callers share this single instance, and each GetGelijkmatigheidVariabele call overwrites
        /// its fields.
        /// </summary>
        public static Gelijkmatigheid Instance => instance;
        private static readonly Gelijkmatigheid instance = new Gelijkmatigheid();

        #endregion
    }
}
