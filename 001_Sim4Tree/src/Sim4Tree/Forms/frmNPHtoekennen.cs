using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
// Sim4Tree-specific
using Sim4Tree.Classes;
using System.Data.SqlClient;
using Npgsql;
using NpgsqlTypes;
using Util_Library;


namespace Sim4Tree.Forms
{
	public partial class frmNPHtoekennen : frmWizard
	{
		private int StartYear = Parameters.StartYear;
		private bool save_Regio_Statuut_Model_Gewijzigd;

		public frmNPHtoekennen()
		{
			InitializeComponent();

			ConfigureUI();
		}

		private void ConfigureUI()
		{
			//NPH toekennen
			this.uxStapTitelToolStripTextBox.Text = "Wat-indien vraag stap3: Niet-productief hooghout";
			this.uxToolStripButtonSaveScenario.Enabled = false;

			// UI opties inlezen uit model en tonen in het formulier
			this.LoadParameters();

			// maak "Scenario: <naam>" zichtbaar in de titel
			this.Text = this.Text + " - Scenario: " + Parameters.ScenarioNaam;
		}

		protected override void SaveParameters()
		{
			// Grid values are only written and executed when the user changed something; otherwise
			// the stored list stays as it is.
			if (Parameters.NPH_Gewijzigd)
			{
				// het object NPH naar Parameters wegschrijven
				Parameters.NPH.NPHtoekennen = this.uxNPHtoekennenCheckBox.Checked;
				Parameters.NPH.NPHuserdefined = this.uxNPHtoekennenCheckBox.Checked;
				Parameters.NPH.Restrictiestoekennen = this.uxRestrictionCheckBox.Checked; 
				Parameters.NPH.SaveValuesFromDataGrid(this.uxNPHinputDataGridView);

				// gebruikte guivalues opslaan in tabels
				Parameters.NPH.Execute();
			}

			// als NPH niet gewijzigd, maar restricties toegekend dan moet ook parameter wegschreven worden
			if (this.uxRestrictionCheckBox.Checked == true)
			{
				// het object NPH naar Parameters wegschrijven
				Parameters.NPH.NPHtoekennen = this.uxRestrictionCheckBox.Checked;
				Parameters.NPH.Restrictiestoekennen = this.uxRestrictionCheckBox.Checked; 

				// gebruikte guivalues opslaan in tabels
				Parameters.NPH.Execute();
			}

			// als ga naar volgende stap knop gebruikt werd, dan moet Regio_Statuut_Model parameter opnieuw gebruikt worden
			// bij terugkeer naar volgende stap
			if (this.saveSender == this.uxVolgendeStapToolStripButton)
			{
				Parameters.Regio_Statuut_Model_Gewijzigd = this.save_Regio_Statuut_Model_Gewijzigd;
			}			
		}

		protected override void LoadParameters()
		{
			// pas grootte en locatie van het scherm aan
			this.Size = Parameters.FormSize;
			this.Location = Parameters.FormLocation;

			// bewaar oude parameter waarde voor Parameters.Regio_Statuut_Model_Gewijzigd
			// deze parameter moet herstelt worden.
			save_Regio_Statuut_Model_Gewijzigd = Parameters.Regio_Statuut_Model_Gewijzigd;

			//indien eerste keer ingave gebeurd, initialiseer List volgens default tabel.Indien tabel reeds
			//gebruikt dan lees de value voor de List uit tabel
			if (Parameters.NPH.List.Count == 0 || Parameters.Regio_Statuut_Model_Gewijzigd == true)
			{
				Parameters.NPH.NPHtoekennen = false;
				Parameters.NPH.InitList();
				Parameters.Regio_Statuut_Model_Gewijzigd = false;
			}

			// initialiseer datagrid against Parameters
			Parameters.NPH.ShowInDataGrid(this.uxNPHinputDataGridView);

			uxTotaalOppEchtBosTextBox.Text = Util.DataGridViewCalculateSum(this.uxNPHinputDataGridView, "NumberOfPixels").ToString();
			this.uxTotaalOppNPHTextBox.Text = Util.DataGridViewCalculateSum(this.uxNPHinputDataGridView, "BerekendOpp").ToString();
			// The totals are read back from the textboxes, so they must be filled before this
			// subtraction.
			int tot_dif = Convert.ToInt32(this.uxTotaalOppEchtBosTextBox.Text) - Convert.ToInt32(this.uxTotaalOppNPHTextBox.Text);
			this.uxTotaalOppZonderNPHTextBox.Text = tot_dif.ToString();

			// Setting Checked here raises CheckedChanged, which shows or hides the grid and copy
			// button; those handlers need the totals above already filled.
			this.uxNPHtoekennenCheckBox.Checked = Parameters.NPH.NPHtoekennen;
			this.uxRestrictionCheckBox.Checked = Parameters.NPH.Restrictiestoekennen;

			// uxRestrictionCheckBox is het restrictie toekennen checkbox object
			if (Parameters.Beslissingsniveau == 1 && StartYear == 2020) // alleen tonen als het maatregelenniveau gebruikt wordt
			{
				// techbezoek mei 2008 heeft gevraagd alleen voor niveau 1 dit te tonen
				uxRestrictionCheckBox.Visible = true;
				uxRestrictieOppTextBox1.Text = DataSim4Tree.Instance.PixelsTellenRestricties(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, false, "E1 - Integrale bosreservaten").ToString();
				uxRestrictieOppTextBox2.Text = DataSim4Tree.Instance.PixelsTellenRestricties(Parameters.Beslissingsniveau, Parameters.Regio, Parameters.Statuut, false, "E1 - Alluviale en gevoelige bossen").ToString();
				uxRestrictieOppTextBox3.Text = this.uxTotaalOppEchtBosTextBox.Text;
				uxRestrictieOppTextBox4.Text = this.uxTotaalOppNPHTextBox.Text;
				// E1 area is the sum of the two restriction categories counted for this level,
				// region and status.
				uxRestrictieOppTextBox5.Text = (Convert.ToInt32(uxRestrictieOppTextBox1.Text) + Convert.ToInt32(uxRestrictieOppTextBox2.Text)).ToString();
				uxRestrictieOppTextBox6.Text = (Convert.ToInt32(uxRestrictieOppTextBox3.Text) - Convert.ToInt32(uxRestrictieOppTextBox4.Text) - Convert.ToInt32(uxRestrictieOppTextBox5.Text)).ToString();
			}
			else
			{
				uxRestrictionCheckBox.Visible = false;
				uxRestrictionGroupBox.Visible = false;
				uxOverzichtGroupBox.Visible = false;
			}
		}

		private void uxNPHtoekennenCheckBox_Click(object sender, EventArgs e)
		{
			// Any click invalidates the last simulation, even when the box ends up with its old
			// value.
			Parameters.NPH_Gewijzigd = true;
			Parameters.SimulatieUitgevoerd = false;
		}

		private void uxNPHtoekennenCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.uxNPHGroupBox.Visible = this.uxNPHtoekennenCheckBox.Checked;
			this.uxCopyToClipboardButton.Visible = this.uxNPHtoekennenCheckBox.Checked;
			if (this.uxNPHtoekennenCheckBox.Checked == true)
			{
				uxRestrictieOppTextBox4.Text = this.uxTotaalOppNPHTextBox.Text;
			}
			else
			{
				// With NPH switched off the overview counts no NPH area, although the grid values
				// themselves are kept.
				uxRestrictieOppTextBox4.Text = "0";
			}
		}

		private void uxRestrictiontoekennenCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.uxOverzichtGroupBox.Visible = this.uxRestrictionCheckBox.Checked;
			this.uxRestrictionGroupBox.Visible = this.uxRestrictionCheckBox.Checked;
		}

		/// <summary>
		/// Percentage and BerekendOpp stay linked: whichever column was edited is clamped and the
		/// other is derived from it. Example: 250 pixels at 33 % gives 82 (82.5 rounded down);
		/// entering 300 in BerekendOpp with 250 pixels is clamped to 250 and shows 100 %.
		/// </summary>
		private void uxNPHinputDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// initialisaties
			int row_index = e.RowIndex;
			int column_index = e.ColumnIndex;
			double berekendPerc = 0;
			int berekendOpp = 0;

			// het object NPH in ParametersSim4Tree klasse
			if (this.uxNPHinputDataGridView.Rows[row_index].Cells[column_index].Value != null && Util.CheckIsDouble(this.uxNPHinputDataGridView.Rows[row_index].Cells[column_index].Value.ToString()))
			{
				// de waarde is van het type double

				// bewaar in "pixels"
				int pixels = Convert.ToInt32(this.uxNPHinputDataGridView.Rows[row_index].Cells["NumberOfPixels"].Value);

				// controleer of de percentage of cijfer aangepast werd

				if (column_index == uxNPHinputDataGridView.Columns.IndexOf(uxNPHinputDataGridView.Columns["Percentage"]))
				{
					// gebruiker corrigeerde de percentage waarde : verwerk

					// nieuwe waarde ophalen
					berekendPerc = Convert.ToDouble(this.uxNPHinputDataGridView.Rows[row_index].Cells["Percentage"].Value);

					// min/max controle
					if (berekendPerc > 100)
						berekendPerc = 100;
					// Clamping keeps every row within 0..NumberOfPixels, so the NPH total can
					// never exceed the forest total and tot_dif stays at or above zero.
					if (berekendPerc < 0)
						berekendPerc = 0;

					// berekendOpp nieuwe waarde berekenen
					berekendOpp = Convert.ToInt32(Util.RoundDown((pixels * berekendPerc) / 100, 0));

				}
				else if (column_index == uxNPHinputDataGridView.Columns.IndexOf(uxNPHinputDataGridView.Columns["BerekendOpp"]))
				{
					// gebruiker corrigeerde de cijfer waarde : verwerk

					// nieuwe waarde ophalen
					berekendOpp = Convert.ToInt32(Convert.ToDouble(this.uxNPHinputDataGridView.Rows[row_index].Cells["BerekendOpp"].Value));

					// min/max controle
					if (berekendOpp > pixels)
						berekendOpp = pixels;
					// With NumberOfPixels 0 the clamp forces 0 here, and the percentage below
					// becomes 0/0, which is NaN as a double.
					if (berekendOpp < 0)
						berekendOpp = 0;

					// berekendPerc nieuwe waarde berekenen

					berekendPerc = Convert.ToDouble((berekendOpp / Convert.ToDouble(pixels)) * Convert.ToDouble(100));

				}

				// teruggeven naar de datagrid
				this.uxNPHinputDataGridView.Rows[row_index].Cells["BerekendOpp"].Value = berekendOpp;
				// Writing back both cells is needed even when only one changed, because the other
				// one was computed rather than typed. Edits to any other column also pass through
				// here with both values still 0, resetting the row.
				this.uxNPHinputDataGridView.Rows[row_index].Cells["Percentage"].Value = berekendPerc;
			}
			else
			{
				// de waarde is geen double waarde
				this.uxNPHinputDataGridView.Rows[row_index].Cells["BerekendOpp"].Value = 0;
				// A non-numeric or cleared entry resets the whole row to 0 rather than keeping the
				// old values.
				this.uxNPHinputDataGridView.Rows[row_index].Cells["Percentage"].Value = 0;
			}

			// totaal opp. NPH herberekenen
			this.uxTotaalOppNPHTextBox.Text = Util.DataGridViewCalculateSum(this.uxNPHinputDataGridView, "BerekendOpp").ToString();

			int tot_dif = Convert.ToInt32(this.uxTotaalOppEchtBosTextBox.Text) - Convert.ToInt32(this.uxTotaalOppNPHTextBox.Text);
			this.uxTotaalOppZonderNPHTextBox.Text = tot_dif.ToString();

			// The overview only follows edits while restrictions are on; otherwise its boxes keep
			// the values from LoadParameters.
			if (uxRestrictionCheckBox.Checked == true)
			{
				uxRestrictieOppTextBox4.Text = this.uxTotaalOppNPHTextBox.Text;
				uxRestrictieOppTextBox5.Text = (Convert.ToInt32(uxRestrictieOppTextBox1.Text) + Convert.ToInt32(uxRestrictieOppTextBox2.Text)).ToString();
				// Productive high forest = total forest - NPH - E1 restriction area; it can go
				// negative when NPH and E1 areas overlap.
				uxRestrictieOppTextBox6.Text = (Convert.ToInt32(uxRestrictieOppTextBox3.Text) - Convert.ToInt32(uxRestrictieOppTextBox4.Text) - Convert.ToInt32(uxRestrictieOppTextBox5.Text)).ToString();
			}

			// de waarde van deze checkbox is gewijzigd
			Parameters.NPH_Gewijzigd = true;

			// waarvoor de simulatie gedaan heeft, is niet meer geldig !
			Parameters.SimulatieUitgevoerd = false;
		}

		private void uxCopyToClipboardButton_Click(object sender, EventArgs e)
		{
			// DoEvents lets the wait cursor appear before the copy blocks the UI thread.
			this.Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			// deze data klaarzetten voor Excel
			Util.DataGridViewCopyToClipboard(this.uxNPHinputDataGridView);

			Application.DoEvents();
			this.Cursor = Cursors.Default;
		}
	}
}
