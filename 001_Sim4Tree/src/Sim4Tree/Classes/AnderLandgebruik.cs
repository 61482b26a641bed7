/*
 * Holds the six species ids, 90 through 95, that stand for land other than a tree species:
 * OpenPlek, Heide, Water, Randzone, Hakhout and NietBos. Callers read them through read-only
 * properties on the one shared object returned by Instance.
 */
using Util_Library;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Singleton class dat als doel heeft om ander landgebruik te bewaren.
    /// </summary>
    public class AnderLandgebruik
    {
        public static AnderLandgebruik Instance { get { return instance; } }
        /// <summary>
        /// The static initializer creates this object once, so every use of Instance reads the same
        /// object. The values are constants, so the object holds no state that changes.
        /// </summary>
        private static readonly AnderLandgebruik instance = new AnderLandgebruik();

        /// <summary>
        /// The ids are consecutive, 90 to 95, and fixed at compile time. Changing one changes the
        /// value every caller compares species ids against.
        /// </summary>
        private const int mAnderLandgebruik_SpeciesId_OpenPlek = 90;
        private const int mAnderLandgebruik_SpeciesId_Heide = 91;
        private const int mAnderLandgebruik_SpeciesId_Water = 92;
        private const int mAnderLandgebruik_SpeciesId_Randzone = 93;
        private const int mAnderLandgebruik_SpeciesId_Hakhout = 94;
        private const int mAnderLandgebruik_SpeciesId_NietBos = 95;

        public int AnderLandgebruik_SpeciesId_Hakhout
        {
            get
            {
                return mAnderLandgebruik_SpeciesId_Hakhout;
            }
        }

        public int AnderLandgebruik_SpeciesId_Randzone
        {
            get
            {
                return mAnderLandgebruik_SpeciesId_Randzone;
            }
        }

        public int AnderLandgebruik_SpeciesId_OpenPlek
        {
            get
            {
                return mAnderLandgebruik_SpeciesId_OpenPlek;
            }
        }

        public int AnderLandgebruik_SpeciesId_Heide
        {
            get
            {
                return mAnderLandgebruik_SpeciesId_Heide;
            }
        }

        public int AnderLandgebruik_SpeciesId_Water
        {
            get
            {
                return mAnderLandgebruik_SpeciesId_Water;
            }
        }

        public int AnderLandgebruik_SpeciesId_NietBos
        {
            get
            {
                return mAnderLandgebruik_SpeciesId_NietBos;
            }
        }
    }
}
