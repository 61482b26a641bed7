/*
 * Sets par_database_version to '4.1' on the parameters row with par_id 1, the same value Version()
 * reports.
 */
using System;
using Sim4Tree.Classes;

namespace Sim4Tree.Database.Scripts
{
    public class UpdateDbVersionTo4100 : AbstractScript
    {
        public override string Script()
        {
            return
                "update parameters set par_database_version = '4.1' where par_id = 1";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("4.1");
        } 
    }
}
