/*
 * Holds a fixed map from integer codes to Dutch labels for non-productive land categories,
 * including -99 for an unrecognised species and 0 for no species, and turns the codes into one
 * comma-separated string.
 */
using System;

namespace Sim4Tree.Classes.Utils
{
    public class NietProductiefHout
    {
        private System.Collections.Generic.IDictionary<int, String> NietProductief { get; set; }

        public NietProductiefHout()
        {
            NietProductief = new System.Collections.Generic.Dictionary<int, String>()
            {
                {0, "Geen soort"},
                {90, "Open plek"},
                {91, "Heide"},
                {92, "Water"},
                {93, "Randzone"},
                {95, "Niet bos"},
                {-99, "Soort niet herkend door model"}
            };
        }

        public string HaalDeIdsAlsStringNietProductiefHout()
        {
            String resultaat = "";
            foreach (int key in NietProductief.Keys)
            {
               resultaat += key.ToString()+", ";
            }

            // Cuts the text at its last comma to drop the trailing ", "; for example, keys 0 and
            // 90 build "0, 90, ", which becomes "0, 90". A string with no comma, such as from an
            // empty map, is returned unchanged.
            return resultaat.IndexOf(',') > 0 ? resultaat.Substring(0, resultaat.LastIndexOf(',')) : resultaat;
        }
    }
}
