/*
 * Describes one future management rule for a species, applied after a chop-down: the pixel slice
 * it covers (subregion, substatuut, boniteit and percentage) and the management and rotation time
 * for what regrows there. Construction fetches the species name and standard rotation time and
 * starts both choices at Standaard. RestStandaard is a stored flag, so SetRestStandaard must be
 * rerun after the selection fields are edited. BeheerToekomstRegels reads these fields to build
 * the SQL that records regrown pixels.
 */
using System;

namespace Sim4Tree.Classes
{
    [Serializable()]
    public class BeheerToekomstRegel
    {
        //short algemeen BeheerToekomstRegel
        private int mSpeciesId = int.MinValue;
        private string mSpeciesName = "";
        /// <summary>
        /// -99 stands for no known standard rotation time and is also what
        /// BedrijfstijdBepaalOpChopDown falls back to.
        /// </summary>
        private int mSpeciesStandaardBedrijfstijd = -99;
        //eind BeheerToekomstRegel

        private bool mRestStandaard = true;

        /// <summary>
        /// Percentage of the eligible pixels to assign; any value other than 100 makes the
        /// generated query add a LIMIT.
        /// </summary>
        private int mProcentSelectie = 100;

        private Regio mSubregio;
        private Statuut mSubstatuut;
        private Boniteit mBoniteit;

        private Beheer mBeheer;
        private Bedrijfstijd mBedrijfstijd;

        public BeheerToekomstRegel() : this(0)
        {
        }

        public BeheerToekomstRegel(int speciesId)
        {
            mSpeciesId = speciesId;
            mSpeciesName = DataSim4Tree.Instance.SpeciesName(mSpeciesId);
            mSpeciesStandaardBedrijfstijd = DataSim4Tree.Instance.SpeciesStandaardBedrijfstijd(mSpeciesId);
            mBeheer = new Beheer();
            mBeheer.BeheerType = Beheer.BeheerType_enum.Standaard;
            mBedrijfstijd = new Bedrijfstijd();
            mBedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.Standaard;
        }

        //short algemeen BeheerToekomstRegel
        public int SpeciesId { get { return mSpeciesId; } set { mSpeciesId = value; } }
        public string SpeciesName { get { return mSpeciesName; } set { mSpeciesName = value; } }
        public int SpeciesStandaardBedrijfstijd { get { return mSpeciesStandaardBedrijfstijd; } set { mSpeciesStandaardBedrijfstijd = value; } }
        //eind BeheerToekomstRegel

        public bool RestStandaard { get { return mRestStandaard; } set { mRestStandaard = value; } }

        /// <summary>
        /// True only for a rule that narrows nothing: Subregio of type HeelHetGebied, 100 percent,
        /// substatuut null or equal in text to Parameters.Statuut, and boniteit null or empty in
        /// text. DetailExistsInList skips such rules and SearchRestStandaard looks for them.
        /// </summary>
        public void SetRestStandaard()
        {
            mRestStandaard = (mSubregio.RegioType == Regio.RegioType_enum.HeelHetGebied &&
                              mProcentSelectie == 100 &&
                              (mSubstatuut == null || mSubstatuut.ToString() == Parameters.Statuut.ToString()) &&
                              (mBoniteit == null || mBoniteit.ToString() == ""));
        }

        public Regio Subregio { get { return mSubregio; } set { mSubregio = value; } }

        public Statuut Substatuut { get { return mSubstatuut; } set { mSubstatuut = value; } }

        public Boniteit Boniteit { get { return mBoniteit; } set { mBoniteit = value; } }

        public int ProcentSelectie { get { return mProcentSelectie; } set { mProcentSelectie = value; } }

        public Beheer Beheer { get { return mBeheer; } set { mBeheer = value; } }

        public Bedrijfstijd Bedrijfstijd { get { return mBedrijfstijd; } set { mBedrijfstijd = value; } }

        /// <summary>
        /// Example: type Aangepast with 40 custom years returns 40, and Standaard returns the
        /// species standard. Doeldiameter falls through to -99, and its years are filled in per
        /// soil suitability after the insert.
        /// </summary>
        public int BedrijfstijdBepaalOpChopDown()
        {
            if (mBedrijfstijd == null || mBedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.NotSelected || mBedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.Standaard)
            {
                return mSpeciesStandaardBedrijfstijd;
            }
            else if (mBedrijfstijd.BedrijfstijdType == Bedrijfstijd.BedrijfstijdType_enum.Aangepast)
            {
                return mBedrijfstijd.AangepasteBedrijfstijd;
            }
            return -99;
        }
    }
}
