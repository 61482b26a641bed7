/*
 * Reads par_database_version as text from the first parameters row. Returns null when the query
 * gives no table or no rows. The UpdateDbVersionTo scripts write this value.
 */
using System.Data;
using Util_Library;

namespace Sim4Tree.Database.Laden
{
    public class LaadHuidigeDatabaseVersie
    {
        public string Laad()
        {
            DataTable dt = DataUtil.Instance.ExecuteSimpleQuery("parameters",
                                                                "select par_database_version from parameters;");
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }    
            return dt.Rows[0]["par_database_version"].ToString();
        }
    }
}
