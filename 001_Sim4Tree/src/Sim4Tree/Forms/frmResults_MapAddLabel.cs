/*
 * Dialog whose public checkbox and column list are read by its opener; the list is enabled only
 * while labels are ticked.
 */
using System;
using System.Windows.Forms;

namespace Sim4Tree.Forms
{
    public partial class frmResults_MapAddLabel : Form
    {
        public frmResults_MapAddLabel()
        {
            InitializeComponent();
            Util_Library.Util.FontScaleSizeUsingDpiX(this, 120);
        }

        private void uxShowLabelsCheckBox_Click(object sender, EventArgs e)
        {
            this.uxColumnsComboBox.Enabled = this.uxShowLabelsCheckBox.Checked;
        }
    }
}
