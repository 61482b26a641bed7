/*
 * Shows summary statistics for one species within the current selection: the base region and
 * status selection, the sub-selection, the total area and the age distribution. All the work
 * happens in the constructor, which reads the global Parameters and the DataSim4Tree instance. The
 * copy button then copies whichever tab is showing, chart or table, to the clipboard.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Forms
{
    public partial class frmBosOverzichtsStatistieken : Form
    {
        public frmBosOverzichtsStatistieken(int speciesId, Regio subregio, Statuut substatuut, Boniteit boniteit)
        {
            InitializeComponent();
            // Called after InitializeComponent, because the controls it works on must already
            // exist.
            Util.FontScaleSizeUsingDpiX(this);

            // soortnaam in formulier.
            string speciesName = DataSim4Tree.Instance.SpeciesName(speciesId);
            this.Text += " voor " + speciesName;

            // regio's en statuten.
            uxRegiosStatutenTextBox.Text = Parameters.Regio + Util.NL() + Parameters.Statuut;
            uxSubRegiosStatutenTextBox.Text = subregio.ToString();
            // A newline is added only when the text so far is non-empty, so an empty first part
            // leaves no leading separator.
            if (uxSubRegiosStatutenTextBox.Text != "") uxSubRegiosStatutenTextBox.Text += Util.NL();
            uxSubRegiosStatutenTextBox.Text += substatuut.ToString();
            if (uxSubRegiosStatutenTextBox.Text != "") uxSubRegiosStatutenTextBox.Text += Util.NL();
            uxSubRegiosStatutenTextBox.Text += boniteit.ToString();

            // totale oppervlakte in formulier.
            bool percEigenDomNPHtoevoegen = false;
            double pixelCount = DataSim4Tree.Instance.PixelsCount(Parameters.Beslissingsniveau, Parameters.Regio,
                Parameters.Statuut, Parameters.NPH.NPHtoekennen, subregio, substatuut, boniteit, speciesId, percEigenDomNPHtoevoegen);
            // The format string is built from the decimals setting; for example, 2 gives "N2",
            // which shows 1234.5 as "1,234.50" in an English culture.
            uxTotaalOppBosTextBox.Text = pixelCount.ToString("N" + Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen.ToString());

            // aantal pixels (oppervlaktes) per leeftijdsklasse.
            DataTable dataTablePixelCountsPerAge = DataSim4Tree.Instance.PixelsCountPerAge(Parameters.Beslissingsniveau,
                Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen, subregio, substatuut, boniteit,
                speciesId);
            // toon oppervlaktes per leeftijd in grafiek en in datagridview.
            DataSim4Tree.Instance.SetAgeDistributionChartAndTable(uxLeeftijdsverdelingChart, uxOppervlaktePerLeeftijdDataGridView, dataTablePixelCountsPerAge, speciesName);
        }


        private void uxLeeftijdsverdelingCopyToClipboardButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Processes pending messages so the wait cursor is drawn before the copy runs.
            Application.DoEvents();
            // Index 0 is the chart tab and any other index is the table tab.
            if (uxLeeftijdsverdelingTabControl.SelectedIndex == 0)
                Util.ChartCopyToClipboard(uxLeeftijdsverdelingChart);
            else
                Util.DataGridViewCopyToClipboard(uxOppervlaktePerLeeftijdDataGridView);
            Application.DoEvents();
            this.Cursor = Cursors.Default;
        }
    }
}
