/*
 * Clears tweederegistratie on every registraties row, with no filter, as the step for database
 * version 3.9.
 */
using System;
using Sim4Tree.Classes;

namespace Sim4Tree.Database.Scripts
{
    public class ZetTweedeRegistratieOpFalse : AbstractScript
    {
        public override string Script()
        {
            return "update registraties set tweederegistratie = false;";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.9");
        }
    }
}
