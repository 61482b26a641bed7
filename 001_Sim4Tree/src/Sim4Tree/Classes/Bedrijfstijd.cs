/*
 * Holds the chosen Bedrijfstijd type and the parameters that go with it, and turns them into a
 * one-line display text. ToString uses Dutch wording when Config.Instance.Application_Language is
 * exactly "nl" and English otherwise. It includes only the parameters that belong to the selected
 * type. Every numeric parameter starts at int.MinValue, but ToString treats that as the not-set
 * marker only for the maximum area.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Sim4Tree.Classes
{
    [Serializable()]
    public class Bedrijfstijd
    {

        //--------------
        // Property
        //--------------
        public enum BedrijfstijdType_enum
        {
            /// <summary>
            /// Zero is the default value of an enum field, so a new instance counts as not selected
            /// and its ToString returns an empty string.
            /// </summary>
            NotSelected = 0,
            Standaard = 1,
            Aangepast = 2,
            Doeldiameter = 3,
            VersneldeOmvorming = 4
        }
        private BedrijfstijdType_enum mBedrijfstijdType;
        public BedrijfstijdType_enum BedrijfstijdType
        {
            get
            {
                return mBedrijfstijdType;
            }
            set
            {
                mBedrijfstijdType = value;
            }
        }

        public int AangepasteBedrijfstijd
        {
            get
            {
                return mAangepasteBedrijfstijd;
            }
            set
            {
                mAangepasteBedrijfstijd = value;
            }
        }

        public int Doeldiameter
        {
            get
            {
                return mDoeldiameter;
            }
            set
            {
                mDoeldiameter = value;
            }
        }

        public int VersneldeOmvormingJaartal
        {
            get
            {
                return mVersneldeOmvormingJaartal;
            }
            set
            {
                mVersneldeOmvormingJaartal = value;
            }
        }

        public int VersneldeOmvormingLeeftijdsrange1
        {
            get
            {
                return mVersneldeOmvormingLeeftijdsrange1;
            }
            set
            {
                mVersneldeOmvormingLeeftijdsrange1 = value;
            }
        }

        public int VersneldeOmvormingLeeftijdsrange2
        {
            get
            {
                return mVersneldeOmvormingLeeftijdsrange2;
            }
            set
            {
                mVersneldeOmvormingLeeftijdsrange2 = value;
            }
        }

        public double VersneldeOmvormingMaxOppervlakte
        {
            get
            {
                return mVersneldeOmvormingMaxOppervlakte;
            }
            set
            {
                mVersneldeOmvormingMaxOppervlakte = value;
            }
        }


        //--------------
        // Member data
        //--------------
        private int mAangepasteBedrijfstijd = int.MinValue;
        private int mDoeldiameter = int.MinValue;
        private int mVersneldeOmvormingJaartal = int.MinValue;
        private int mVersneldeOmvormingLeeftijdsrange1 = int.MinValue;
        private int mVersneldeOmvormingLeeftijdsrange2 = int.MinValue;
        /// <summary>
        /// int.MinValue converts exactly to -2147483648.0, so ToString's equality check against
        /// int.MinValue reliably detects that no maximum area was set.
        /// </summary>
        private double mVersneldeOmvormingMaxOppervlakte = int.MinValue;


        //-----------------------------------------------------------------------------------------
        override public string ToString()
        {
            string str = "";
            if (mBedrijfstijdType != BedrijfstijdType_enum.NotSelected)
            {
                string jaarstring = " year";
                // Any language value other than exactly "nl", including null, gives English text.
                if (Config.Instance.Application_Language == "nl")
                {
                    jaarstring = " jaar";
                }
                if (mBedrijfstijdType == BedrijfstijdType_enum.Standaard)
                {
                    if (Config.Instance.Application_Language == "nl")
                    {
                        str = "Standaard";
                    }
                    else
                    {
                        str = "Standard";
                    }
                }
                else if (mBedrijfstijdType == BedrijfstijdType_enum.Aangepast)
                {
                    // Example: 40 gives "40 jaar" in Dutch and "40 year" otherwise; no not-set
                    // check is made here, so an unset value prints as -2147483648.
                    str = mAangepasteBedrijfstijd.ToString() + jaarstring;
                }
                else if (mBedrijfstijdType == BedrijfstijdType_enum.Doeldiameter)
                {
                    if (Config.Instance.Application_Language == "nl")
                    {
                        // Example: a target diameter of 60 gives "Bij doeldiameter 60 cm".
                        str = "Bij doeldiameter " + mDoeldiameter.ToString() + " cm";
                    }
                    else
                    {
                        str = "On target_diameter " + mDoeldiameter.ToString() + " cm";
                    }
                }
                else if (mBedrijfstijdType == BedrijfstijdType_enum.VersneldeOmvorming)
                {
                    if (Config.Instance.Application_Language == "nl")
                    {
                        // Example: start 2030, ages 20 and 60 and maximum 5.5 give "Versnelde
                        // omvorming: vanaf 2030, leeftijdsrange niet 20-60, max opp. 5.5 ha/jaar";
                        // the area clause is left out while the area is still int.MinValue. The
                        // double is formatted in the current culture, so 5.5 may print as 5,5.
                        str = "Versnelde omvorming: vanaf " + mVersneldeOmvormingJaartal.ToString() + ", leeftijdsrange niet " + mVersneldeOmvormingLeeftijdsrange1.ToString() + "-" + mVersneldeOmvormingLeeftijdsrange2.ToString();
                        if (mVersneldeOmvormingMaxOppervlakte != int.MinValue)
                        {
                            str = str + ", max opp. " + mVersneldeOmvormingMaxOppervlakte.ToString() + " ha/jaar";
                        }
                    }
                    else
                    {
                        // Same layout in English, and the maximum surface clause follows the same
                        // not-set rule.
                        str = "Accelerated transformation: start " + mVersneldeOmvormingJaartal.ToString() + ", age range not " + mVersneldeOmvormingLeeftijdsrange1.ToString() + "-" + mVersneldeOmvormingLeeftijdsrange2.ToString();
                        if (mVersneldeOmvormingMaxOppervlakte != int.MinValue)
                        {
                            str = str + ", max surface " + mVersneldeOmvormingMaxOppervlakte.ToString() + "ha/year";
                        }
                    }
                }
            }
            // Empty for NotSelected, and also for any enum value outside the four handled types.
            return str;
        }
    }
}
