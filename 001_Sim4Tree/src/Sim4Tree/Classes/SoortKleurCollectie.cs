/*
 * Builds a collection of SoortKleur entries from the rows of a DataTable and looks up a colour by
 * its Naam, returning white when no entry matches.
 */
using System;
using System.Data;

namespace Sim4Tree.Classes
{
    public class SoortKleurCollectie:System.Collections.ObjectModel.Collection<SoortKleur>
    {
        public SoortKleurCollectie(DataTable table)
        {
            foreach (DataRow r in table.Rows)
            {
                // Id, Kleur, Naam and Name are cast directly, so these columns must hold int and
                // string values; SpeciesId goes through Convert and accepts other numeric types.
                Items.Add(new SoortKleur()
                {
                    Id = (int)r["Id"],
                    Kleur = (string)r["Kleur"],
                    Naam = (string)r["Naam"],
                    Name = (string)r["Name"],
                    SpeciesId = Convert.ToInt32(r["SpeciesId"])
                });
            }
        }

        public System.Drawing.Color this[string key]
        {
            get
            {
                // The first entry whose Naam equals the key wins, compared case-sensitively.
                foreach (SoortKleur s in Items)
                    if (s.Naam == key)
                        return s.Color();
                return System.Drawing.Color.White;
            }
        }
    }
}
