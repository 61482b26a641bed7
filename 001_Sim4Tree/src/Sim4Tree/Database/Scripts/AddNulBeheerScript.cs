/*
 * Builds the SQL that adds the "Type beheer" management (id 7), its single value "Nulbeheer" (id
 * 36) and scenario 41 for model 2. It then links scenario 41 to every species currently in the
 * species table. Whether it runs depends only on management id 7 being absent, not on the database
 * version.
 */
using System.Data;
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    /// <summary>
    /// Adds some specifics for the nulbeheer.
    /// </summary>
    public class AddNulBeheerScript : AbstractScript
    {
        public override string Script()
        {
            // The scenario-value rows appended below point at these fixed ids 41, 7 and 36, so
            // these three inserts must come first in the script.
            string code = "insert into management (mng_id, mng_name_en, mng_name_nl) values (7, 'Type beheer', 'Type beheer');\n" +
                          "insert into management_value (mmv_id, mmv_management_id, mmv_description_en, " +
                          "mmv_description_nl) values (36, 7, 'Nulbeheer', 'Nulbeheer');\n" +
                          "insert into model_management_scenario (mms_id, mms_model_id, mms_short_description, " +
                          "mms_long_description_en, mms_long_description_nl, mms_flemish) values (41, 2, 'Nulbeheer', " +
                          "'Nulbeheer', 'Nulbeheer', null);\n";
            var data = DataUtil.Instance.ExecuteSimpleQuery("species", "select spc_id from species;");
            // The scenario-value ids are numbered from 257. For example, three species rows give
            // ids 257, 258 and 259. With an empty species table, only the three inserts above
            // remain.
            int id = 257;
            foreach (DataRow row in data.Rows)
            {
                object value = row[0];
                code += "insert into model_management_scenario_value (mmsv_id, mmsv_model_management_scenario_id, " +
                        "mmsv_species_id, mmsv_management_id, mmsv_management_value_id) values (" + id + ", 41, " + value + ", 7, 36);\n";
                id++;
            }
            return code;
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.2");
        }

        /// <summary>
        /// This replaces the version comparison in the base class. The script runs exactly when no
        /// management row with id 7 exists yet.
        /// </summary>
        public override bool CanExecute()
        {
            string tabel = "management";
            return !DataUtil.Instance.CheckIdExists(tabel, "mng_id", 7);
        }
    }
}
