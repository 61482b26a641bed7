/*
 * Describes one felling and regeneration rule for a single species: the species, an optional
 * subregion, status and site-quality filter, a selection percentage, and its management, rotation
 * and regeneration settings. Its area comes from a pixel count over the global parameters and the
 * rule's own filters, scaled by the percentage. Parallel lists of pixel ids, one per target
 * species or other land use in Verjonging, become SQL IN conditions, or the "cancel_insert" marker
 * when a list is empty. The class is marked Serializable, so its fields, including the nested
 * settings objects, take part in serialisation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Classes
{
  [Serializable()]
  public class KapregimeVerjongingRegel
  {
    /// <summary>
    /// The parameterless constructor, which serialisation also needs, chains to species id 0, so
    /// the name and the standard rotation are looked up for that id.
    /// </summary>
    public KapregimeVerjongingRegel()
      : this(0)
    {
    }

    private int mSpeciesId = int.MinValue;
    private string mSpeciesName = "";
    /// <summary>
    /// -99 stands for no standard rotation; the constructor replaces it with the value looked up
    /// for the species.
    /// </summary>
    private int mSpeciesStandaardBedrijfstijd = -99;
    private bool mRestStandaard = true;
    private int mProcentSelectie = 100;
    /// <summary>
    /// int.MinValue marks an area not yet computed; AantalHectarenUpdate stores the real value.
    /// </summary>
    private double mAantalHectaren = int.MinValue;

    public KapregimeVerjongingRegel(int speciesId)
    {
      mSpeciesId = speciesId;
      mSpeciesName = DataSim4Tree.Instance.SpeciesName(mSpeciesId);
      mSpeciesStandaardBedrijfstijd = DataSim4Tree.Instance.SpeciesStandaardBedrijfstijd(mSpeciesId);

      // New rules start with management, rotation and regeneration all set to Standaard.
      mBeheer = new Beheer();
      mBeheer.BeheerType = Beheer.BeheerType_enum.Standaard;

      mBedrijfstijd = new Bedrijfstijd();
      mBedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.Standaard;

      mVerjonging = new Verjonging();
      mVerjonging.VerjongingType = Verjonging.VerjongingType_enum.Standaard;
    }

    public int SpeciesId
    {
      get { return mSpeciesId; }
      set { mSpeciesId = value; }
    }
    public string SpeciesName
    {
      get { return mSpeciesName; }
      set { mSpeciesName = value; }
    }
    public int SpeciesStandaardBedrijfstijd
    {
      get { return mSpeciesStandaardBedrijfstijd; }
      set { mSpeciesStandaardBedrijfstijd = value; }
    }

    public bool RestStandaard
    {
      get { return mRestStandaard; }
      set { mRestStandaard = value; }
    }
    /// <summary>
    /// True only when the rule covers the whole area at 100 % and has no site-quality filter, and
    /// its status filter is absent, empty or equal to the global Parameters.Statuut. Subregio must
    /// be assigned first, because its RegioType is read without a null check.
    /// </summary>
    public void SetRestStandaard()
    {
      mRestStandaard = ((mSubregio.RegioType == Regio.RegioType_enum.HeelHetGebied &&
                     mProcentSelectie == 100 &&
                     (mSubstatuut == null || mSubstatuut.ToString() == "" || mSubstatuut.ToString() == Parameters.Statuut.ToString()) &&
                     (mBoniteit == null || mBoniteit.ToString() == "")));
    }

    private Regio mSubregio;
    public Regio Subregio
    {
      get { return mSubregio; }
      set { mSubregio = value; }
    }
    private Statuut mSubstatuut;
    public Statuut Substatuut
    {
      get { return mSubstatuut; }
      set { mSubstatuut = value; }
    }
    private Boniteit mBoniteit;
    public Boniteit Boniteit
    {
      get { return mBoniteit; }
      set { mBoniteit = value; }
    }
    public int ProcentSelectie
    {
      get { return mProcentSelectie; }
      set { mProcentSelectie = value; }
    }
    public double AantalHectaren
    {
      get { return mAantalHectaren; }
      set { mAantalHectaren = value; }
    }

    private double mAantalHectarenSpeciesTotaal;
    public double AantalHectarenSpeciesTotaal
    {
      get { return mAantalHectarenSpeciesTotaal; }
      set { mAantalHectarenSpeciesTotaal = value; }
    }

    private Beheer mBeheer;
    public Beheer Beheer
    {
      get { return mBeheer; }
      set { mBeheer = value; }
    }

    private Bedrijfstijd mBedrijfstijd;
    public Bedrijfstijd Bedrijfstijd
    {
      get { return mBedrijfstijd; }
      set { mBedrijfstijd = value; }
    }

    private Verjonging mVerjonging;
    public Verjonging Verjonging
    {
      get { return mVerjonging; }
      set { mVerjonging = value; }
    }

    private List<List<Int32>> mPixels_Omvormen_Meerdere_Soorten_List;
    public List<List<Int32>> Pixels_Omvormen_Meerdere_Soorten_List
    {
      get { return mPixels_Omvormen_Meerdere_Soorten_List; }
      set { mPixels_Omvormen_Meerdere_Soorten_List = value; }
    }
    /// <summary>
    /// Creates one empty pixel list per other species. Position i is meant to line up with position
    /// i of Verjonging.AndereSoortMeerdereSpeciesIdList, and the GetCondition method below relies
    /// on that alignment.
    /// </summary>
    public void Pixels_Omvormen_Meerdere_Soorten_List_Init(int aantal_andere_soorten)
    {
      mPixels_Omvormen_Meerdere_Soorten_List = new List<List<Int32>>(aantal_andere_soorten);
      for (int i = 0; i < aantal_andere_soorten; i++)
      {
        List<Int32> new_pixel_list = new List<Int32>();
        mPixels_Omvormen_Meerdere_Soorten_List.Add(new_pixel_list);
      }
    }

    /// <summary>
    /// Returns an empty string when the species is not in the Verjonging list, "cancel_insert" when
    /// its pixel list is empty, and otherwise an IN condition on the given column. The list must
    /// have been initialised with at least as many entries as the species list.
    /// </summary>
    public string Pixels_Omvormen_Meerdere_Soorten_GetCondition(int new_speciesId, String column_name_pixel_id)
    {
      string ret = "";

      int idx = int.MinValue;
      for (int index = 0; index < mVerjonging.AndereSoortMeerdereSpeciesIdList.Count; index++)
      {
        // The loop does not stop at the first hit, so if a species id occurs twice the last
        // position wins.
        if (mVerjonging.AndereSoortMeerdereSpeciesIdList[index] == new_speciesId)
        {
          idx = index;
        }
      }

      if (idx != int.MinValue)
      {
        if (mPixels_Omvormen_Meerdere_Soorten_List[idx].Count > 0)
        {
          ret = "(" + column_name_pixel_id + " IN (" + Util.ListIntToString(mPixels_Omvormen_Meerdere_Soorten_List[idx], ", ") + "))";
        }
        else
        {
          return "cancel_insert";
        }
      }

      return ret;
    }

    private List<List<Int32>> mPixels_Omvormen_Ander_Landgebruik_List;
    public List<List<Int32>> Pixels_Omvormen_Ander_Landgebruik_List
    {
      get { return mPixels_Omvormen_Ander_Landgebruik_List; }
      set { mPixels_Omvormen_Ander_Landgebruik_List = value; }
    }
    /// <summary>
    /// Creates one empty pixel list per other land use, aligned by position with
    /// Verjonging.AnderLandgebruikSpeciesIdList.
    /// </summary>
    public void Pixels_Omvormen_Ander_Landgebruik_List_Init(int aantal_ander_landgebruik)
    {
      mPixels_Omvormen_Ander_Landgebruik_List = new List<List<Int32>>(aantal_ander_landgebruik);
      for (int i = 0; i < aantal_ander_landgebruik; i++)
      {
        List<Int32> new_pixel_list = new List<Int32>();
        mPixels_Omvormen_Ander_Landgebruik_List.Add(new_pixel_list);
      }
    }
    /// <summary>
    /// Follows the same rules as Pixels_Omvormen_Meerdere_Soorten_GetCondition, but looks the id up
    /// in AnderLandgebruikSpeciesIdList and its aligned pixel lists.
    /// </summary>
    public string Pixels_Omvormen_Ander_Landgebruik_GetCondition(int ander_landgebruik_speciesId, String column_name_pixel_id)
    {
      string ret = "";

      int idx = int.MinValue;
      for (int index = 0; index < mVerjonging.AnderLandgebruikSpeciesIdList.Count; index++)
      {
        if (mVerjonging.AnderLandgebruikSpeciesIdList[index] == ander_landgebruik_speciesId)
        {
          idx = index;
        }
      }

      if (idx != int.MinValue)
      {
        if (mPixels_Omvormen_Ander_Landgebruik_List[idx].Count > 0)
        {
          ret = "(" + column_name_pixel_id + " IN (" + Util.ListIntToString(mPixels_Omvormen_Ander_Landgebruik_List[idx], ", ") + "))";
        }
        else
        {
          return "cancel_insert";
        }
      }

      return ret;
    }

    public bool IsNulBeheer { get; set; }

    public void AantalHectarenUpdate()
    {
      mAantalHectaren = AantalHectarenBereken();
    }

    /// <summary>
    /// The count uses the global decision level, region, status and NPH setting together with this
    /// rule's subregion, status, site quality and species. It is then scaled by the percentage and
    /// rounded to the configured number of decimals. Dividing by 100d keeps fractions, so 3 × 50 /
    /// 100d gives 1.5 before rounding.
    /// </summary>
    public double AantalHectarenBereken()
    {
      return Math.Round(DataSim4Tree.Instance.PixelsCount(
          Parameters.Beslissingsniveau,
          Parameters.Regio,
          Parameters.Statuut,
          Parameters.NPH.NPHtoekennen,
          mSubregio,
          mSubstatuut,
          mBoniteit,
          mSpeciesId,
          false
          ) * mProcentSelectie / 100d, 
        Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen);
    }

    /// <summary>
    /// A missing, NotSelected or Standaard rotation gives the species' standard rotation. Aangepast
    /// gives the custom rotation, and any other type gives -99.
    /// </summary>
    public int BedrijfstijdBepaalOpT0()
    {
      //bedrijfstijdOpT0T_start is gelijk aan bedrijfstijd op t_start per pixel, per kapregime-verjongingregel
      //Hiermee wordt bedoeld: de bedrijfstijd die t0 had op het ogenblik dat deze pixelset in een regel werd opgenomen.
      int bedrijfstijdOpT0 = 0;

      if (mBedrijfstijd == null ||
          mBedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.NotSelected ||
          mBedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.Standaard)
      {
        bedrijfstijdOpT0 = mSpeciesStandaardBedrijfstijd;
      }
      else if (mBedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.Aangepast)
      {
        return mBedrijfstijd.AangepasteBedrijfstijd;
      }
      else
      {
        return -99;
      }

      return bedrijfstijdOpT0;
    }
  }
}
