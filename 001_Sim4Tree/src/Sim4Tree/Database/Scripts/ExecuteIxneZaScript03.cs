/*
 * Points the script runner at an SQL file in the application directory, tagged for database
 * version 3.11.
 */
using System;
using Util_Library;
using System.Windows.Forms;
using Sim4Tree.Classes;

namespace Sim4Tree.Database.Scripts
{
    public class ExecuteIxneZaScript03 : AbstractFileScript
    {
        public override string FullScriptFile()
        {
            return Util_Library.Util.ApplicationDirectory() + "Install_PostgreSQL_en_Database\\update_scenarios_with_new_UI.sql";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.11");
        }

        public override bool CanExecute()
        {
            // Runs only while scenario lacks sce_start_year, so the file is not applied again once
            // that column exists.
            bool result = !DataUtil.Instance.CheckIfColumnExists("scenario", "sce_start_year");
            return result;
        }
    }
}
