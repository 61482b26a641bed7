using System.Windows.Forms;

namespace Sim4Tree.Classes.Utils.Controls
{
    public static class ZoekControlViaNaam
    {
        /// <summary>
        /// Zoekt op alle niveaus onder parent de eerste control met deze naam; null als er geen is.
        /// </summary>
        public static Control ZoekControl(Control parent, string naam)
        {
            Control[] gevonden = parent.Controls.Find(naam, true);
            return gevonden.Length > 0 ? gevonden[0] : null;
        }
    }
}
