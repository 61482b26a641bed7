/*
 * Adds a pxl_random column to pixel and gives each existing pixel its own random value in [0, 1),
 * with one update per row, for version 3.2. Script does the work itself and returns null.
 */
using System;
using System.Data;
using System.Globalization;
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    public class InitializeRandomPixelValues : AbstractScript
    {
        public override string Script()
        {
            Random random = new Random();

            string script = "alter table pixel add column pxl_random double precision;";
            DataUtil.Instance.ExecuteScript(script);

            DataTable pixelIds = DataUtil.Instance.ExecuteSimpleQuery("pixel", "select pxl_id from pixel");

            foreach (DataRow row in pixelIds.Rows)
            {
                // InvariantCulture writes the value with a decimal point, e.g. 0.4271, whatever
                // the machine's locale.
                script = "update pixel set pxl_random = " + random.NextDouble().ToString(CultureInfo.InvariantCulture) + " where pxl_id = " + row["pxl_id"]
                    + ";";
                DataUtil.Instance.ExecuteSimpleUpdate(script);
            }

            return null;
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.2");
        }

        public override bool CanExecute()
        {
            // Skipped once pxl_random exists, since adding the column a second time would fail.
            bool result = !DataUtil.Instance.CheckIfColumnExists("pixel", "pxl_random");
            return result;
        }
    }   
}
