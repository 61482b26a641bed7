/*
 * Lets scenario_derived_data hold rows with no diameter class by dropping the not-null rule on
 * sdd_diameter_class_id, for version 4.1.
 */
using System;
using Sim4Tree.Classes;

namespace Sim4Tree.Database.Scripts
{
    public class RemoveConstraintsScenarioDerivedData : AbstractScript
    {
        public override string Script()
        {
            return "alter table scenario_derived_data alter column sdd_diameter_class_id drop not null;";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("4.1");
        }
    }
}
