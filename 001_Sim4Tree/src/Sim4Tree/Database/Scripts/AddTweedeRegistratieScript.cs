/*
 * Adds the boolean column tweederegistratie to registraties. It runs only while that column is
 * missing.
 */
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    /// <summary>
    /// Adds the waarde 'tweederegistratie' to the registraties table.
    /// </summary>
    public class AddTweedeRegistratieScript : AbstractScript
    {
        public override string Script()
        {
            // The default of false fills existing rows, which lets the column be not null.
            return "alter table registraties add column tweederegistratie boolean not null default false;";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.8");
        }

        public override bool CanExecute()
        {
            return !DataUtil.Instance.CheckIfColumnExists("registraties", "tweederegistratie");
        }
    }
}
