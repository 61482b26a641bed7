/*
 * Looks up a forest's for_id by name, ignoring case on both sides, and returns the first match. It
 * returns int.MinValue when no row matches or the query returns nothing. A null NaamBos is
 * searched as an empty name.
 */
using System.Data;
using Util_Library;

namespace Sim4Tree.Database.Laden
{
    public class LaadBestaandBosId
    {
        public string NaamBos { get; set; }

        public int Laad()
        {
            string select = string.Format("select for_id from forest where lower(for_name) = lower('{0}');", (NaamBos ?? "").Replace("'", "''"));
            DataTable dt = DataUtil.Instance.ExecuteSimpleQuery("forest", select);
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0]["for_id"].ToString());
            }
            return int.MinValue;
        }
    }
}
