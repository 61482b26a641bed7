using System;
using System.Data;
using System.Windows.Forms;
using Sim4Tree.Classes.Utils.Controls;

namespace Sim4Tree.Forms
{
    public partial class BewaarKostenBaten : Form
    {
        /// <summary>
        ///Constructor.
        /// </summary>
        public BewaarKostenBaten()
        {
            //Om de layout van het scherm in te laden.
            InitializeComponent();
            
            //De query om de kosten baten configuraties op te halen.
            string query = "select Id, Naam, Datum from KostenBatenConfiguratie order by Datum desc;";

            //De resultaten in een data table bewaren.
            DataTable dataTable = Util_Library.DataUtil.Instance.ExecuteSimpleQuery("KostenBatenConfiguratie", query);

            //De data table in de data grid view laden.
            Util_Library.DataUtil.Instance.LoadDataGridView(BestaandeKostenBatenGridView, dataTable);

            //De ID kolom verbergen.
            BestaandeKostenBatenGridView.Columns["id"].Visible = false;

            //De breedte van de naam kolom aanpassen.
            BestaandeKostenBatenGridView.Columns["naam"].Width = 300;
        }

        /// <summary>
        /// Om de knop OK aan te klikken.
        /// </summary>
        /// <param name="sender">Het object die de knop OK heeft aangeklikt.</param>
        /// <param name="e">Event attributen.</param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            //Als de naam leeg is.
            if (String.IsNullOrEmpty(this.KostenBatenNaamTextBox.Text))
            {
                //Om de melding te tonen.
                new QUAVONIXMessageBox("U dient een naam voor deze kosten baten configuratie in te voeren.").ToonControle();

                //Om verdere uitvoering van deze methode te stoppen.
                return;
            }

            //Als er reeds een kosten baten configuratie met deze naam bestaat
            if(NaamBestaatReeds(this.KostenBatenNaamTextBox.Text))
            {
                // OKButton has no DialogResult of its own, so returning without setting one keeps
                // the dialog open to enter another name; only passing both checks closes it with
                // OK, while Annuleren always closes with Cancel.
                new QUAVONIXMessageBox("U heeft reeds een kosten baten configuratie met deze naam.").ToonControle();
                
                //Om verdere uitvoering van deze methode te stoppen.
                return;
            }

            //Het resultaat van het formulier instellen.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Om na te gaan of de ingevoerde naam reeds bestaat.
        /// </summary>
        /// <param name="naam">De naam dat ingevoerd is.</param>
        /// <returns>True als de ingegeven naam reeds bestaat.</returns>
        private bool NaamBestaatReeds(string naam)
        {
            // The text goes in untrimmed, so a name of only spaces passes the empty check and is
            // looked up exactly as typed.
            return Util_Library.DataUtil.Instance.CheckRowValueExists("kostenbatenconfiguratie", "Id", "Naam", naam);
        }
    }
}
