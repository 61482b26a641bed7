/*
 * Rewrites the Dutch long descriptions of scenarios 32 and 24 and prefixes every description
 * containing "Jaarlijkse". The marker text written for scenario 32 is what CanExecute looks for.
 */
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    public class ChangeModelManagementScenario : AbstractScript
    {
        public override string Script()
        {
            // The third update prepends its text each time it runs, so running it twice would
            // double the prefix. CanExecute prevents this by finding the text the first update
            // writes.
            return "update model_management_scenario set mms_long_description_nl = 'laagdunnig met kaalkap, normale stand' where mms_id = 32;\n" +
                   "update model_management_scenario set mms_long_description_nl = 'laagdunning met kaalkap' where mms_id = 24;\n" +
                   "update model_management_scenario set mms_long_description_nl = concat('laagdunnig met kaalkap, ', mms_long_description_nl) where mms_long_description_nl like '%Jaarlijkse%';\n";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.2");
        }

        public override bool CanExecute()
        {
            string tabel = "model_management_scenario";
            return !DataUtil.Instance.CheckRowValueExists(tabel, "mms_id", "mms_long_description_nl", "laagdunnig met kaalkap, normale stand");
        }
    }
}
