/*
 * Returns the application directory string with the executable file name appended; the method is
 * virtual so it can be overridden.
 */
namespace Sim4Tree.Classes.Utils
{
    public class ApplicationFile
    {
        public virtual string ApplicationName()
        {
            return Util_Library.Util.ApplicationDirectory() + "Sim4Tree.exe";
        }
    }
}
