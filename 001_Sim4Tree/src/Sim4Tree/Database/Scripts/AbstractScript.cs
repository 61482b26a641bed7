using Sim4Tree.Classes;
using Sim4Tree.Database.Laden;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    /// <summary>
    /// Base class of a database script.
    /// </summary>
    public abstract class AbstractScript
    {
        public abstract string Script();
        public abstract DatabaseVersion Version();

        /// <summary>
        /// Gets the current version number of the database.
        /// </summary>
        public DatabaseVersion GetDatabaseVersion()
        {
            return new DatabaseVersion(new LaadHuidigeDatabaseVersie().Laad());
        }

        /// <summary>
        /// Indicator that this script can execute successfully.
        /// </summary>
        public virtual bool CanExecute()
        {
            // By default a script runs only when the stored database version is lower than its
            // own. Subclasses replace this with a check on the schema itself.
            return GetDatabaseVersion() < Version();
        }
    }
}
