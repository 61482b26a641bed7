/*
 * Drops the not-null rule on the diameter class id column of four derived-output tables, n1 and n2
 * and their save copies. From version 3.6 on, those rows can be stored without a diameter class.
 */
using System;
using Sim4Tree.Classes;

namespace Sim4Tree.Database.Scripts
{
    public class RemoveConstraints : AbstractScript
    {
        public override string Script()
        {
            return "alter table output_derived_data_n1 alter column odd_diameter_class_id drop not null;" +
                "alter table output_derived_data_n2 alter column odd_diameter_class_id drop not null;" +
                "alter table output_derived_data_save_n1 alter column odds_diameter_class_id drop not null;" +
                "alter table output_derived_data_save_n2 alter column odds_diameter_class_id drop not null;";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.6");
        }
    }
}
