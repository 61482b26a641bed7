/*
 * Internal class that sets par_database_version to '4.2' on parameters row par_id 1, matching its
 * Version().
 */
using System;
using Sim4Tree.Classes;

namespace Sim4Tree.Database.Scripts
{
    class UpdateDbVersionTo4200 : AbstractScript
    {
        public override string Script()
        {
            return
                "update parameters set par_database_version = '4.2' where par_id = 1";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("4.2");
        }
    }
}
