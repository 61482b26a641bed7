/*
 * Sets par_database_version to '3.1' on the parameters row with par_id 1, the same value Version()
 * reports.
 */
using System;
using Sim4Tree.Classes;

namespace Sim4Tree.Database.Scripts
{
    public class UpdateDbVersionTo3100 : AbstractScript
    {
        public override string Script()
        {
            return
                "update parameters set par_database_version = '3.1' where par_id = 1";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.1");
        }
    }
}
