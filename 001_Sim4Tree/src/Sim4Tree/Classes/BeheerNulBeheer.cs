/*
 * Describes one management rule for a single species: the slice of its pixels it covers
 * (subregion, substatuut, boniteit and a percentage) and the management and rotation time that
 * apply there. The constructor looks up the species name and standard rotation time once and
 * starts both choices at Standaard. RestStandaard is stored rather than computed, so
 * SetRestStandaard has to be called after the selection fields change.
 * BedrijfstijdBepaalOpChopDown turns the rotation choice into the number of years used after a
 * chop-down.
 */
namespace Sim4Tree.Classes
{
    public class BeheerNulBeheer
    {
        //short algemeen BeheerNulBeheer
        private int mSpeciesId = int.MinValue;
        private string mSpeciesName = "";
        /// <summary>
        /// -99 marks an unknown standard rotation time; BedrijfstijdBepaalOpChopDown also returns
        /// -99 when no choice applies.
        /// </summary>
        private int mSpeciesStandaardBedrijfstijd = -99;
        //eind BeheerNulBeheer

        private bool mRestStandaard = true;

        /// <summary>
        /// Share, in percent, of the matching pixels that the rule covers; 100 means all of them.
        /// </summary>
        private int mProcentSelectie = 100;

        private Regio mSubregio;
        private Statuut mSubstatuut;
        private Boniteit mBoniteit;

        private Beheer mBeheer;
        private Bedrijfstijd mBedrijfstijd;

        public BeheerNulBeheer() : this(0)
        {
        }

        public BeheerNulBeheer(int speciesId)
        {
            mSpeciesId = speciesId;
            mSpeciesName = DataSim4Tree.Instance.SpeciesName(mSpeciesId);
            mSpeciesStandaardBedrijfstijd = DataSim4Tree.Instance.SpeciesStandaardBedrijfstijd(mSpeciesId);
            mBeheer = new Beheer();
            mBeheer.BeheerType = Beheer.BeheerType_enum.Standaard;
            mBedrijfstijd = new Bedrijfstijd();
            mBedrijfstijd.BedrijfstijdType = Bedrijfstijd.BedrijfstijdType_enum.Standaard;
        }

        //short algemeen BeheerNulBeheer
        public int SpeciesId { get { return mSpeciesId; } set { mSpeciesId = value; } }
        public string SpeciesName { get { return mSpeciesName; } set { mSpeciesName = value; } }
        public int SpeciesStandaardBedrijfstijd { get { return mSpeciesStandaardBedrijfstijd; } set { mSpeciesStandaardBedrijfstijd = value; } }
        //eind BeheerNulBeheer

        public bool RestStandaard { get { return mRestStandaard; } set { mRestStandaard = value; } }

        /// <summary>
        /// A rule counts as the species' rest rule only when it narrows nothing: whole area, 100
        /// percent, no substatuut or one whose text equals the global statuut, and no boniteit or
        /// one with empty text. Subregio must be set before this is called.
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
        /// Standard, unselected or absent choices give the species standard and Aangepast gives the
        /// custom years. Any other type gives -99.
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
