/*
 * Describes one ranking criterion: the variable, its weight, whether it is maximised, and an
 * optional focus on one species, one diameter class or a group of species. The focus becomes an
 * SQL filter on species or diameter-class columns and also a display label in Dutch or English.
 * The three IGP values start at int.MinValue. IGP.SetExtremeValues fills the minimum and maximum,
 * and IGP.Run derives the step from them. IGPIteration reads all three when it builds each
 * threshold.
 */
using System;
using System.Collections.Generic;
using Util_Library;

namespace Sim4Tree.Classes
{
  public class HoeCriterium
  {
    private String mVariabeleNaam = "";
    public String VariabeleNaam
    {
      get { return mVariabeleNaam; }
      set { mVariabeleNaam = value; }
    }
    /// <summary>
    /// -99 marks no variable chosen. Ids above 99 are treated elsewhere as money-valued, with the
    /// value cast to money in SQL.
    /// </summary>
    private int mVariabeleId = -99;
    public int VariabeleId
    {
      get { return mVariabeleId; }
      set { mVariabeleId = value; }
    }

    /// <summary>
    /// int.MinValue means no weight set; HoeCriteria.GewichtTotaal skips such criteria.
    /// </summary>
    private int mGewicht = int.MinValue;
    public int Gewicht
    {
      get { return mGewicht; }
      set { mGewicht = value; }
    }

    private bool mMaximaliseren = true;
    public bool Maximaliseren
    {
      get { return mMaximaliseren; }
      set { mMaximaliseren = value; }
    }

    private DataSim4Tree.How_Criterium_Focus_enum mCriteriumFocus;
    public DataSim4Tree.How_Criterium_Focus_enum CriteriumFocus
    {
      get { return mCriteriumFocus; }
      set { mCriteriumFocus = value; }
    }
    /// <summary>
    /// Holds either a species id or a diameter class id, depending on CriteriumFocus; it is unused
    /// for the group foci.
    /// </summary>
    private int mCriteriumFocusWaardeId = int.MinValue;
    public int CriteriumFocusWaardeId
    {
      get { return mCriteriumFocusWaardeId; }
      set { mCriteriumFocusWaardeId = value; }
    }
    /// <summary>
    /// Single-item foci compare one column with the stored id. Group foci first query the full
    /// species table and return an IN list of matching species ids. Any other focus, such as
    /// NotSelected, gives an empty string.
    /// </summary>
    public String CriteriumFocusWaardeCondition
    {
      get
      {
        if (CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Eén_soort)
        {
          return "sdd_species_id = " + mCriteriumFocusWaardeId.ToString();
        }
        else if (CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Eén_diameterklasse)
        {
          return "sdd_diameter_class_id = " + mCriteriumFocusWaardeId.ToString();
        }
        else if (CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_loofbomen ||
                 CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_naaldbomen ||
                 CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_inheemse_bomen ||
                 CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_inheemse_loofbomen)
        {
          // Species ids are limited to the range from 1 to Bebossing_SpeciesId minus 1. For
          // example, with Alle_naaldbomen and a Bebossing id of 50 the filter becomes "spc_id > 0
          // AND spc_id < 50 AND spc_broad_leaved_tree = FALSE".
          string maskingSpecies = "spc_id > 0 AND spc_id < " + Bebossing.Instance.Bebossing_SpeciesId.ToString();
          if (CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_loofbomen)
          {
            maskingSpecies += " AND spc_broad_leaved_tree = TRUE";
          }
          else if (CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_naaldbomen)
          {
            maskingSpecies += " AND spc_broad_leaved_tree = FALSE";
          }
          else if (CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_inheemse_bomen)
          {
            maskingSpecies += " AND spc_indigenous = TRUE";
          }
          else if (CriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_inheemse_loofbomen)
          {
            maskingSpecies += " AND spc_broad_leaved_tree = TRUE AND spc_indigenous = TRUE";
          }
          // The condition is evaluated when the property is read, so it reflects the species table
          // at that moment.
          List<int> species_in_focus_list = DataUtil.Instance.GetColumnAllIntValues(DataSim4Tree.Instance.Species_DataTable_Full, "spc_id", maskingSpecies, "");
          return "sdd_species_id IN (" + Util.ListIntToString(species_in_focus_list,",") + ")";
        }
        else
        {
          return "";
        }
      }
    }

    /// <summary>
    /// The lowest value of the variable across scenario_derived_data_igp; IGPIteration starts
    /// minimised criteria here.
    /// </summary>
    private double mIGPMinWaarde = int.MinValue;
    public double IGPMinWaarde
    {
      get { return mIGPMinWaarde; }
      set { mIGPMinWaarde = value; }
    }

    /// <summary>
    /// The highest observed value; IGPIteration starts maximised criteria here.
    /// </summary>
    private double mIGPMaxWaarde = int.MinValue;
    public double IGPMaxWaarde
    {
      get { return mIGPMaxWaarde; }
      set { mIGPMaxWaarde = value; }
    }

    /// <summary>
    /// The amount by which the threshold moves per iteration, set by IGP.Run.
    /// </summary>
    private double mIGPVeranderWaarde = int.MinValue;
    public double IGPVeranderWaarde
    {
      get { return mIGPVeranderWaarde; }
      set { mIGPVeranderWaarde = value; }
    }

    /// <summary>
    /// Labels are Dutch only when Application_Language is exactly "nl" and English otherwise. The
    /// species or diameter-class name is looked up in that language. NotSelected gives an empty
    /// string.
    /// </summary>
    public String CriteriumFocusString
    {
      get
      {
        String ret = "";

        if (mCriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Eén_soort)
        {
          if (Config.Instance.Application_Language == "nl")
          {
            ret = "Eén soort: ";
          }
          else
          {
            ret = "One species: ";
          }
          // Species names come from the table of species available for the model, not from the
          // full species table that CriteriumFocusWaardeCondition uses.
          ret += DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Species_Available_For_Model_DataTable_Ref, "spc_id", mCriteriumFocusWaardeId, "spc_name", Config.Instance.Application_Language);
        }
        else if (mCriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Eén_diameterklasse)
        {
          if (Config.Instance.Application_Language == "nl")
          {
            ret = "Eén diameterklasse: ";
          }
          else
          {
            ret = "One diameter class: ";
          }
          ret += DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Diameter_class_DataTable_Full, "dmc_id", mCriteriumFocusWaardeId, "dmc_description", Config.Instance.Application_Language);
        }
        else if (mCriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_loofbomen)
        {
          if (Config.Instance.Application_Language == "nl")
          {
            ret = "Alle loofbomen";
          }
          else
          {
            ret = "All broad leaved trees";
          }
        }
        else if (mCriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_naaldbomen)
        {
          if (Config.Instance.Application_Language == "nl")
          {
            ret = "Alle naaldbomen";
          }
          else
          {
            ret = "All conifers";
          }
        }
        else if (mCriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_inheemse_bomen)
        {
          if (Config.Instance.Application_Language == "nl")
          {
            ret = "Alle inheemse bomen";
          }
          else
          {
            ret = "All indigenous trees";
          }
        }
        else if (mCriteriumFocus == DataSim4Tree.How_Criterium_Focus_enum.Alle_inheemse_loofbomen)
        {
          if (Config.Instance.Application_Language == "nl")
          {
            ret = "Alle inheemse loofbomen";
          }
          else
          {
            ret = "All indigenous broad leaved trees";
          }
        }

        return ret;
      }
    }
  }
}
