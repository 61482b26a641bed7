/*
 * Builds one SQL string that copies each species' color from species_colors into the color row
 * that species points to, for version 3.4. Species are matched by Dutch name, spc_name_nl =
 * speciesnaam. A species with no row or a null spc_color_id adds nothing, so the result can be an
 * empty string.
 */
using System.Data;
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    public class OriginalColorScript : AbstractScript
    {
        public override string Script()
        {
            string script = "";
            SoortKleurCollectie kleuren = new SoortKleurCollectie(DataUtil.Instance.ExecuteSimpleQuery("species_colors",
                "select sc.id as Id, sc.color as Kleur, sc.speciesnaam as Naam, sc.speciesname as Name, s.spc_id as SpeciesId " +
                "from species_colors sc inner join species s on s.spc_name_nl = sc.speciesnaam;"));
            foreach (var kleur in kleuren)
            {
                
                var color = kleur.Color();
                string select = string.Format("select spc_color_id from species where spc_id = {0};",
                    kleur.SpeciesId);
                DataTable hexc = DataUtil.Instance.ExecuteSimpleQuery("species", select);
                if (hexc.Rows.Count > 0 && hexc.Rows[0]["spc_color_id"] != System.DBNull.Value)
                {
                    var soortKleurId = System.Convert.ToInt32(hexc.Rows[0]["spc_color_id"]);
                    // Each channel becomes two uppercase hex digits, so R 255, G 165, B 0 gives
                    // FFA500. This hex code is stored next to the decimal channel values.
                    string red = color.R.ToString("X2");
                    string green = color.G.ToString("X2");
                    string blue = color.B.ToString("X2");
                    string hexColor = red + green + blue;
                    
                    // Each statement ends in its own semicolon, so the appended statements run one
                    // after another. Quotes in the name are doubled.
                    string sql = "update color set col_hex_code = '" + hexColor + "', col_r = " + 
                        color.R.ToString() + ", col_g = " + color.G.ToString() + ", col_b = " + color.B.ToString() + ", col_name = '" +
                        System.Convert.ToString(kleur.Name).Replace("'", "''") + "' where col_id = " + soortKleurId.ToString() + ";";
                    script = script + sql;
                }
            }
            return script;
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.4");
        }
    }
}
