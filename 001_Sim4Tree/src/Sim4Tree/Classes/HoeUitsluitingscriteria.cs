/*
 * Keeps a list of exclusion rules, each a variable, a comparison, a value and a time-step scope,
 * and shows them in a grid. UitsluitingscriteriaExcludeScenarios turns each rule into an
 * aggregated SQL query over scenario_derived_data. Every scenario that matches at any
 * scenario-and-time-step group is excluded through Parameters.Scenarios, with the rule's text as
 * the reason. Rules are evaluated one after another, and each one excludes its scenarios before
 * the next query runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Classes
{
  public class HoeUitsluitingscriteria
  {
    private List<HoeUitsluitingscriterium> mList = new List<HoeUitsluitingscriterium>();


    public List<HoeUitsluitingscriterium> List
    {
      get { return mList; }
      set { mList = value; }
    }


    /// <summary>
    /// Unlike HoeCriteria.CriteriumBestaat, a match needs all four fields equal, so the same
    /// variable may appear with different comparisons, values or scopes.
    /// </summary>
    public bool UitsluitingscriteriumBestaat(HoeUitsluitingscriterium search_uitsluitingscriterium)
    {
      if (mList == null ||
          mList.Count == 0)
      {
        return false;
      }

      foreach (HoeUitsluitingscriterium u in mList)
      {
        if (u.VariabeleNaam == search_uitsluitingscriterium.VariabeleNaam &&
            u.Vergelijking == search_uitsluitingscriterium.Vergelijking &&
            u.Waarde == search_uitsluitingscriterium.Waarde &&
            u.WelkeTijdstap == search_uitsluitingscriterium.WelkeTijdstap)
        {
          return true;
        }
      }

      return false;
    }


    public void ShowUitsluitingscriteriaInDataGrid(DataGridView UitsluitingscriteriaDataGridView)
    {
      UitsluitingscriteriaDataGridView.Rows.Clear();
      UitsluitingscriteriaDataGridView.Columns.Clear();
      UitsluitingscriteriaDataGridView.Columns.Add("index", "index");
      UitsluitingscriteriaDataGridView.Columns.Add("Variabele", "Variabele");
      UitsluitingscriteriaDataGridView.Columns.Add("Vergelijking", "Vergelijking");
      UitsluitingscriteriaDataGridView.Columns.Add("Waarde", "Waarde");
      UitsluitingscriteriaDataGridView.Columns.Add("Eenheid", "Eenheid");
      UitsluitingscriteriaDataGridView.Columns.Add("WelkeTijdstap", "Tijdstap");

      Util.DataGridViewFitAllCells(UitsluitingscriteriaDataGridView);

      // The hidden index column keeps each row's position in mList.
      UitsluitingscriteriaDataGridView.Columns["index"].Visible = false;
      UitsluitingscriteriaDataGridView.Columns["Waarde"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleRight;

      if (mList != null)
      {
        String not_word;
        if (Config.Instance.Application_Language == "nl")
        {
          not_word = "niet ";
        }
        else
        {
          not_word = "not ";
        }

        int index = 0;
        foreach (HoeUitsluitingscriterium uitsluitingscriterium in mList)
        {
          string WelkeTijdstapString = "";
          // These scope labels are Dutch whatever the application language; any other enum value
          // leaves the cell empty.
          if (uitsluitingscriterium.WelkeTijdstap == HoeUitsluitingscriterium.WelkeTijdstap_enum.Alle)
          {
            WelkeTijdstapString = "(op één van de tijdstappen)";
          }
          else if (uitsluitingscriterium.WelkeTijdstap == HoeUitsluitingscriterium.WelkeTijdstap_enum.OpEindresultaat)
          {
            WelkeTijdstapString = "(op eindresultaat)";
          }

          UitsluitingscriteriaDataGridView.Rows.Add(
            index,
            uitsluitingscriterium.VariabeleNaam,
            uitsluitingscriterium.Vergelijking.Replace("!", not_word).Trim(),
            uitsluitingscriterium.Waarde,
            uitsluitingscriterium.Eenheid,
            WelkeTijdstapString);
          index++;
        }
      }
    }


    /// <summary>
    /// Runs one grouped query per criterion and excludes every scenario that has at least one
    /// matching row; the ids of all criteria are returned.
    /// </summary>
    public List<int> UitsluitingscriteriaExcludeScenarios()
    {
      // Ids are appended per criterion without removing duplicates, so a scenario matched by two
      // criteria appears twice in the returned list.
      List<int> excluded_scenarios_list = new List<int>();

      String sumColumnName;
      String sqlAggregateFunction;
      String sqlQuery;

      foreach (HoeUitsluitingscriterium uitsluitingscriterium in mList)
      {
        // Each variable id maps to its own column, e.g. id 12 reads sdd_derived_12.
        sumColumnName = "sdd_derived_" + uitsluitingscriterium.VariabeleId.ToString();

        bool is_a_cumulative_variable = false;

        if (uitsluitingscriterium.VariabeleId > 99)
        {
          sqlAggregateFunction = "SUM";
          is_a_cumulative_variable = uitsluitingscriterium.VariabeleNaam.ToLower().Contains("cumul");
        }
        else
        {
          // For ids up to 99 the aggregate comes from the derived variable definition, upper-cased
          // and trimmed before it is compared with "SUM" and "AVG".
          sqlAggregateFunction = DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "dva_id", uitsluitingscriterium.VariabeleId, "dva_sql_aggregate_function", "").ToUpper().Trim();

          is_a_cumulative_variable = DataUtil.Instance.GetColumnBoolValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "(dva_name_" + Config.Instance.Application_Language + " = '" + uitsluitingscriterium.VariabeleNaam.Replace("'", "''") + "')", "dva_is_cumulative");
        }

        if (sqlAggregateFunction == "SUM")
        {
          sumColumnName = "SUM(" + sumColumnName + ")";
        }
        else if (sqlAggregateFunction == "AVG")
        {
          // AVG is weighted by pixel count. For example, rows with counts 3 and 1 and values 10
          // and 2 give (30 + 2) / 4 = 8, not the plain mean of 6.
          sumColumnName = "SUM(sdd_pixel_count*" + sumColumnName + ")/SUM(sdd_pixel_count)";
        }

        string timestepCondition = "";
        if (uitsluitingscriterium.WelkeTijdstap == HoeUitsluitingscriterium.WelkeTijdstap_enum.OpEindresultaat)
        {
          // The end result is taken as the last time step of the first selected scenario, which
          // assumes all selected scenarios end at the same step.
          timestepCondition = "(sdd_time_step = " + Parameters.Scenarios.SelectionList[0].SimulatieLaatsteTijdstapNr.ToString() + ")";
        }

        sqlQuery = " SELECT sdd_scenario_id, sdd_time_step, " + sumColumnName + Util.NL();
        sqlQuery += "  FROM scenario_derived_data" + Util.NL();
        if (timestepCondition != "")
        {
          sqlQuery += "  WHERE " + timestepCondition + Util.NL();
        }
        // Grouping per scenario and time step means the HAVING test runs once for each step.
        // Without a time-step condition, one matching step is enough to exclude a scenario.
        sqlQuery += "  GROUP BY sdd_scenario_id, sdd_time_step" + Util.NL();
        sqlQuery += "  HAVING " + sumColumnName + " " + uitsluitingscriterium.Vergelijking + " ";
        if (uitsluitingscriterium.VariabeleId > 99)
        {
          // The invariant culture keeps a decimal point in the SQL. For ids above 99 the value is
          // cast to money, in PostgreSQL :: syntax, so that it compares with the money-typed
          // column.
          sqlQuery += "(" + uitsluitingscriterium.Waarde.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")::money";
        }
        else
        {
          sqlQuery += uitsluitingscriterium.Waarde.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        sqlQuery += Util.NL();

        sqlQuery += "  ORDER BY sdd_scenario_id, sdd_time_step" + Util.NL();

        DataTable dtExcluded = DataUtil.Instance.ExecuteSimpleQuery("scenario_derived_data", sqlQuery);
        // A scenario can match at several time steps, so only its distinct ids are kept for this
        // criterion.
        DataTable dtDistinct = DataUtil.Instance.DistinctDataTable(dtExcluded, new string[] { "sdd_scenario_id" });

        List<int> criterium_excluded_list = DataUtil.Instance.GetColumnAllIntValues(dtDistinct, "sdd_scenario_id", "", "");
        excluded_scenarios_list.AddRange(criterium_excluded_list);

        foreach (int scenario_id in criterium_excluded_list)
        {
          Parameters.Scenarios.ExcludeScenario(scenario_id, uitsluitingscriterium.ToString());
        }
      }

      return excluded_scenarios_list;
    }
  }
}
