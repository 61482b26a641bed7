/*
 * Holds one exclusion criterion as plain settable properties (variable name and id, comparison
 * text, threshold, unit, and whether it applies to the end result or to any time step) and renders
 * it as readable text through ToString.
 */
namespace Sim4Tree.Classes
{
    public class HoeUitsluitingscriterium
    {
        #region Public enums

        public enum WelkeTijdstap_enum
        {
            OpEindresultaat = 0,
            Alle = 1
        }

        #endregion

        #region Private member variables

        private string mVariabeleNaam = "";
        private int mVariabeleId = -99;

        private string mVergelijking = "";
        /// <summary>
        /// Until set, the threshold is int.MinValue and the id is -99.
        /// </summary>
        private double mWaarde = int.MinValue;

        private string mEenheid = "";

        private WelkeTijdstap_enum mWelkeTijdstap = WelkeTijdstap_enum.Alle;

        #endregion

        public string VariabeleNaam
        {
            get { return mVariabeleNaam; }
            set { mVariabeleNaam = value; }
        }

        public int VariabeleId
        {
            get { return mVariabeleId; }
            set { mVariabeleId = value; }
        }

        public string Vergelijking
        {
            get { return mVergelijking; }
            set { mVergelijking = value; }
        }

        public double Waarde
        {
            get { return mWaarde; }
            set { mWaarde = value; }
        }

        public string Eenheid
        {
            get { return mEenheid; }
            set { mEenheid = value; }
        }

        public WelkeTijdstap_enum WelkeTijdstap
        {
            get { return mWelkeTijdstap; }
            set { mWelkeTijdstap = value; }
        }

        #region To string

        public override string ToString()
        {

            string waarde, locVergelijking;

            if (Config.Instance.Application_Language == "nl")
            {
                locVergelijking = "niet ";
            }
            else
            {
                locVergelijking = "not ";
            }

            // Every "!" in the comparison becomes the word for "not" in the application language.
            // For example, "!=" with a language other than "nl" gives "not =", so a criterion
            // reads like "X not = 5 m³". Waarde is formatted with the current culture.
            waarde = VariabeleNaam.Trim() + " " + Vergelijking.Replace("!", locVergelijking).Trim() + " " + Waarde.ToString() + " " + mEenheid;

            // The suffix text is the same for every application language.
            if (mWelkeTijdstap == WelkeTijdstap_enum.Alle)
            {
                waarde = waarde + " (op één van de tijdstappen)";
            }
            else if (mWelkeTijdstap == WelkeTijdstap_enum.OpEindresultaat)
            {
                waarde = waarde + " (op eindresultaat)";
            }

            return waarde;
        }


        #endregion

    }
}
