using System.IO;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    /// <summary>
    /// Uses the actual SQL script file to execute the sql-code for the script.
    /// </summary>
    public abstract class AbstractFileScript : AbstractScript
    {

        public abstract string FullScriptFile();

        /// <summary>
        /// Reads the file and replaces each five-underscore marker with the install folder path
        /// under the application directory.
        /// </summary>
        public override string Script()
        {
            string file = File.ReadAllText(FullScriptFile());
            // Every occurrence of the marker is replaced, not just the first.
            file = file.Replace("_____", Util.ApplicationDirectory() + @"Install_PostgreSQL_en_Database\");
            return file;
        }
    }
}
