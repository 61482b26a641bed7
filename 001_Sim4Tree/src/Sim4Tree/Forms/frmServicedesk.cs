using System.Windows.Forms;
using Sim4Tree.Classes;

namespace Sim4Tree.Forms
{
    /// <summary>
    /// Toont hoe de servicedesk te bereiken is: het contactadres uit config.xml.
    /// </summary>
    public partial class frmServicedesk : Form
    {
        public frmServicedesk()
        {
            InitializeComponent();
            Util_Library.Util.FontScaleSizeUsingDpiX(this, 120);
            this.uxContactTextBox.Text = Config.Instance.Application_ContactEmail;
        }
    }
}
