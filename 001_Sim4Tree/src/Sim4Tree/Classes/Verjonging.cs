/*
 * Holds a serializable set of settings for what grows back: the same species, other land use, one
 * other species or several species. It also holds flags, a priority mode and an optional year
 * range, and turns these into a readable label. ToString picks Dutch or English from the
 * configured language and looks up species names through DataSim4Tree, so both the configuration
 * and the species data must be loaded before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sim4Tree.Classes
{
    [Serializable]
    public class Verjonging
    {
        public Verjonging()
        {
        }

        /// <summary>
        /// NotSelected is 0, the default value, so a new instance has no type and ToString returns
        /// an empty string.
        /// </summary>
        public enum VerjongingType_enum
        {
            NotSelected = 0,
            Standaard,
            AnderLandgebruik,
            AndereSoort1,
            AndereSoortMeerdere
        }
        private VerjongingType_enum mVerjongingType; public VerjongingType_enum VerjongingType { get { return mVerjongingType; } set { mVerjongingType = value; } }
        /// <summary>
        /// ToString checks these ids against the fixed land-use ids of AnderLandgebruik.Instance;
        /// any other id is ignored there.
        /// </summary>
        private List<int> mAnderLandgebruikSpeciesIdList; public List<int> AnderLandgebruikSpeciesIdList { get { return mAnderLandgebruikSpeciesIdList; } set { mAnderLandgebruikSpeciesIdList = value; } }
        private bool mUitsluitenExoten; public bool UitsluitenExoten { get { return mUitsluitenExoten; } set { mUitsluitenExoten = value; } }
        private bool mStandStil; public bool StandStil { get { return mStandStil; } set { mStandStil = value; } }
        /// <summary>
        /// int.MinValue means that no single species has been chosen yet.
        /// </summary>
        private int mAndereSoort1SpeciesId = int.MinValue; public int AndereSoort1SpeciesId { get { return mAndereSoort1SpeciesId; } set { mAndereSoort1SpeciesId = value; } }
        /// <summary>
        /// ToString names the species in this list's order; the priority list below is not read
        /// there.
        /// </summary>
        private List<int> mAndereSoortMeerdereSpeciesIdList; public List<int> AndereSoortMeerdereSpeciesIdList { get { return mAndereSoortMeerdereSpeciesIdList; } set { mAndereSoortMeerdereSpeciesIdList = value; } }
        private List<int> mAndereSoortMeerderePrioriteitList; public List<int> AndereSoortMeerderePrioriteitList { get { return mAndereSoortMeerderePrioriteitList; } set { mAndereSoortMeerderePrioriteitList = value; } }

        public enum VerjongingMeerdereSoortenPrioriteit_enum
        {
            NotSelected = 0,
            StandplaatsgeschiktheidEnPrioriteit,
            ProductiviteitEnPrioriteit,
            EnkelPrioriteit
        }

        /// <summary>
        /// ToString does not read this priority mode.
        /// </summary>
        private VerjongingMeerdereSoortenPrioriteit_enum mVerjongingMeerdereSoortenPrioriteit; public VerjongingMeerdereSoortenPrioriteit_enum VerjongingMeerdereSoortenPrioriteit { get { return mVerjongingMeerdereSoortenPrioriteit; } set { mVerjongingMeerdereSoortenPrioriteit = value; } }

        /// <summary>
        /// Both years default to int.MinValue, meaning unset; the year range is shown only when
        /// both are set.
        /// </summary>
        private int mBebossingStartJaar = int.MinValue; public int BebossingStartJaar { get { return mBebossingStartJaar; } set { mBebossingStartJaar = value; } }
        private int mBebossingEindJaar = int.MinValue; public int BebossingEindJaar { get { return mBebossingEindJaar; } set { mBebossingEindJaar = value; } }

        public override string ToString()
        {
            string retval = "";
            // Every branch below only runs for a chosen type, so an unselected instance yields "".
            if (mVerjongingType != VerjongingType_enum.NotSelected)
            {
                if (mVerjongingType == VerjongingType_enum.Standaard)
                {
                    if (Config.Instance.Application_Language == "nl") { retval = "Standaard (zelfde soort)"; } else { retval = "Standard (same species)"; }
                }
                else if (mVerjongingType == VerjongingType_enum.AnderLandgebruik && mAnderLandgebruikSpeciesIdList != null)
                {
                    if (Config.Instance.Application_Language == "nl")
                    {
                        retval = "Ander landgebruik: ";
                        // Labels follow this fixed order, not the order of the list; for example,
                        // a list holding the water and heath ids produces "heide, " before "water,
                        // ".
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Hakhout)) { retval += "hakhout, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Randzone)) { retval += "randzone, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_OpenPlek)) { retval += "open plek, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Heide)) { retval += "heide, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Water)) { retval += "water, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_NietBos)) { retval += "niet bos, "; }
                    }
                    else
                    {
                        retval = "Other land use:";
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Hakhout)) { retval += "copse wood, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Randzone)) { retval += "border zone, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_OpenPlek)) { retval += "open place, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Heide)) { retval += "heathland, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Water)) { retval += "pond, "; }
                        if (mAnderLandgebruikSpeciesIdList.Contains(AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_NietBos)) { retval += "no forest, "; }
                    }
                   
                }
                else if (mVerjongingType == VerjongingType_enum.AndereSoort1)
                {
                    if (Config.Instance.Application_Language == "nl") { retval = "Andere soort: "; } else { retval = "Other species: "; }
                    // Passes the stored id to SpeciesName even when it is still int.MinValue.
                    retval += DataSim4Tree.Instance.SpeciesName(mAndereSoort1SpeciesId);
                }
                else if (mVerjongingType == VerjongingType_enum.AndereSoortMeerdere)
                {
                    if (Config.Instance.Application_Language == "nl") { retval = "Meerdere soorten: "; } else { retval = "Several species: "; }
                    foreach (int speciesId in mAndereSoortMeerdereSpeciesIdList)
                    {
                        // Each name gets a trailing ", ", like the land-use labels.
                        retval = retval + DataSim4Tree.Instance.SpeciesName(speciesId) + ", "; 
                    }
                }

                // The exotics and standstill flags are shown only for the two other-species types;
                // standard and land-use labels never carry them.
                if (mVerjongingType == VerjongingType_enum.AndereSoort1 || mVerjongingType == VerjongingType_enum.AndereSoortMeerdere)
                {
                    if (Config.Instance.Application_Language == "nl")
                    {
                        if (mUitsluitenExoten) { retval += " & Uitsluiten exoten"; }
                        if (mStandStil) { retval += " & Stand-still principe"; }
                    }
                    else
                    {
                        if (mUitsluitenExoten) { retval += " & expel exotics"; }
                        if (mStandStil) { retval += " & Standstill principle"; }
                    }                    
                }

                // Hands the text to the library helper together with the ", " separator used by
                // the lists above.
                retval = Util_Library.Util.StringDeleteLastPart(retval, ", ");

                if (mBebossingStartJaar != int.MinValue && mBebossingEindJaar != int.MinValue)
                {
                    // Adds 1 to the start year and one simulation time step to the end year; with
                    // start 2020, end 2030 and a step of 10, for example, the suffix reads ",
                    // bebossing 2021 - 2040".
                    retval = retval + ", bebossing " + (mBebossingStartJaar+1).ToString() + " - " + (mBebossingEindJaar + Parameters.Model.Simulation_time_step).ToString();
                }                
            }

            return retval;
        }
    }
}
