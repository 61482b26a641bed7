/*
 * Ranks the selected scenarios in rounds against all criteria in Parameters.HoeCriteria. It first
 * reads each criterion's minimum and maximum from scenario_derived_data_igp. It then computes a
 * weighted step per criterion and runs IGPIteration 0, 1, 2 and so on. Each round loosens every
 * threshold by one step from the best value toward the worst, and the scenarios that meet all
 * thresholds are passed to Parameters.Scenarios.SetRanking with the round number. Rounds stop when
 * Parameters.Scenarios reports the ranking complete or the iteration limit is reached, and the
 * optional progress bar and label are updated each round.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Classes
{
  public class IGP
  {
    #region Declarations...

    private int mNumberOfIterationsNeeded = 0;
    /// <summary>
    /// Must be set above 0 before Run, or Run returns false without ranking.
    /// </summary>
    private int mMaxNumberOfIterations = int.MinValue;
    private List<IGPIteration> mIterationList = new List<IGPIteration>();
    private ProgressBar mProgressBar = null;
    private Label mBezigMetLabel = null;

    #endregion


    /// <summary>
    /// One MIN and one MAX column are selected per criterion in list order, so the result columns
    /// are read in pairs, and index follows the criterion that each pair belongs to. For example,
    /// criteria 5 and 120 give min_5, max_5, min_120, max_120. A null in either column of a pair
    /// shows a warning and returns false, which aborts Run. If no row comes back, the method
    /// returns true and the IGP values keep their previous values.
    /// </summary>
    private bool SetExtremeValues()
    {
      string DVIGPMinMaxString = "";

      foreach (HoeCriterium criterium in Parameters.HoeCriteria.List)
      {
        DVIGPMinMaxString += "MIN(sddi_derived_" + criterium.VariabeleId.ToString() + ") as min_" + criterium.VariabeleId.ToString() + ", ";
        DVIGPMinMaxString += "MAX(sddi_derived_" + criterium.VariabeleId.ToString() + ") as max_" + criterium.VariabeleId.ToString() + ", ";
      }
      // Each pair leaves a trailing ", ", which is passed to Util.StringDeleteLastPart here before
      // the SELECT is built.
      DVIGPMinMaxString = Util.StringDeleteLastPart(DVIGPMinMaxString, ", ");

      string sqlQuery = "SELECT " + DVIGPMinMaxString + Util.NL() + " FROM scenario_derived_data_igp" + Util.NL();

      DataTable dt = DataUtil.Instance.ExecuteSimpleQuery("scenario_derived_data", sqlQuery);
      if (dt.Rows.Count > 0)
      {
        int index = 0;
        for (int col_index = 0; col_index < dt.Columns.Count; col_index += 2)
        {
          if (dt.Rows[0][col_index] != DBNull.Value &&
              dt.Rows[0][col_index + 1] != DBNull.Value)
          {
            Parameters.HoeCriteria.List[index].IGPMinWaarde = Convert.ToDouble(dt.Rows[0][col_index]);
            Parameters.HoeCriteria.List[index].IGPMaxWaarde = Convert.ToDouble(dt.Rows[0][col_index + 1]);
          }
          else
          {
            MessageBox.Show("Optimalisatie kan niet worden uitgevoerd." + Util.NL(2) +
              "Er zijn geen waarden in de output voor criterium '" + Parameters.HoeCriteria.List[index].VariabeleNaam + "'.", "Sim4Tree", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
          }
          index++;
        }
      }

      return true;
    }

    /// <summary>
    /// Application.DoEvents lets the form repaint the progress bar and label, because the
    /// iterations run on the UI thread.
    /// </summary>
    private void SetUI()
    {
      if (mProgressBar != null)
      {
        mProgressBar.Value = mNumberOfIterationsNeeded;
      }
      if (mBezigMetLabel != null)
      {
        string iteratie_word;
        if (Config.Instance.Application_Language == "nl")
        {
          iteratie_word = "iteratie";
        }
        else
        {
          iteratie_word = "iteration";
        }
        mBezigMetLabel.Text = iteratie_word + " #" + mNumberOfIterationsNeeded.ToString() +"/"+ mMaxNumberOfIterations.ToString(); ;
      }
      Application.DoEvents();
    }

    #region Properties...

    public int MaxNumberOfIterations
    {
      get { return mMaxNumberOfIterations; }
      set { mMaxNumberOfIterations = value; }
    }
    public List<IGPIteration> IterationList
    {
      get { return mIterationList; }
    }

    #endregion


    /// <summary>
    /// Runs only with at least two selected scenarios, at least one criterion, an iteration limit
    /// above 0 and at least one included scenario. Otherwise it fills the given progress bar and
    /// returns false. Any exception is shown in a message box and also gives false.
    /// </summary>
    public bool Run(ProgressBar progressBar = null, Label bezigMetLabel = null)
    {
      try
      {
        if (Parameters.Scenarios.SelectionList.Count >= 2 &&
            Parameters.HoeCriteria.List.Count > 0 &&
            mMaxNumberOfIterations > 0 &&
            Parameters.Scenarios.CountIncludedScenarios() > 0)
        {
          mProgressBar = progressBar;
          mBezigMetLabel = bezigMetLabel;
          if (mProgressBar != null)
          {
            mProgressBar.Maximum = mMaxNumberOfIterations;
            mProgressBar.Value = 0;
          }
          if (mBezigMetLabel != null)
          {
            mBezigMetLabel.Text = "";
          }
          mNumberOfIterationsNeeded = 0;

          // The ranking is reset before any iteration sets ranks, so results from an earlier run
          // do not count toward RankingComplete.
          Parameters.Scenarios.RankingInitialize();

          Application.DoEvents();

          int GewichtMax = Parameters.HoeCriteria.GewichtMax;

          if (!SetExtremeValues())
          {
            return false;
          }

          foreach (HoeCriterium criterium in Parameters.HoeCriteria.List)
          {
            // The step shrinks as the weight grows. For example, with GewichtMax 4, range 0 to 100
            // and 10 iterations, a weight of 4 gives a step of 10 and a weight of 2 gives 20, so
            // lower-weighted criteria are relaxed faster.
            criterium.IGPVeranderWaarde = (GewichtMax / (double)criterium.Gewicht) * (criterium.IGPMaxWaarde - criterium.IGPMinWaarde) / mMaxNumberOfIterations;
          }

          SetUI();
          // Round 0 runs before the loop with thresholds at the extreme values themselves.
          // Together with the loop, this gives at most mMaxNumberOfIterations + 1 rounds.
          IGPIteration iteration = new IGPIteration(0);
          iteration.Run();
          mIterationList.Add(iteration);

          // With a maximum of 10 and a step of (max − min) / 10, round 10 reaches the opposite
          // extreme for the top-weighted criterion. Lower-weighted criteria have overshot it
          // before then.
          while (!Parameters.Scenarios.RankingComplete() && mNumberOfIterationsNeeded < mMaxNumberOfIterations)
          {
            mNumberOfIterationsNeeded++;
            SetUI();

            iteration = new IGPIteration(mNumberOfIterationsNeeded);
            iteration.Run();
            mIterationList.Add(iteration);
          }

          if (mProgressBar != null)
          {
            mProgressBar.Value = mProgressBar.Maximum;
          }

          return true;
        }
        else
        {
          if (progressBar != null)
          {
            progressBar.Value = progressBar.Maximum;
          }
        }

        return false;
      }
      catch (Exception ex)
      {
        MessageBox.Show("Error: probleem bij het optimaliseren." + Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
    }
  }
}
