/*
 * Loads the registraties row with the highest id into a RegistratieDto. Returns an empty
 * RegistratieDto when there are no rows or the query returns nothing, so callers never get null.
 */
using System.Data;
using Sim4Tree.Classes.Utils.Registratie;
using Util_Library;

namespace Sim4Tree.Database.Laden
{
    public class LaadRegistratie
    {
        public RegistratieDto Laad()
        {
            DataTable data = DataUtil.Instance.ExecuteSimpleQuery("registraties", "select id, naam, voornaam, email, opmerking, eerstekeer, geregistreerd, voorwaarden, tweederegistratie from registraties order by id desc limit 1;");
            if (data != null && data.Rows.Count > 0)
            {
                DataRow row = data.Rows[0];
                return new RegistratieDto(row);
            }
            return new RegistratieDto();
        }
    }
}
