/*
 * Generates PostgreSQL DDL for a cost-benefit configuration table and four detail tables that
 * point to it. Script concatenates the five parts in a fixed order. Each table gets its own
 * sequence that feeds its Id default. The script runs only while the configuration table does not
 * exist yet.
 */
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    public class CreateKostenBatenConfiguratie : AbstractScript
    {
        public override string Script()
        {
            // The parent table must be created first, because the four later tables declare
            // foreign keys to KostenBatenConfiguratie(Id).
            string script = MaakKostenBatenConfiguratie();
            script += MaakTechnischeKostenPerBoomsoort();
            script += MaakJaarlijkseKosten();
            script += MaakStamhoutPerBoomsoort();
            script += MaakAndereOpbrengsten();
            return script;
        }

        private string MaakKostenBatenConfiguratie()
        {
            // Each part follows the same steps: create the sequence, create the table using
            // nextval on it, then mark the sequence as owned by the Id column. Because of that
            // ownership, dropping the column or table also drops the sequence. Statements are
            // separated only by semicolons, with no line breaks.
            string script = "create sequence KostenBatenConfiguratieSequence;";
            script += "create table KostenBatenConfiguratie (" +
                      "Id int primary key not null default nextval('KostenBatenConfiguratieSequence'), " +
                      "Naam character varying not null, " +
                      "Datum date not null);";
            script += "alter sequence KostenBatenConfiguratieSequence owned by KostenBatenConfiguratie.Id;";

            return script;
        }

        private string MaakTechnischeKostenPerBoomsoort()
        {
            string script = "create sequence TechnischeKostenPerBoomsoortSequence;";
            // BoomsoortId here is not null and must match an existing species.spc_id, so the
            // species table must already exist. The configuration link is nullable.
            script += "create table TechnischeKostenPerBoomsoort (" +
                      "Id int primary key not null default nextval('TechnischeKostenPerBoomsoortSequence'), " +
                      "BoomsoortId int not null references species (spc_id), " +
                      "Actief boolean not null, " +
                      "Omschrijving character varying not null, " +
                      "Beheer character varying, " +
                      "Bedrag money, " +
                      "Tijdstip character varying, " +
                      "TijdstipParameter int, " +
                      "KostenBatenConfiguratieId int references KostenBatenConfiguratie(Id));";
            script += "alter sequence TechnischeKostenPerBoomsoortSequence owned by TechnischeKostenPerBoomsoort.Id;";
            return script;
        }

        private string MaakJaarlijkseKosten()
        {
            string script = "create sequence JaarlijkseKostenSequence;";
            // These are yearly costs with no species column, tied only to a configuration.
            script += "create table JaarlijkseKosten (" +
                      "Id int primary key not null default nextval ('JaarlijkseKostenSequence'), " +
                      "Actief boolean not null, " +
                      "Omschrijving character varying not null, " +
                      "Bedrag money, " +
                      "KostenBatenConfiguratieId int references KostenBatenConfiguratie(Id));";
            script += "alter sequence JaarlijkseKostenSequence owned by JaarlijkseKosten.Id;";

            return script;
        }

        private string MaakStamhoutPerBoomsoort()
        {
            string script = "create sequence StamhoutPerBoomsoortSequence;";
            // Unlike the technical-cost table, BoomsoortId here may be null. Diameter is stored as
            // text, not as a number.
            script += "create table StamhoutPerBoomsoort (" +
                      "Id int primary key not null default nextval('StamhoutPerBoomsoortSequence'), " +
                      "BoomsoortId int references species(spc_id), " +
                      "Diameter character varying not null, " +
                      "Bedrag money, " +
                      "KostenBatenConfiguratieId int references KostenBatenConfiguratie(Id));";
            script += "alter sequence StamhoutPerBoomsoortSequence owned by StamhoutPerBoomsoort.Id;";

            return script;
        }

        private string MaakAndereOpbrengsten()
        {
            string script = "create sequence AndereOpbrengstenSequence;";
            // This is the only detail table whose Bedrag and Tijdstip are not null. None of the
            // foreign keys declares a cascading delete, so deleting a configuration requires
            // removing these rows first.
            script += "create table AndereOpbrengsten (" +
                      "Id int primary key not null default nextval('AndereOpbrengstenSequence'), " +
                      "Actief boolean not null, " +
                      "Omschrijving text not null, " +
                      "Bedrag money not null, " +
                      "Eenheid character varying, " +
                      "Tijdstip character varying not null, " +
                      "Tijdstipparameters character varying, " +
                      "Opmerkingen character varying, " +
                      "Percentage int, " +
                      "KostenBatenConfiguratieId int references KostenBatenConfiguratie(Id) " +
                      ");";
            script += "alter sequence AndereOpbrengstenSequence owned by AndereOpbrengsten.Id;";

            return script;
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.2");
        }

        public override bool CanExecute()
        {
            // The name is checked in lower case because PostgreSQL folds unquoted identifiers, so
            // the table created above is stored as kostenbatenconfiguratie.
            string tabel = "kostenbatenconfiguratie";
            return !DataUtil.Instance.CheckIfTableExists(tabel);
        }
    }
}
