/*
 * Holds the ordered list of weighted criteria used to rank scenarios, and derives facts from it:
 * the summed and the largest weight, whether a variable is already present, whether any criterion
 * has a focus, and whether any uses a cumulative variable. ShowCriteriaInDataGrid rebuilds a grid
 * with one row per criterion in list order. IGP and IGPIteration read this list through
 * Parameters.HoeCriteria, so its order is also the order in which extreme values and query
 * conditions are built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Classes
{
  public class HoeCriteria
  {
    /// <summary>
    /// Starts empty, but the setter accepts null, which is why most members check for it.
    /// </summary>
    private List<HoeCriterium> mList = new List<HoeCriterium>();


    public List<HoeCriterium> List
    {
      get { return mList; }
      set { mList = value; }
    }


    /// <summary>
    /// Criteria whose Gewicht is still int.MinValue, the unset default of HoeCriterium, are
    /// skipped. For example, weights 3, unset and 5 give 8.
    /// </summary>
    public int GewichtTotaal
    {
      get
      {
        int ret = 0;
        if (mList != null)
        {
          foreach (HoeCriterium criterium in mList)
          {
            if (criterium.Gewicht != int.MinValue)
            {
              ret += criterium.Gewicht;
            }
          }
        }
        return ret;
      }
    }


    /// <summary>
    /// Starts from 0, so an empty or null list gives 0, and unset (int.MinValue) or negative
    /// weights never become the maximum.
    /// </summary>
    public int GewichtMax
    {
      get
      {
        int ret = 0;
        if (mList != null)
        {
          foreach (HoeCriterium criterium in mList)
          {
            if (criterium.Gewicht > ret)
            {
              ret = criterium.Gewicht;
            }
          }
        }
        return ret;
      }
    }


    /// <summary>
    /// Two criteria count as the same when VariabeleNaam matches, whatever their weight, direction
    /// or focus.
    /// </summary>
    public bool CriteriumBestaat(HoeCriterium search_criterium)
    {
      if (mList == null ||
          mList.Count == 0)
      {
        return false;
      }

      foreach (HoeCriterium v in mList)
      {
        if (v.VariabeleNaam == search_criterium.VariabeleNaam)
        {
          return true;
        }
      }

      return false;
    }


    /// <summary>
    /// Columns are cleared and added again on every call, so the grid layout is owned entirely by
    /// this method.
    /// </summary>
    public void ShowCriteriaInDataGrid(DataGridView criteriaDataGridView)
    {
      criteriaDataGridView.Rows.Clear();
      criteriaDataGridView.Columns.Clear();
      criteriaDataGridView.Columns.Add("index", "index");
      criteriaDataGridView.Columns.Add("Variabele", "Variabele");
      criteriaDataGridView.Columns.Add("Gewicht", "Gewicht");
      criteriaDataGridView.Columns.Add("MaxMin", "Max / Min");
      criteriaDataGridView.Columns.Add("VanToepassingOp", "Van toepassing op");

      Util.DataGridViewFitAllCells(criteriaDataGridView);

      // The hidden index column keeps each row's position in mList after the grid is sorted or
      // edited.
      criteriaDataGridView.Columns["index"].Visible = false;
      criteriaDataGridView.Columns["Gewicht"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

      if (mList != null)
      {
        int index = 0;
        string max_min = "";
        foreach (HoeCriterium criterium in mList)
        {
          if (criterium.Maximaliseren)
          {
            max_min = "max";
          }
          else
          {
            max_min = "min";
          }
          criteriaDataGridView.Rows.Add(
            index,
            criterium.VariabeleNaam,
            criterium.Gewicht,
            max_min,
            criterium.CriteriumFocusString);
          index++;
        }
      }
    }


    /// <summary>
    /// An empty list gives true.
    /// </summary>
    public bool ZonderEnigeFocus
    {
      get
      {
        foreach (HoeCriterium criterium in mList)
        {
          if (criterium.CriteriumFocus != DataSim4Tree.How_Criterium_Focus_enum.NotSelected)
          {
            return false;
          }
        }
        return true;
      }
    }


    public bool MetEenCumulVariabele
    {
      get
      {
        bool is_cumulative;
        foreach (HoeCriterium criterium in mList)
        {
          // Ids above 99 are not looked up in the derived variable table; a case-insensitive
          // "cumul" in the name decides instead. The same split on 99 appears in
          // HoeUitsluitingscriteria and IGPIteration.
          if (criterium.VariabeleId > 99)
          {
            is_cumulative = criterium.VariabeleNaam.ToLower().Contains("cumul");
          }
          else
          {
            is_cumulative = DataUtil.Instance.GetColumnBoolValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "dva_id = " + criterium.VariabeleId.ToString(), "dva_is_cumulative");
          }

          if (is_cumulative)
          {
            return true;
          }
        }

        return false;
      }
    }
  }
}
