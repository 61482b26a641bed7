/*
 * Runs the scenarios_management.sql file from the installation folder, with the folder placeholder
 * filled in. It runs only while a table named scenarios_test does not exist.
 */
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    public class ExecuteIxneZaScript02 : AbstractFileScript
    {
        public override string FullScriptFile()
        {
            return Util.ApplicationDirectory() + @"Install_PostgreSQL_en_Database\scenarios_management.sql";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.11");
        }

        public override bool CanExecute()
        {
            return !DataUtil.Instance.CheckIfTableExists("scenarios_test");
        }
    }
}
