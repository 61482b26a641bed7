/*
 * Deletes one cost-benefit configuration together with all its rows in the four detail tables,
 * sending all five statements in one call.
 */
using Util_Library;

namespace Sim4Tree.Database.Verwijderen
{
    public class VerwijderKostenBatenConfiguratie
    {
        private int Id { get; set; }

        public VerwijderKostenBatenConfiguratie(int id)
        {
            Id = id;
        }

        public void Verwijder()
        {
            var query = MaakQueries();
            DataUtil.Instance.ExecuteSimpleDelete(query);
        }

        private string MaakQueries()
        {
            // Child rows are deleted before the parent row because the detail tables reference
            // KostenBatenConfiguratie(Id) without cascading. An unknown id deletes nothing.
            return string.Format("delete from TechnischeKostenPerBoomsoort where KostenBatenConfiguratieId = {0};", Id) +
                   string.Format("delete from JaarlijkseKosten where KostenBatenConfiguratieId = {0};", Id) +
                   string.Format("delete from StamhoutPerBoomsoort where KostenBatenConfiguratieId = {0};", Id) +
                   string.Format("delete from AndereOpbrengsten where KostenBatenConfiguratieId = {0};", Id) +
                   string.Format("delete from KostenBatenConfiguratie where id = {0};", Id);
        }
    }
}
