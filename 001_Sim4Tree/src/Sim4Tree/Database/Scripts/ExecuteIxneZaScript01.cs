/*
 * Runs a SQL file from the installation folder under the application directory. The base class
 * replaces the placeholder in that file with the folder path. It runs while output_hard_data lacks
 * ohd_climate_zone_id.
 */
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    public class ExecuteIxneZaScript01 : AbstractFileScript
    {
        public override string FullScriptFile()
        {
            return Util.ApplicationDirectory() + @"Install_PostgreSQL_en_Database\Complete SQL-Code S4T behalve scenarios_management2.sql";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.11");
        }

        public override bool CanExecute()
        {
            return !DataUtil.Instance.CheckIfColumnExists("output_hard_data", "ohd_climate_zone_id");
        }
    }
}
