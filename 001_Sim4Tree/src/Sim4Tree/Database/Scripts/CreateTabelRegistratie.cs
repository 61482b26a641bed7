/*
 * Creates the registraties table that holds the user registration. The same script also sets
 * session options and creates the id sequence. CanExecute decides by probing the table with a
 * query instead of using the version.
 */
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    /// <summary>
    /// Class that creates the table "registraties".
    /// </summary>
    public class CreateTabelRegistratie : AbstractScript
    {
        public override string Script()
        {
            // The SET statements fix session options, such as the search path, before the DDL that
            // follows runs.
            return "SET statement_timeout = 0;" +
                   "SET client_encoding = 'UTF8';" +
                   "SET standard_conforming_strings = on;" +
                   "SET check_function_bodies = false;" +
                   "SET client_min_messages = warning;" +
                   "SET search_path = public, pg_catalog;" +
                   "SET default_tablespace = '';" +
                   "SET default_with_oids = false;" +
                   "create sequence registraties_id_seq;" +
                   "CREATE TABLE registraties (" +
                   "id integer DEFAULT nextval('registraties_id_seq'::regclass) NOT NULL," +
                   "naam character varying(255) NOT NULL, " +
                   "voornaam character varying(255) NOT NULL, " +
                   "email character varying(255) not null, " +
                   "opmerking character varying(255) not null, " +
                   "eerstekeer boolean not null, " +
                   "voorwaarden boolean not null, " +
                   "geregistreerd boolean not null" +
                   ");" +
                   "ALTER TABLE registraties OWNER TO postgres;" +
                   "ALTER TABLE ONLY registraties ADD CONSTRAINT registraties_firstkey PRIMARY KEY(id);";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.6");
        }

        /// <summary>
        /// Returns true only when ExecuteTest returns null for a one-row select on registraties.
        /// Any exception thrown by the probe gives false, so the script is then skipped.
        /// </summary>
        public override bool CanExecute()
        {
            const string tabel = "registraties";
            try
            {
                return DataUtil.Instance.ExecuteTest(tabel, "select id from registraties limit 1;") == null;
            }
            catch
            {
                return false;
            }
        }
    }
}
