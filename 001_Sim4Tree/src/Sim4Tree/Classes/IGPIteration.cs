/*
 * Represents one round of the IGP ranking. It builds a threshold for every criterion from the
 * round number and the criterion's extreme value and step, then selects the scenarios whose rows
 * in scenario_derived_data_igp meet all thresholds at once. It keeps those scenario ids and passes
 * each one to Parameters.Scenarios.SetRanking with the round number. SetCondition must run before
 * the query, and Run calls it first for that reason.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Util_Library;

namespace Sim4Tree.Classes
{
  public class IGPIteration
  {
    private int mNr;
    private string mCondition = "";
    private string mConditionToShow = "";
    private List<Int32> mScenariosFoundList = new List<Int32>();


    public IGPIteration(int nr)
    {
      mNr = nr;
    }


    /// <summary>
    /// Maximised criteria use "&gt;= max − nr × step", rounded down to 4 decimals. Minimised ones
    /// use "&lt;= min + nr × step", rounded up. For example, max 100, step 20 and nr 2 give "&gt;=
    /// 60". The rounding direction always keeps the threshold at least as loose as the exact value.
    /// </summary>
    private void SetCondition()
    {
      mCondition = "";
      mConditionToShow = "";

      String max_min;
      double IGP_value;

      foreach (HoeCriterium criterium in Parameters.HoeCriteria.List)
      {
        if (criterium.Maximaliseren)
        {
          max_min = " >= ";
          IGP_value = (criterium.IGPMaxWaarde - (mNr * criterium.IGPVeranderWaarde));
          IGP_value = Util.RoundDown(IGP_value, 4);
        }
        else
        {
          max_min = " <= ";
          IGP_value = (criterium.IGPMinWaarde + (mNr * criterium.IGPVeranderWaarde));
          IGP_value = Util.RoundUp(IGP_value, 4);
        }

        if (criterium.VariabeleId > 99)
        {
          // Money-valued variables, with ids above 99, are written with 2 decimals and cast to
          // money. Others keep 4 decimals, matching the rounding above.
          mCondition += "(sddi_derived_" + criterium.VariabeleId.ToString() + max_min + "(" + IGP_value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + ")::money) AND ";
        }
        else
        {
          mCondition += "(sddi_derived_" + criterium.VariabeleId.ToString() + max_min + IGP_value.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture) + ") AND ";
        }
        // This readable copy uses the variable names and the unformatted threshold, and is joined
        // with " & " instead of " AND ".
        mConditionToShow += "(" + criterium.VariabeleNaam + max_min + IGP_value.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") & ";
      }

      mCondition = Util.StringDeleteLastPart(mCondition, " AND ");
      mConditionToShow = Util.StringDeleteLastPart(mConditionToShow, " & ");
    }


    #region Properties...

    public int Nr
    {
      get { return mNr; }
    }
    public string ConditionToShow
    {
      get { return mConditionToShow; }
    }

    public List<Int32> ScenariosFoundList
    {
      get { return mScenariosFoundList; }
    }
    public Int32 NumberOfScenariosFound
    {
      get { return mScenariosFoundList.Count; }
    }

    #endregion


    public void Run()
    {
      SetCondition();

      string sqlQuery = "SELECT DISTINCT sddi_scenario_id" + Util.NL() +
        " FROM scenario_derived_data_igp" + Util.NL() +
        " WHERE " + mCondition;
      DataTable dt = DataUtil.Instance.ExecuteSimpleQuery("scenario_derived_data", sqlQuery);

      // The list is replaced each time Run is called, so it always holds the result of the latest
      // query.
      mScenariosFoundList = DataUtil.Instance.GetColumnAllIntValues(dt, "sddi_scenario_id", "", "");

      foreach (int scenario_id in mScenariosFoundList)
      {
        Parameters.Scenarios.SetRanking(scenario_id, mNr, false);
      }
    }
  }
}
