/*
 * A dialog that lists management scenarios in two read-only grids, decision level 1 on the N1 tab
 * and level 2 on the N2 tab, and lets the user pick, rename, re-describe, delete, copy or import
 * one. Every action works on mActive_Scenario_DataGridView, which the tab handler points at the
 * grid of the visible tab. Choosing a row copies its id, name and level into fields and switches
 * the shared DataSim4Tree tables to that scenario's start year and yield-table year. Each database
 * edit reloads both grids through ToonScenarios, which puts the current row back on the chosen id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Sim4Tree.Classes;
using System.IO;
using Sim4Tree.Database.Laden;
using Sim4Tree.Classes.Utils;
using Sim4Tree.Classes.Utils.Controls;
using Sim4Tree.Classes.Utils.ScenarioActies;
using Util = Util_Library.Util;

namespace Sim4Tree.Forms
{
	/// <summary>
	/// Form for picking a Scenario from the existing scenario's.
	/// This Form allows also to delete a Scenario.
	/// </summary>
	public partial class frmScenario : Form
	{
		public frmScenario()
		{
			this.InitializeComponent();

			Util.FontScaleSizeUsingDpiX(this, 120);

			// Must follow InitializeComponent, because it loads data into the grids that call
			// creates.
			ConfigureUI();
		}

		/// <summary>
		/// Stays int.MinValue until a row has been chosen, so callers should read it only after the
		/// dialog ends with DialogResult.OK.
		/// </summary>
		public int Gekozen_Scenario_Id
		{
			get { return mGekozen_Scenario_Id; }
		}
		/// <summary>
		/// Set only by uxImporteer_Click, from the importer's result; otherwise it keeps its
		/// default of false.
		/// </summary>
		bool _IsBos;
		public bool IsBos
		{
			get { return _IsBos; }
			set { _IsBos = value; }
		}
		/// <summary>
		/// int.MinValue marks that no scenario has been chosen yet; ToonScenarios tests for it
		/// before restoring a selection.
		/// </summary>
		private int mGekozen_Scenario_Id = int.MinValue;
		private string mGekozen_Scenario_Naam = "";
		private int mGekozen_Scenario_Beslissingsniveau = int.MinValue;

		/// <summary>
		/// Default Control set up after creation.
		/// </summary>
		private void ConfigureUI()
		{
			//some initialising for gui style and behaviour
			ToonScenarios();

			FocusEnSelecteerEersteScenario();
		}

		private void FocusEnSelecteerEersteScenario()
		{
			uxScenarioN1DataGridView.Focus();
			// Both grids get row 0 as their current row, so whichever tab is active already has a
			// selected row for the toolbar actions.
			Util.DataGridViewSetCurrentRow(uxScenarioN1DataGridView, 0);
			Util.DataGridViewSetCurrentRow(uxScenarioN2DataGridView, 0);
		}

		private void ToonScenarios()
		{
			ToonScenariosN1();
			ToonScenariosN2();
			// Called directly with nulls so the active grid and the button states follow the
			// freshly loaded row counts; it must run before the search below, which reads
			// mActive_Scenario_DataGridView.
			uxMainTabControl_SelectedIndexChanged(null, null);

			if (mGekozen_Scenario_Id != int.MinValue)
			{
				// Looks for the chosen id as text in column 0 of the active grid, so the selection
				// survives a reload.
				int Index = Util.DataGridViewSearchRow(mActive_Scenario_DataGridView, 0, mGekozen_Scenario_Id.ToString());
				Util.DataGridViewSetCurrentRow(mActive_Scenario_DataGridView, Index);
			}
		}
		private void ToonScenariosN1()
		{
			// The existing-management-scenario flag is passed to the loader together with the
			// decision level, 1 here and 2 in ToonScenariosN2.
			bool isBestaandBeheerPlan = Parameters.ExistingManagementScenario;

			Scenarios scenarios = new Scenarios();
			scenarios.LoadScenariosFromDatabase(1,isBestaandBeheerPlan);
			scenarios.ShowScenariosInDataGrid(uxScenarioN1DataGridView, false);
		}
		private void ToonScenariosN2()
		{
			bool isBestaandBeheerPlan = Parameters.ExistingManagementScenario;

			Scenarios scenarios = new Scenarios();
			scenarios.LoadScenariosFromDatabase(2, isBestaandBeheerPlan);
			scenarios.ShowScenariosInDataGrid(uxScenarioN2DataGridView, false);
		}
		private void Set_Gekozen_Scenario()
		{
			int Index = Util.DataGridViewCurrentRow(mActive_Scenario_DataGridView);
			// Requires the active grid to have a current row; the cells are read by their database
			// column names.
			mGekozen_Scenario_Id = Convert.ToInt32(mActive_Scenario_DataGridView.Rows[Index].Cells["sce_id"].Value);
			mGekozen_Scenario_Naam = mActive_Scenario_DataGridView.Rows[Index].Cells["sce_name"].Value.ToString();
			mGekozen_Scenario_Beslissingsniveau = Convert.ToInt32(mActive_Scenario_DataGridView.Rows[Index].Cells["sce_decision_making_level"].Value);

			DataSim4Tree.Instance.SwitchPixelTable(Convert.ToInt32(mActive_Scenario_DataGridView.Rows[Index].Cells["sce_start_year"].Value));
			// Only the first run of digits in the region-year text is parsed, so a value such as
			// "Zuid 2010" gives 2010.
			DataSim4Tree.Instance.SwitchYieldTableOfSpecificYear(Int32.Parse(System.Text.RegularExpressions.Regex.Match(mActive_Scenario_DataGridView.Rows[Index].Cells["sce_yieldtable_region_year"].Value.ToString(), @"\d+").Value));
			// load first the existing models - species - derivatives
			DataSim4Tree.Instance.LoadModel_Species_And_Model_Species_Derivative();
		}

		private void uxOKToolStripButton_Click(object sender, EventArgs e)
		{
			// The OK button and a double-click on either grid share the same path.
			SetGekozenScenarioEnRetourneer();
		}

		private void uxCloseToolStripButton_Click(object sender, EventArgs e)
		{
			// Cancelling leaves the chosen-scenario fields as they were.
			DialogResult = DialogResult.Cancel;
		}

		private void uxCopyGridToClipboardToolStripButton_Click(object sender, EventArgs e)
		{
            this.Cursor = Cursors.WaitCursor;
			// DoEvents lets the wait cursor appear before the copy occupies the UI thread.
			Application.DoEvents();
			Util.DataGridViewCopyToClipboard(mActive_Scenario_DataGridView);
			Application.DoEvents();
			this.Cursor = Cursors.Default;
		}


		/// <summary>
		/// Null until ToonScenarios first calls the tab handler; every toolbar action reads it.
		/// </summary>
		private DataGridView mActive_Scenario_DataGridView;
		private void uxMainTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (uxMainTabControl.SelectedTab == uxN1TabPage)
			{
				mActive_Scenario_DataGridView = uxScenarioN1DataGridView;
			}
			else
			{
				mActive_Scenario_DataGridView = uxScenarioN2DataGridView;
			}
			// Each of the five buttons is enabled only when the active grid has rows, so an empty
			// N2 tab disables them all.
			uxVerwijderToolStripButton.Enabled = uxOKToolStripButton.Enabled = uxCopyGridToClipboardToolStripButton.Enabled = uxWijzigNaamToolStripButton.Enabled = uxWijzigBeschrijvingToolStripButton.Enabled = (mActive_Scenario_DataGridView.RowCount > 0);
		}

        private void uxWijzigNaamToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            // Reads the current row first, which also switches the pixel and yield tables as a
            // side effect.
            Set_Gekozen_Scenario();
            string Naam = mGekozen_Scenario_Naam;
            if (Util.InputBox("Geef scenario een nieuwe naam", "Nieuwe scenarionaam:", ref Naam, Config.Instance.Application_Language, false) == DialogResult.OK)
            {
                // An unchanged name skips the database write and the reload.
                if (Naam != mGekozen_Scenario_Naam)
                {
                    bool Ok = DataSim4Tree.Instance.ScenarioUpdateName(mGekozen_Scenario_Id, Naam);
                    // The grids are reloaded even when the update failed, and only then is the
                    // error shown.
                    ToonScenarios();
                    if (!Ok)
                    {
                        this.Cursor = Cursors.Default;
                        new B2BMessageBox("Error: probleem bij het update.").ToonError();
                    }
                }
            }
        }

        private void uxWijzigBeschrijvingToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            Set_Gekozen_Scenario();
            int Index = Util.DataGridViewCurrentRow(mActive_Scenario_DataGridView);
            // The description is not kept in a field, so it is read from the current row here.
            string Beschrijving = mActive_Scenario_DataGridView.Rows[Index].Cells["sce_description"].Value.ToString();
            string NieuwBeschrijving = Beschrijving;
            if (Util.InputBox("Geef nieuwe scenariobeschrijving", "Nieuwe beschrijving voor '" + mGekozen_Scenario_Naam + "':", ref NieuwBeschrijving, Config.Instance.Application_Language, true) == DialogResult.OK)
            {
                if (NieuwBeschrijving != Beschrijving)
                {
                    bool Ok = DataSim4Tree.Instance.ScenarioUpdateDescription(mGekozen_Scenario_Id, NieuwBeschrijving);
                    ToonScenarios();
                    if (!Ok)
                    {
                        this.Cursor = Cursors.Default;
                        new B2BMessageBox("Error: probleem bij het update.").ToonError();
                    }
                }
            }
        }

		private void uxVerwijderToolStripButton_Click(object sender, EventArgs e)
		{
            Cursor = Cursors.Default;
			Set_Gekozen_Scenario();
            if (new B2BMessageBox("Scenario '" + mGekozen_Scenario_Naam + "' verwijderen?").ToonVraag() == DialogResult.Yes)
			{
				// The delete passes the decision level as well as the id.
				bool Ok = DataSim4Tree.Instance.ScenarioDelete(mGekozen_Scenario_Id, mGekozen_Scenario_Beslissingsniveau);
				ToonScenarios();
				if (!Ok)
				{
					this.Cursor = Cursors.Default;
					new B2BMessageBox("Error: probleem bij het verwijderen.").ToonError();
				}
			}
		}

        private void uxImporteer_Click(object sender, EventArgs e)
        {
            OpenFileDialog dia = new OpenFileDialog() { Filter = "CSV Files (*.csv) | *.csv" };
            if (dia.ShowDialog() == DialogResult.OK)
            {
                pnlImportScenario.Visible = true;
                string scenarioString = File.ReadAllText(dia.FileName);

                // A file without the marker "VERSIE" plus newline gives a single element and is
                // rejected as too old.
                string[] scenarioArray = scenarioString.Split(new[] {@"VERSIE" + "\n" }, StringSplitOptions.None);
                // scenario from an older version without version marker
                if (scenarioArray.Length == 1)
                {
					new B2BMessageBox("U laadt een scenario uit een oudere Sim4Tree versie.\nDeze is niet meer compatibel met de huidige versie.").ToonWaarschuwing();
					return;
				}

                if (scenarioArray.Length > 1)
                {
                    // The text after the first marker is parsed as the scenario's database version
                    // and compared with the current database version; a lower scenario version is
                    // refused, while an equal or higher one is imported.
                    DatabaseVersion databaseVersieScenario = new DatabaseVersion(scenarioArray[1]);
                    DatabaseVersion databaseVersieHuidig = new DatabaseVersion(new LaadHuidigeDatabaseVersie().Laad());

                    if(databaseVersieScenario < databaseVersieHuidig)
                    {
						new B2BMessageBox("U laadt een scenario uit Sim4Tree versie " + databaseVersieScenario.ToString() + " en deze is niet meer compatibel met versie " + databaseVersieHuidig.ToString() + ".").ToonWaarschuwing();
						return;
					}
                }
                
                // The full file text, marker included, goes to the importer together with the
                // progress bar and both grids.
                Sim4Tree.Classes.Utils.ScenarioActies.ImportScenario importScenario = new ImportScenario(scenarioString, barImportScenario, uxScenarioN1DataGridView, uxScenarioN2DataGridView);
                if (importScenario.Import())
                {
                    // The progress panel is hidden only when the import reports success.
                    pnlImportScenario.Visible = false;
                }
                // Copied whatever Import returned.
                IsBos = importScenario.IsBos;
            }
        }

		private void uxScenarioN1DataGridView_DoubleClick(object sender, EventArgs e)
		{
			SetGekozenScenarioEnRetourneer();
		}

		private void SetGekozenScenarioEnRetourneer()
		{
			// With an empty active grid nothing is chosen and DialogResult is not set.
			if (mActive_Scenario_DataGridView.RowCount == 0)
				return;
			Set_Gekozen_Scenario();
			DialogResult = DialogResult.OK;
		}

		private void uxScenarioN2DataGridView_DoubleClick(object sender, EventArgs e)
		{
			this.SetGekozenScenarioEnRetourneer();
		}
	}
}
