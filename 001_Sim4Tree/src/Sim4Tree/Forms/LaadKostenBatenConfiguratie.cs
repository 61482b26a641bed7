/*
 * Dialog that lists the KostenBatenConfiguratie records newest first and lets the user pick one
 * (OK button or double-click) or delete one, exposing the picked key through Id.
 * ZetGekozenConfiguratie copies the grid's current row id into Id, and the click, OK and delete
 * handlers call it first. An Id of 0 counts as nothing selected. Closing resets Id to 0 and
 * returns Cancel.
 */
using System;
using System.Windows.Forms;
using Util_Library;
using Sim4Tree.Database.Verwijderen;

namespace Sim4Tree.Forms
{
    public partial class LaadKostenBatenConfiguratie : Form
    {
        /// <summary>
        /// Key of the chosen configuration. The caller reads it after the dialog returns OK.
        /// </summary>
        public int Id { get; private set; }
        public LaadKostenBatenConfiguratie()
        {
            InitializeComponent();
            LaadDataSet();
        }

        /// <summary>
        /// Laad de data in de lijst
        /// </summary>
        private void LaadDataSet()
        {
            string sql = "select Id, Naam, Datum from KostenBatenConfiguratie order by Datum desc;";
            var t = DataUtil.Instance.ExecuteSimpleQuery("KostenBatenConfiguratie", sql);
            DataUtil.Instance.LoadDataGridView(KostenBatenDataGridView, t);

            // Keys are lower case to match the column names the query returns. The id column stays
            // hidden but still holds the value ZetGekozenConfiguratie reads.
            KostenBatenDataGridView.Columns["id"].Visible = false;
            KostenBatenDataGridView.Columns["naam"].Width = 300;
        }

        private void ZetGekozenConfiguratie()
        {
            int row = Util.DataGridViewCurrentRow(KostenBatenDataGridView);
            // PostgreSQL returns the unquoted column names in lower case.
            Id = Convert.ToInt32(KostenBatenDataGridView.Rows[row].Cells["id"].Value);
        }

        private void KostenBatenDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ZetGekozenConfiguratie();
        }

        private void CloseToolStripButton_Click(object sender, EventArgs e)
        {
            // Cleared so a row clicked before cancelling is not handed back to the caller.
            Id = 0;
            DialogResult = DialogResult.Cancel;
        }

        private void KostenBatenDataGridView_DoubleClick(object sender, EventArgs e)
        {
            ZetGekozenConfiguratie();
            if (Id == 0)
            {
                ToonNietsGeselecteerd();
                return;
            }

            // Setting DialogResult closes the modal dialog, and the caller then reads Id.
            DialogResult = DialogResult.OK;
        }

        private void ToonNietsGeselecteerd()
        {
            MessageBox.Show(this, "U dient een record te selecteren.", "Sim4Tree Controle", 
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void uxVerwijderToolStripButton_Click(object sender, EventArgs e)
        {
            ZetGekozenConfiguratie();

            if (Id == 0)
            {
                ToonNietsGeselecteerd();
                return;
            }

            var v = new VerwijderKostenBatenConfiguratie(Id);
            v.Verwijder();
            MessageBox.Show(this, "Kosten baten configuratie werd verwijderd.", "Sim4Tree Confirmatie",
                 MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Reloads the grid so the deleted row disappears. Id still holds the removed key until
            // another row is chosen.
            LaadDataSet();
        }

        private void OKToolStripButton_Click(object sender, EventArgs e)
        {
            ZetGekozenConfiguratie();
            if (Id == 0)
            {
                ToonNietsGeselecteerd();
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
