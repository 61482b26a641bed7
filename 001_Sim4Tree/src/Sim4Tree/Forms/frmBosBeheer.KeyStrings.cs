/*
 * Declares two private static strings for the form, each holding its own name written in
 * PascalCase.
 */
using DotSpatial.Topology;
using System.Windows.Forms;

namespace Sim4Tree.Forms
{
    public partial class frmBosBeheer : Form
    {
        private static string KAPREGIME_VERJONGING = "KapregimeVerjonging"; // --> historisch
        private static string BEHEER_TOEKOMST = "BeheerToekomst"; // --> toekomstig
    }
}
