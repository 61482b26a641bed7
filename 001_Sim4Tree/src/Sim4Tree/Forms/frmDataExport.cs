/*
 * Exports either derived results or raw output data to a delimited text file the user picks,
 * optionally followed by the full species table in the same folder. The constructor fixes the
 * thread's decimal separator before any export runs. The OK handler then builds a default file
 * name, asks for a path, fetches one DataTable from DataSim4Tree and picks the separator from the
 * radio buttons. It hands each table to DataUtil.ExportToCSV, which shares one progress bar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Forms
{
    public partial class frmDataExport : Form
    {
        public frmDataExport()
        {
            InitializeComponent();

            // forceer een puntje
            CultureInfo culture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            culture.NumberFormat.NumberDecimalSeparator = ".";
            // The culture is a copy of the current one with only the decimal separator changed, so
            // assigning it affects all later number formatting on this thread, not just this form,
            // and stays after the form closes.
            Thread.CurrentThread.CurrentCulture = culture;

            Util.FontScaleSizeUsingDpiX(this, 120);
        }

        private void uxOKButton_Click(object sender, EventArgs e)
        {
            try
            {
                uxBezigMetLabel.Visible = false;
                uxMainProgressBar.Visible = false;

                // Default filenaam
                string DefaultFileName = "Sim4Tree_";
                if (uxAfgeleideDataRadioButton.Checked)
                {
                    DefaultFileName = DefaultFileName + "Afgeleide_Data_";
                }
                else
                {
                    DefaultFileName = DefaultFileName + "Ruwe_Data_";
                }
                // Example: derived data at forest level with BosNaam " Mijn Bos " gives
                // "Sim4Tree_Afgeleide_Data_Mijn_Bos_" plus the Util.DateNowReversedSimple value;
                // at other levels or with a blank name the forest part is left out.
                if (Parameters.Beslissingsniveau == (int)DataSim4Tree.BeslissingsniveauType_enum.Bos && Parameters.BosNaam.Trim() != "")
                {
                    DefaultFileName = DefaultFileName + Parameters.BosNaam.Trim().Replace(" ", "_") + "_";
                }
                DefaultFileName = DefaultFileName + Util.DateNowReversedSimple();

                saveFileDialog1.FileName = DefaultFileName;
                // OverwritePrompt is off in the designer, so picking an existing file gives no
                // warning; cancelling skips the whole export.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    this.uxBezigMetLabel.Visible = true;

                    // Data-export starten

                    this.uxMainProgressBar.Visible = true;
                    // The export runs on the UI thread, so DoEvents lets the label and progress
                    // bar repaint before the long calls block.
                    Application.DoEvents();

                    DataTable tempDT = null;
                    if (uxAfgeleideDataRadioButton.Checked)
                    {
                        tempDT = Sim4Tree.Classes.DataSim4Tree.Instance.ResultsData(Sim4Tree.Classes.Parameters.Beslissingsniveau, Sim4Tree.Classes.Parameters.Model, DataSim4Tree.ResultsData_Soort_enum.Ecosysteemdiensten, DataSim4Tree.ResultsData_Groepering_enum.Alles, DataSim4Tree.ResultsData_RegioStatuut_enum.NotSelected, "", int.MinValue, int.MinValue, DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.NotSelected, int.MinValue, true);
                    }
                    else
                    {
                        tempDT = Sim4Tree.Classes.DataSim4Tree.Instance.OutputHardData_View(Sim4Tree.Classes.Parameters.Model, int.MinValue);
                    }
                    // Fallback separator; the Tab radio button starts checked, so one branch below
                    // normally replaces it.
                    string cVerschil = ",";
                    string cOutput = "Gelukt!" + Util.NL(2) + "Data geëxporteerd naar '" + saveFileDialog1.FileName + "'";

                    if (uxScheidingstekenTabRadioButton.Checked)
                    {
                        cVerschil = "\t";       // export naar TXT-bestand met als scheidingsteken een TAB (\t)
                    }
                    else if (uxScheidingstekenKommaRadioButton.Checked)
                    {
                        cVerschil = ",";        // export naar CSV-bestand met als scheidingsteken een KOMMA (,)
                    }
                    else if (uxScheidingstekenPuntkommaRadioButton.Checked)
                    {
                        cVerschil = ";";        // export naar CSV-bestand met als scheidingsteken een PUNTKOMMA (;)
                    }
                    // A null or empty table writes no data file, and the final message then
                    // reports that no data was found.
                    if (tempDT != null && tempDT.Rows.Count > 0)
                    {
                        DataUtil.Instance.ExportToCSV(tempDT, saveFileDialog1.FileName, cVerschil, uxMainProgressBar);
                    }

                    // Exporteren van soortentabel
                    if (uxExportSpeciesCheckBox.Checked)
                    {
                        // The species file always gets the fixed name soortentabel.txt in the
                        // chosen folder, whatever extension was picked, and is written even when
                        // the main table was empty.
                        string spcFileName = Util.AppendBackSlash(Path.GetDirectoryName(saveFileDialog1.FileName)) + "soortentabel.txt";

                        cOutput = cOutput + Util.NL(1) + "en soortentabel geëxporteerd naar '" + spcFileName + "'";

                        // Haal alle species op uit de DB (en niet alleen uit de scenario's)
                        DataTable spcDT = DataUtil.Instance.CopyDataTable(Classes.DataSim4Tree.Instance.Species_DataTable_Full, "spc_id > 0", "spc_name_" + Classes.Config.Instance.Application_Language);
                        // spcDT holds species with spc_id above zero, sorted on the name column
                        // for the configured language (language X selects spc_name_X), and uses
                        // the same separator.
                        DataUtil.Instance.ExportToCSV(spcDT, spcFileName, cVerschil, uxMainProgressBar);
                    }

                    // Data-export beëindigd

                    Application.DoEvents();
                    this.Cursor = Cursors.Default;

                    this.uxBezigMetLabel.Visible = false;
                    if (tempDT != null && tempDT.Rows.Count > 0)
                    {
                        MessageBox.Show(cOutput, "Sim4Tree");
                    }
                    else
                    {
                        MessageBox.Show("Geen gegevens gevonden.", "Geen data");
                    }
                }
                // Also hides the busy label when the dialog was cancelled.
                this.uxBezigMetLabel.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: probleem bij het exporteren van de data." + Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void uxHelpButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            // The form's Name is the key for the manual lookup.
            Manual.Instance.ShowUrlHelp(this.Name);
        }
    }
}
