/*
 * Shows and edits the cost and benefit amounts used by the simulation: annual costs, technical
 * costs per tree species, trunk wood benefits per species, subsidies, other benefits and a
 * discount rate. LoadData reads each database table into a DataTable, binds it to its grid through
 * a BindingSource, sets up the columns and fills the two species combo boxes that filter the
 * per-species grids. Edits stay in the DataTables until Bewaar_Data writes tracked deletions,
 * added rows and modified rows back as SQL and calls AcceptChanges. Bewaar_Data runs when the form
 * closes, after every delete and from SaveParameters, and any write it makes sets
 * Parameters.SimulatieUitgevoerd to false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Database.Bewaren;
using Util_Library;

namespace Sim4Tree.Forms
{
	public partial class frmKostenBatenBedragen : frmWizard
	{
		/// <summary>
		/// Upper limit on the total row count of the annual cost table, predefined rows included.
		/// With 10 rows loaded, the add button only shows a warning.
		/// </summary>
		private const int KOSTEN_JAARLIJKS_NEXT_ID_MAX = 10;
		/// <summary>
		/// Same kind of limit for the other-benefits table, counted over all its rows.
		/// </summary>
		private const int BATEN_ANDERE_NEXT_ID_MAX = 10;

		/// <summary>
		/// Ids of annual cost rows removed from the grid. Bewaar_Data turns them into one DELETE
		/// and then clears the list. Removed rows are not seen by GetChanges for Added or Modified,
		/// so this list is the only way their deletion reaches the database.
		/// </summary>
		private List<int> mKostenJaarlijks_Deleted_Ids_List { get; set; } = new List<int>();

		private DataTable mKostenJaarlijks_DataTable = null;
		private BindingSource mKostenJaarlijks_BindingSource = new BindingSource();
		/// <summary>
		/// cog_id for the next added annual cost. It is seeded from DataUtil.GetNewId on the loaded
		/// table and raised by one after each added row.
		/// </summary>
		private int mKostenJaarlijks_Next_Id = 0;
		/// <summary>
		/// Viewing order for the next added annual cost: GetNewId on cog_viewing_order plus 9, then
		/// plus 10 per added row. For instance, if GetNewId yields 31, the first new row gets 40
		/// and the next one 50.
		/// </summary>
		private int mKostenJaarlijks_Next_Viewing_Order = 0;

		private DataTable mKostenTechnisch_DataTable = null;
		private BindingSource mKostenTechnisch_BindingSource = new BindingSource();

		/// <summary>
		/// Links each species that has technical cost records to species without records of their
		/// own. It is not bound to a grid; SpeciesDerivativeShow reads it to list those species.
		/// </summary>
		private DataTable mSpeciesDerivative_DataTable = null;

		private DataTable mBatenStamhout_DataTable = null;
		private BindingSource mBatenStamhout_BindingSource = new BindingSource();

		private DataTable mBatenSubsidie_DataTable = null;
		private BindingSource mBatenSubsidie_BindingSource = new BindingSource();

		private DataTable mBatenAndere_DataTable = null;
		private BindingSource mBatenAndere_BindingSource = new BindingSource();
		/// <summary>
		/// Ids of removed other-benefit rows, handled by Bewaar_Data in the same way as the annual
		/// cost list.
		/// </summary>
		private List<int> mBatenAndere_Deleted_Ids_List = new List<int>();
		/// <summary>
		/// Next beg_id, seeded and raised like the annual cost id.
		/// </summary>
		private int mBatenAndere_Next_Id = 0;
		/// <summary>
		/// Next beg_viewing_order: GetNewId plus 9, then plus 10 for each added row.
		/// </summary>
		private int mBatenAndere_Next_Viewing_Order = 0;

		/// <summary>
		/// When true, ConfigureUI skips LoadData and LoadParameters, so every DataTable field stays
		/// null and the grids stay empty.
		/// </summary>
		public bool SkipData = false;

		public frmKostenBatenBedragen() : this(false) { }

		public frmKostenBatenBedragen(bool skipData)
		{
			// Set before ConfigureUI runs, because ConfigureUI reads it to decide whether to load
			// data.
			SkipData = skipData;

			InitializeComponent();

			ConfigureUI();
		}

		private void ConfigureUI()
		{
			// Sets the step title in the wizard tool strip.
			uxStapTitelToolStripTextBox.Text = "Wat-indien vraag stap5: Kosten/Baten";

			// Calls the handler directly so the tab control and the three buttons match the
			// checkbox before any data is loaded. LoadParameters may change Checked later, which
			// raises the event again.
			uxKostenBatenBerekenTijdensSimulatieCheckBox_CheckedChanged(null, null);

			uxToolStripButtonSaveScenario.Enabled = true;

			uxBatenSubsidieToolStrip.Visible = true;
			uxBatenAndereToolStrip.Visible = true;

			// Data is loaded before parameters, so when LoadParameters sets the checkbox the grids
			// are already filled.
			if (!SkipData)
			{
				LoadData();

				LoadParameters();
			}

			// Adds the scenario name from Parameters to the form caption.
			Text = Text + " - Scenario: " + Parameters.ScenarioNaam;
		}

		#region Parameters

		/// <summary>
		/// Writes pending grid edits to the database first. It then stores the checkbox and
		/// discount rate in Parameters. When cost-benefit is enabled, it also stores a text copy of
		/// all tables.
		/// </summary>
		protected override void SaveParameters()
		{
			Bewaar_Data();

			Parameters.KostenBatenBereken = uxKostenBatenBerekenTijdensSimulatieCheckBox.Checked;
			// The NumericUpDown gives a decimal. It has one decimal place and a range from 0 to
			// 10, set in the designer. It is stored as a double percentage.
			Parameters.Disconteringsvoet = Convert.ToDouble(uxDisconteringsvoetNumericUpDown.Value);
			if (Parameters.KostenBatenBereken)
			{
				// The copy handler clears both species filters before copying, so the text holds
				// the rows of every species. It then restores the filters.
				uxCopyTabelsButton_Click(null, null);
				// The clipboard is the transfer buffer. Its text gets a tab-separated discount
				// rate line appended, for example "Disconteringsvoet:\t2.5\t%".
				Parameters.KostenBatenBedragen = Clipboard.GetText() + Util.NL() + "Disconteringsvoet:" + "\t" + Parameters.Disconteringsvoet.ToString() + "\t" + "%" + Util.NL();
				Application.DoEvents();
				// Empties the clipboard after reading, so the tables copied for this step are not
				// left there.
				Clipboard.Clear();
			}
			else
			{
				// Fixed text stored in place of the tables when no cost-benefit calculation is
				// requested.
				Parameters.KostenBatenBedragen = "Er werden geen kosten-baten berekend tijdens de simulatie.";
			}
		}

		protected override void LoadParameters()
		{
			// Restores the form size and position kept in Parameters.
			Size = Parameters.FormSize;
			Location = Parameters.FormLocation;
			uxKostenBatenBerekenTijdensSimulatieCheckBox.Checked = Parameters.KostenBatenBereken;
			// The NumericUpDown setter throws when the stored rate falls outside the range of 0 to
			// 10 set in the designer.
			uxDisconteringsvoetNumericUpDown.Value = Convert.ToDecimal(Parameters.Disconteringsvoet);
		}

		#endregion

		/// <summary>
		/// Shows the tab control, the copy button and both configuration buttons only while the
		/// checkbox is ticked. Saving and loading also reach the database through SaveParameters
		/// and FormClosing.
		/// </summary>
		private void uxKostenBatenBerekenTijdensSimulatieCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			uxKostenBatenTabControl.Visible = uxKostenBatenBerekenTijdensSimulatieCheckBox.Checked;
			uxCopyTabelsButton.Visible = uxKostenBatenBerekenTijdensSimulatieCheckBox.Checked;
			BewaarKostenBatenButton.Visible = uxKostenBatenBerekenTijdensSimulatieCheckBox.Checked;
			LaadKostenBatenButton.Visible = uxKostenBatenBerekenTijdensSimulatieCheckBox.Checked;
		}

		/// <summary>
		/// Filter de tab Kosten op "cost_technical_species" en True = filter alle rijen waarvoor "cts_species_id" niet gelijk is aan 'param_species_id'
		/// </summary>
		/// <param name="filter_on">Indien True dan wordt er gefilterd op 'filter'</param>
		/// <param name="filter">SQL where filter</param>
		private void KostenTechnisch_Filter(bool filter_on, string filter = "")
		{
			// The filter string is applied as a BindingSource.Filter expression on the DataTable's
			// view, so column names from the query are used directly.
			if (filter_on)
			{
				mKostenTechnisch_BindingSource.Filter = filter;
				// With a single species shown, the species name column is redundant. It is shrunk
				// to its minimum width, hidden, and the grid is narrowed to 880.
				uxKostenTechnischDataGridView.Columns["spc_name_nl"].Width = uxKostenTechnischDataGridView.Columns["spc_name_nl"].MinimumWidth;
				uxKostenTechnischDataGridView.Columns["spc_name_nl"].Visible = false;
				uxKostenTechnischDataGridView.Width = 880;
			}
			else
			{
				mKostenTechnisch_BindingSource.Filter = "";
				// With all species shown, the name column comes back at 150 wide and the grid
				// grows by the same amount: 880 + 150 = 1030.
				uxKostenTechnischDataGridView.Columns["spc_name_nl"].Width = 150;
				uxKostenTechnischDataGridView.Columns["spc_name_nl"].Visible = true;
				uxKostenTechnischDataGridView.Width = 1030;
			}
		}

		/// <summary>
		/// Filter de tab Baten/opbrengsten Stamhout op "benefit_trunk_woud_species" en True = filter alle rijen waarvoor "btws_species_id" niet gelijk is aan 'param_species_id'
		/// </summary>
		/// <param name="filter_on">Indien True dan wordt er gefilterd op 'filter'</param>
		/// <param name="filter">SQL where filter</param>
		private void BatenStamhout_Filter(bool filter_on, string filter = "")
		{
			if (filter_on)
			{
				mBatenStamhout_BindingSource.Filter = filter;
				// The same narrowing as for technical costs: 300 wide for one species, 300 + 150 =
				// 450 with the name column for all species.
				uxBatenStamhoutDataGridView.Columns["spc_name_nl"].Width = uxBatenStamhoutDataGridView.Columns["spc_name_nl"].MinimumWidth;
				uxBatenStamhoutDataGridView.Columns["spc_name_nl"].Visible = false;
				uxBatenStamhoutDataGridView.Width = 300;
			}
			else
			{
				mBatenStamhout_BindingSource.Filter = "";
				uxBatenStamhoutDataGridView.Columns["spc_name_nl"].Width = 150;
				uxBatenStamhoutDataGridView.Columns["spc_name_nl"].Visible = true;
				uxBatenStamhoutDataGridView.Width = 450;
			}
		}

		private void uxCopyTabelsButton_Click(object sender, EventArgs e)
		{
			// The wait cursor and DoEvents let the cursor change show before the copy, which may
			// take a while.
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();
			// Both filters are lifted so the copy covers every species, not only the selected one.
			KostenTechnisch_Filter(false);
			BatenStamhout_Filter(false);
			var sources = MaakSources();
			var namen = MaakNamen();
			// Copies the four grids from MaakSources with their headings from MaakNamen.
			Util.DataGridViewCopyToClipboard(sources, namen, true, 3);
			// A null sender makes the combo handler reapply the selection of both combo boxes,
			// which restores the filters lifted above.
			uxKostenTechnischSoortComboBox_SelectedIndexChanged(null, null);
			Application.DoEvents();
			Cursor = Cursors.Default;
		}

		private List<DataGridView> MaakSources()
		{
			// The subsidies grid is left out. This same list is passed to the copy,
			// save-configuration and load-configuration routines, so they all see the same grids
			// in the same order.
			return new List<DataGridView> { uxKostenTechnischDataGridView, uxKostenJaarlijksDataGridView, uxBatenStamhoutDataGridView, uxBatenAndereDataGridView };
		}
		
		private List<string> MaakNamen()
		{
			// Built in the same order as MaakSources, one name per grid. The trunk wood name joins
			// its two labels into "Stamhout per boomsoort:".
			return new List<string> { uxKostenTechnischLabel1.Text.Trim(), uxKostenJaarlijksLabel.Text.Trim(), uxBatenStamhoutLabel1.Text.Trim() + " " + uxBatenStamhoutLabel2.Text.Trim(), uxBatenAndereLabel.Text.Trim() };
		}

		/// <summary>
		/// Stel opmaak van datagridview kolom in (vnl. ReadOnly)
		/// </summary>
		/// <param name="dgv">Betreffende datagridview</param>
		/// <param name="fieldname">De naam van de tabel kolom (in de datagridview zijn dit de kolomnamen)</param>
		/// <param name="visible">Indien True, zichtbaar</param>
		/// <param name="headerText">Kolomkop</param>
		/// <param name="width">Breedte van de kolom (pp)</param>
		/// <param name="readOnly">Alleen leesbaar</param>
		/// <param name="format">Celformat</param>
		/// <param name="alignment">uitlijning</param>
		private void SetColumn(DataGridView dgv, string fieldname, bool visible, string headerText = "", int width = int.MinValue, bool readOnly = true, String format = "", DataGridViewContentAlignment alignment = DataGridViewContentAlignment.MiddleLeft)
		{
			// The columns are looked up by the field names of the SELECT in LoadData. The name
			// indexer returns null for an unknown name, so a renamed query column fails with a
			// null reference here, which the catch in LoadData reports.
			dgv.Columns[fieldname].Visible = visible;
			dgv.Columns[fieldname].HeaderText = headerText.Trim();
			dgv.Columns[fieldname].ReadOnly = readOnly;

			// A hidden column, or one given no width, is set to the smallest width allowed.
			if (visible && width != int.MinValue)
			{
				dgv.Columns[fieldname].Width = width;
			}
			else
			{
				dgv.Columns[fieldname].Width = dgv.Columns[fieldname].MinimumWidth;
			}

			// Format strings such as "C2" show the value as currency with two decimals in the
			// current culture.
			dgv.Columns[fieldname].DefaultCellStyle.Format = format;
			dgv.Columns[fieldname].DefaultCellStyle.Alignment = alignment;
			// Wrapping lets long descriptions span several lines within the fixed column widths.
			dgv.Columns[fieldname].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
		}

		private void LoadData()
		{
			try
			{
				// Called on the shared DataSim4Tree instance before any table is queried. The add
				// handler for other benefits later reads KostenBatenMoment_Full_DataTable from
				// that same instance.
				DataSim4Tree.Instance.KostenBaten_Load_All();

				// *************************************
				// cost_annual
				// *************************************

				string query = "SELECT cog_id, cog_viewing_order, cog_user_defined, cog_enable, cog_description_nl, cog_cost_amount" + Util.NL() +
							   "FROM cost_annual" + Util.NL() +
							   "ORDER BY cog_viewing_order";
				// All columns are taken from cost_annual only, so each grid row maps one-to-one
				// onto a database row, keyed by cog_id.
				mKostenJaarlijks_DataTable = DataUtil.Instance.ExecuteSimpleQuery("cost_annual", query);

				mKostenJaarlijks_BindingSource.DataSource = mKostenJaarlijks_DataTable;
				DataUtil.Instance.LoadDataGridView(uxKostenJaarlijksDataGridView, mKostenJaarlijks_BindingSource);

				// The next id and viewing order are computed from the rows just loaded, so ids
				// given out on this form continue after the highest stored ones.
				mKostenJaarlijks_Next_Id = DataUtil.Instance.GetNewId(mKostenJaarlijks_DataTable, "cog_id");
				mKostenJaarlijks_Next_Viewing_Order = DataUtil.Instance.GetNewId(mKostenJaarlijks_DataTable, "cog_viewing_order") + 9;

				SetColumn(uxKostenJaarlijksDataGridView, "cog_id", false);
				SetColumn(uxKostenJaarlijksDataGridView, "cog_viewing_order", false);
				SetColumn(uxKostenJaarlijksDataGridView, "cog_user_defined", false);
				// Only Actief and the amount are editable. The description can be set only through
				// the add button, and Bewaar_Data updates only these two columns.
				SetColumn(uxKostenJaarlijksDataGridView, "cog_enable", true, "Actief", 50, false);
				SetColumn(uxKostenJaarlijksDataGridView, "cog_description_nl", true, "Omschrijving", 190);
				SetColumn(uxKostenJaarlijksDataGridView, "cog_cost_amount", true, "Bedrag (€/ha/jaar)", 150, false, "C2", DataGridViewContentAlignment.MiddleRight);
				uxKostenJaarlijksDataGridView.Columns[0].Visible = false;

				//*************************************
				// cost_technical_species
				//*************************************

				query = "SELECT cts_id, cts_species_id, spc_name_nl, cts_enable, cot_description_nl, mms_long_description_nl, cts_cost_amount, cbm_description_nl, cts_moment_parameter" + Util.NL() +
						"FROM cost_technical_species" + Util.NL() +
						" INNER JOIN cost_technical ON (cost_technical_species.cts_cost_technical_id = cost_technical.cot_id)" + Util.NL() +
						" INNER JOIN cost_benefit_moment ON (cost_technical_species.cts_cost_benefit_moment_id = cost_benefit_moment.cbm_id)" + Util.NL() +
						" INNER JOIN species ON (cost_technical_species.cts_species_id = species.spc_id)" + Util.NL() +
						" LEFT OUTER JOIN model_management_scenario ON (cost_technical_species.cts_model_management_scenario_id = model_management_scenario.mms_id)" + Util.NL() +
						"ORDER BY spc_name_nl, cot_viewing_order, mms_long_description_nl, cot_description_nl";
				// Inner joins drop technical cost rows that lack a matching cost item, moment or
				// species. The left join keeps rows without a management scenario, whose Beheer
				// cell is then empty.
				mKostenTechnisch_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_cost_technical", query);

				mKostenTechnisch_BindingSource.DataSource = mKostenTechnisch_DataTable;
				DataUtil.Instance.LoadDataGridView(uxKostenTechnischDataGridView, mKostenTechnisch_BindingSource);

				SetColumn(uxKostenTechnischDataGridView, "cts_id", false);
				SetColumn(uxKostenTechnischDataGridView, "cts_species_id", false);
				// The species column starts hidden. KostenTechnisch_Filter shows it only when all
				// species are listed.
				SetColumn(uxKostenTechnischDataGridView, "spc_name_nl", false, "Boomsoort");
				// Editable here are Actief, the amount and the moment parameter; these are the
				// three columns Bewaar_Data writes back.
				SetColumn(uxKostenTechnischDataGridView, "cts_enable", true, "Actief", 50, false);
				SetColumn(uxKostenTechnischDataGridView, "cot_description_nl", true, "Omschrijving", 235);
				SetColumn(uxKostenTechnischDataGridView, "mms_long_description_nl", true, "Beheer", 150);
				SetColumn(uxKostenTechnischDataGridView, "cts_cost_amount", true, "Bedrag (€/ha)", 150, false, "C2", DataGridViewContentAlignment.MiddleRight);
				SetColumn(uxKostenTechnischDataGridView, "cbm_description_nl", true, "Tijdstip", 130);
				SetColumn(uxKostenTechnischDataGridView, "cts_moment_parameter", true, "Tijdstipparameter", 130, false, "", DataGridViewContentAlignment.MiddleRight);
				uxKostenTechnischDataGridView.Columns[0].Visible = false;

				// *************************************
				// cost_benefit_species_derivative
				// *************************************

				query = "SELECT cbsd_species_id_with_records, cbsd_species_id_without_records, spc_name_nl" + Util.NL() +
						"FROM cost_benefit_species_derivative" + Util.NL() +
						" INNER JOIN species ON (cost_benefit_species_derivative.cbsd_species_id_without_records = species.spc_id)" + Util.NL() +
						"ORDER BY cbsd_species_id_with_records, spc_name_nl";
				// Ordered by the species with records and then by name, so SpeciesDerivativeShow
				// gets the names in alphabetical order per species.
				mSpeciesDerivative_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_cost_benefit_species_derivative", query);

				// *************************************
				// benefit_trunk_woud_species
				// *************************************

				query = "SELECT btws_id, btws_species_id, spc_name_nl, dmc_description_nl, btws_benefit_amount" + Util.NL() +
						"FROM benefit_trunk_woud_species" + Util.NL() +
						" INNER JOIN diameter_class ON (benefit_trunk_woud_species.btws_diameter_class_id = diameter_class.dmc_id)" + Util.NL() +
						" INNER JOIN species ON (benefit_trunk_woud_species.btws_species_id = species.spc_id)" + Util.NL() +
						"ORDER BY spc_name_nl, btws_diameter_class_id";
				// Only the amount per diameter class is editable; Bewaar_Data writes nothing else
				// for this table.
				mBatenStamhout_DataTable = Util_Library.DataUtil.Instance.ExecuteSimpleQuery("vi_benefit_trunk_woud_species", query);

				mBatenStamhout_BindingSource.DataSource = mBatenStamhout_DataTable;
				DataUtil.Instance.LoadDataGridView(uxBatenStamhoutDataGridView, mBatenStamhout_BindingSource);

				SetColumn(uxBatenStamhoutDataGridView, "btws_id", false);
				SetColumn(uxBatenStamhoutDataGridView, "btws_species_id", false);
				SetColumn(uxBatenStamhoutDataGridView, "spc_name_nl", false, "Boomsoort");
				SetColumn(uxBatenStamhoutDataGridView, "dmc_description_nl", true, "Diameter", 130);
				SetColumn(uxBatenStamhoutDataGridView, "btws_benefit_amount", true, "Bedrag (€/m3)", 130, false, "C2", DataGridViewContentAlignment.MiddleRight);
				uxBatenStamhoutDataGridView.Columns[0].Visible = false;

				//*************************************
				// benefit_subsidies
				//*************************************

				query = "SELECT bes_id, bes_info_url_nl, bes_enable, bes_description_nl, bes_benefit_amount_description, bes_cdb_condition, cbm_description_nl" + Util.NL() +
						"FROM benefit_subsidies" + Util.NL() +
						" INNER JOIN cost_benefit_moment ON (benefit_subsidies.bes_cost_benefit_moment_id = cost_benefit_moment.cbm_id)" + Util.NL() +
						"ORDER BY bes_viewing_order, bes_description_nl";
				// The subsidies grid and its label are hidden in the designer, yet the table is
				// still loaded and saved. Only Actief and the CDB condition are editable.
				mBatenSubsidie_DataTable = Util_Library.DataUtil.Instance.ExecuteSimpleQuery("vi_benefit_subsidies", query);

				mBatenSubsidie_BindingSource.DataSource = mBatenSubsidie_DataTable;
				DataUtil.Instance.LoadDataGridView(uxBatenSubsidieDataGridView, mBatenSubsidie_BindingSource);

				SetColumn(uxBatenSubsidieDataGridView, "bes_id", false);
				SetColumn(uxBatenSubsidieDataGridView, "bes_info_url_nl", false);
				SetColumn(uxBatenSubsidieDataGridView, "bes_enable", true, "Actief", 50, false);
				SetColumn(uxBatenSubsidieDataGridView, "bes_description_nl", true, "Omschrijving", 435);
				SetColumn(uxBatenSubsidieDataGridView, "bes_benefit_amount_description", true, "Bedrag", 150);
				// bes_cdb_condition is a boolean column, so the grid shows it as a checkbox that
				// the user can toggle.
				SetColumn(uxBatenSubsidieDataGridView, "bes_cdb_condition", true, "CDB geldig", 90, false);
				SetColumn(uxBatenSubsidieDataGridView, "cbm_description_nl", true, "Tijdstip", 130);
				uxBatenSubsidieDataGridView.Columns[0].Visible = false;

				//*************************************
				// benefit_other
				//*************************************

				query = "SELECT beg_id, beg_viewing_order, beg_user_defined, beg_percentage_usable, beg_percentage_max, beg_cost_benefit_moment_id, beg_enable, beg_description_nl, beg_benefit_amount, beg_benefit_amount_measurement_unit_nl, cbm_description_nl, beg_moment_parameter, beg_remark, beg_percentage" + Util.NL() +
						"FROM benefit_other" + Util.NL() +
						" INNER JOIN cost_benefit_moment ON (benefit_other.beg_cost_benefit_moment_id = cost_benefit_moment.cbm_id)" + Util.NL() +
						"ORDER BY beg_viewing_order, beg_description_nl";
				// The hidden flag columns are fetched for the grid's own use: RowEnter reads
				// beg_user_defined and beg_percentage_usable, and the percentage button reads
				// beg_percentage_max.
				mBatenAndere_DataTable = Util_Library.DataUtil.Instance.ExecuteSimpleQuery("vi_benefit_other", query);

				mBatenAndere_BindingSource.DataSource = mBatenAndere_DataTable;
				DataUtil.Instance.LoadDataGridView(uxBatenAndereDataGridView, mBatenAndere_BindingSource);

				mBatenAndere_Next_Id = DataUtil.Instance.GetNewId(mBatenAndere_DataTable, "beg_id");
				mBatenAndere_Next_Viewing_Order = DataUtil.Instance.GetNewId(mBatenAndere_DataTable, "beg_viewing_order") + 9;

				SetColumn(uxBatenAndereDataGridView, "beg_id", false);
				SetColumn(uxBatenAndereDataGridView, "beg_viewing_order", false);
				SetColumn(uxBatenAndereDataGridView, "beg_user_defined", false);
				SetColumn(uxBatenAndereDataGridView, "beg_percentage_usable", false);
				SetColumn(uxBatenAndereDataGridView, "beg_percentage_max", false);
				SetColumn(uxBatenAndereDataGridView, "beg_cost_benefit_moment_id", false);
				SetColumn(uxBatenAndereDataGridView, "beg_enable", true, "Actief", 50, false);
				SetColumn(uxBatenAndereDataGridView, "beg_description_nl", true, "Omschrijving", 195);
				// The header text contains "Bedrag", so CellValidating refuses an empty value in
				// this column, as for every amount column.
				SetColumn(uxBatenAndereDataGridView, "beg_benefit_amount", true, "Bedrag", 120, false, "C2", DataGridViewContentAlignment.MiddleRight);
				SetColumn(uxBatenAndereDataGridView, "beg_benefit_amount_measurement_unit_nl", true, "Eenheid", 100);
				SetColumn(uxBatenAndereDataGridView, "cbm_description_nl", true, "Tijdstip", 150);
				SetColumn(uxBatenAndereDataGridView, "beg_moment_parameter", true, "Tijdstipparameter", 130, false, "", DataGridViewContentAlignment.MiddleRight);
				SetColumn(uxBatenAndereDataGridView, "beg_remark", true, "Opmerkingen", 185);
				// Read-only in the grid. The percentage button writes this cell directly, after
				// its own range check.
				SetColumn(uxBatenAndereDataGridView, "beg_percentage", true, "Percentage", 95, true, "", DataGridViewContentAlignment.MiddleRight);
				uxBatenAndereDataGridView.Columns[0].Visible = false;

				// *************************************
				// vul combos
				// *************************************

				query = "SELECT cts_species_id, spc_name_nl" + Util.NL() +
						"FROM cost_technical_species" + Util.NL() +
						" INNER JOIN species ON (cost_technical_species.cts_species_id = species.spc_id)" + Util.NL() +
						"GROUP BY cts_species_id, spc_name_nl" + Util.NL() +
						"ORDER BY spc_name_nl";
				// Lists each species that has technical cost rows once, for the filter combo box.
				DataTable kosten_technisch_species_data_table = DataUtil.Instance.ExecuteSimpleQuery("vi_cost_technical", query);
				// The appended row with id -1 stands for all species. The combo handler lifts the
				// filter on that value.
				kosten_technisch_species_data_table.Rows.Add(-1, "Alle boomsoorten");
				DataUtil.Instance.LoadComboBox(uxKostenTechnischSoortComboBox, kosten_technisch_species_data_table, false, false);
				// Always true after the row added above. Setting index 0 raises
				// SelectedIndexChanged, which applies the first entry's filter to the grid.
				if (kosten_technisch_species_data_table.Rows.Count > 0)
				{
					uxKostenTechnischSoortComboBox.SelectedIndex = 0;
				}

				query = "SELECT btws_species_id, spc_name_nl" + Util.NL() +
						"FROM benefit_trunk_woud_species" + Util.NL() +
						" INNER JOIN species ON (benefit_trunk_woud_species.btws_species_id = species.spc_id)" + Util.NL() +
						"GROUP BY btws_species_id, spc_name_nl" + Util.NL() +
						"ORDER BY spc_name_nl";
				DataTable opbrengsten_stamhout_species_data_table = DataUtil.Instance.ExecuteSimpleQuery("vi_benefit_trunk_woud_species", query);
				// Same "all species" entry with id -1 for the trunk wood combo box.
				opbrengsten_stamhout_species_data_table.Rows.Add(-1, "Alle boomsoorten");
				DataUtil.Instance.LoadComboBox(uxBatenStamhoutSoortComboBox, opbrengsten_stamhout_species_data_table, false, false);
				if (opbrengsten_stamhout_species_data_table.Rows.Count > 0)
				{
					uxBatenStamhoutSoortComboBox.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				// On any failure the form stays open with whatever tables were loaded up to that
				// point.
				Cursor = Cursors.Default;
				MessageBox.Show("Error: probleem bij het lezen van de kosten-baten." + Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Every close path saves pending edits. The close is never cancelled, even when saving
		/// fails.
		/// </summary>
		private void frmKostenBatenBedragen_FormClosing(object sender, FormClosingEventArgs e)
		{
			Bewaar_Data();
		}

		private void Bewaar_Data()
		{
			try
			{
				// Shows a wait cursor while the database statements run.
				Cursor = Cursors.WaitCursor;
				Application.DoEvents();

				// *************************************
				// cost_annual
				// *************************************

				uxKostenJaarlijksDataGridView.EndEdit();
				// Ending the edit on both the grid and the BindingSource pushes a cell still being
				// edited into the DataTable, so GetChanges sees it.
				mKostenJaarlijks_BindingSource.EndEdit();

				// GetChanges returns null when no row has that state. Both sets are taken before
				// any statement runs.
				DataTable data_table_added = mKostenJaarlijks_DataTable.GetChanges(DataRowState.Added);
				DataTable data_table_modified = mKostenJaarlijks_DataTable.GetChanges(DataRowState.Modified);

				// Deletes run first, as one statement with an IN list, e.g. "WHERE cog_id IN (12,
				// 14)". An id of a row that was added and removed before any save matches no
				// database row.
				if (mKostenJaarlijks_Deleted_Ids_List.Count > 0)
				{
					string query = "DELETE FROM cost_annual" + Util.NL() +
								   @"WHERE cog_id IN (" + Util.ListIntToString(mKostenJaarlijks_Deleted_Ids_List, ", ") + ")";
					DataUtil.Instance.ExecuteSimpleDelete(query);
					mKostenJaarlijks_Deleted_Ids_List.Clear();
					Parameters.SimulatieUitgevoerd = false;
				}

				if (data_table_added != null)
				{
					for (int i = 0; i < data_table_added.Rows.Count; i++)
					{
						// Doubling single quotes keeps a description such as "Kosten 'extra'"
						// inside the SQL string literal.
						string description = data_table_added.Rows[i]["cog_description_nl"].ToString().Replace("'", "''");
						string query = "INSERT INTO cost_annual" + Util.NL() +
									   "(cog_id, cog_description_en, cog_description_nl, cog_viewing_order, cog_enable, cog_cost_amount, cog_user_defined, cog_user_changed)" + Util.NL() +
									   "VALUES" + Util.NL() +
									   @"(" + data_table_added.Rows[i]["cog_id"] + ", '" + description + "', '" + description + "', " + data_table_added.Rows[i]["cog_viewing_order"] + ", " + Util.BooleanToString(Convert.ToBoolean(data_table_added.Rows[i]["cog_enable"]), "en") + ", " + data_table_added.Rows[i]["cog_cost_amount"].ToString().Replace(",", ".") + ", true, true)";
						DataUtil.Instance.ExecuteSimpleInsert(query);
					}
					data_table_added = null;
					Parameters.SimulatieUitgevoerd = false;
				}

				if (data_table_modified != null)
				{
					for (int i = 0; i < data_table_modified.Rows.Count; i++)
					{
						// Only the enable flag and the amount are updated, and the row is flagged
						// as changed by the user.
						string query = "UPDATE cost_annual SET" + Util.NL() +
									   @"cog_enable = " + Util.BooleanToString(Convert.ToBoolean(data_table_modified.Rows[i]["cog_enable"]), "en") + "," + Util.NL() +
									   @"cog_cost_amount = (" + data_table_modified.Rows[i]["cog_cost_amount"].ToString().Replace(",", ".") + @")::money," + Util.NL() +
									   "cog_user_changed = true" + Util.NL() +
									   @"WHERE cog_id = " + data_table_modified.Rows[i]["cog_id"];
						DataUtil.Instance.ExecuteSimpleUpdate(query);
					}
					data_table_modified = null;
					Parameters.SimulatieUitgevoerd = false;
				}

				// Marks all rows unchanged and drops deleted ones, so the next call does not send
				// the same inserts or updates again. If a statement throws, the catch skips this
				// and every later AcceptChanges, and those tables keep their pending changes.
				mKostenJaarlijks_DataTable.AcceptChanges();
				
				//*************************************
				// cost_technical_species
				//*************************************

				uxKostenTechnischDataGridView.EndEdit();
				mKostenTechnisch_BindingSource.EndEdit();

				// Technical costs only ever update existing rows; this form never adds or removes
				// any.
				data_table_modified = mKostenTechnisch_DataTable.GetChanges(DataRowState.Modified);

				string no_parameter = null;
				if (data_table_modified != null)
				{
					for (int i = 0; i < data_table_modified.Rows.Count; i++)
					{
						// An empty moment parameter, whether the cell is DBNull or blank, becomes
						// the SQL literal NULL instead of an empty value in the statement.
						no_parameter = data_table_modified.Rows[i]["cts_moment_parameter"].ToString().Replace(",", ".");
						if (no_parameter == "")
						{
							no_parameter = "NULL";
						}
						// The joined description columns are display only. Just the enable flag,
						// the amount and the moment parameter are written, keyed by cts_id.
						string query = "UPDATE cost_technical_species SET" + Util.NL() +
									   @"cts_enable = " + Util.BooleanToString(Convert.ToBoolean(data_table_modified.Rows[i]["cts_enable"]), "en") + "," + Util.NL() +
									   @"cts_cost_amount = (" + data_table_modified.Rows[i]["cts_cost_amount"].ToString().Replace(",", ".") + @")::money," + Util.NL() +
									   @"cts_moment_parameter = " + no_parameter + "," + Util.NL() +
									   @"cts_user_changed = true" + Util.NL() +
									   @"WHERE cts_id = " + data_table_modified.Rows[i]["cts_id"];
						DataUtil.Instance.ExecuteSimpleUpdate(query);
					}
					data_table_modified = null;
					Parameters.SimulatieUitgevoerd = false;
				}

				mKostenTechnisch_DataTable.AcceptChanges();

				//*************************************
				// benefit_trunk_woud_species
				//*************************************

				uxBatenStamhoutDataGridView.EndEdit();
				mBatenStamhout_BindingSource.EndEdit();

				// Only the trunk wood amount is written back, keyed by btws_id.
				data_table_modified = mBatenStamhout_DataTable.GetChanges(DataRowState.Modified);
				if (data_table_modified != null)
				{
					for (int i = 0; i < data_table_modified.Rows.Count; i++)
					{
						string query = "UPDATE benefit_trunk_woud_species SET" + Util.NL() +
									   @"btws_benefit_amount = (" + data_table_modified.Rows[i]["btws_benefit_amount"].ToString().Replace(",", ".") + @")::money," + Util.NL() +
									   @"btws_user_changed = true" + Util.NL() +
									   @"WHERE btws_id = " + data_table_modified.Rows[i]["btws_id"];
						DataUtil.Instance.ExecuteSimpleUpdate(query);
					}
					data_table_modified = null;
					Parameters.SimulatieUitgevoerd = false;
				}

				mBatenStamhout_DataTable.AcceptChanges();

				//*************************************
				// benefit_subsidies
				//*************************************

				uxBatenSubsidieDataGridView.EndEdit();
				mBatenSubsidie_BindingSource.EndEdit();

				// Subsidies update only their two boolean flags.
				data_table_modified = mBatenSubsidie_DataTable.GetChanges(DataRowState.Modified);
				if (data_table_modified != null)
				{
					for (int i = 0; i < data_table_modified.Rows.Count; i++)
					{
						string query = "UPDATE benefit_subsidies SET" + Util.NL() +
									   @"bes_enable = " + Util.BooleanToString(Convert.ToBoolean(data_table_modified.Rows[i]["bes_enable"]), "en") + "," + Util.NL() +
									   @"bes_cdb_condition = " + Util.BooleanToString(Convert.ToBoolean(data_table_modified.Rows[i]["bes_cdb_condition"]), "en") + "," + Util.NL() +
									   @"bes_user_changed = true" + Util.NL() +
									   @"WHERE bes_id = " + data_table_modified.Rows[i]["bes_id"];
						DataUtil.Instance.ExecuteSimpleUpdate(query);
					}
					data_table_modified = null;
					Parameters.SimulatieUitgevoerd = false;
				}

				mBatenSubsidie_DataTable.AcceptChanges();

				//*************************************
				// benefit_other
				//*************************************

				uxBatenAndereDataGridView.EndEdit();
				mBatenAndere_BindingSource.EndEdit();

				// Other benefits support deletions, inserts and updates, in the same order as the
				// annual costs.
				data_table_added = mBatenAndere_DataTable.GetChanges(DataRowState.Added);
				data_table_modified = mBatenAndere_DataTable.GetChanges(DataRowState.Modified);

				if (mBatenAndere_Deleted_Ids_List.Count > 0)
				{
					string query = "DELETE FROM benefit_other" + Util.NL() +
								   @"WHERE beg_id IN (" + Util.ListIntToString(mBatenAndere_Deleted_Ids_List, ", ") + ")";
					DataUtil.Instance.ExecuteSimpleDelete(query);
					mBatenAndere_Deleted_Ids_List.Clear();
					Parameters.SimulatieUitgevoerd = false;
				}

				if (data_table_added != null)
				{
					for (int i = 0; i < data_table_added.Rows.Count; i++)
					{
						no_parameter = data_table_added.Rows[i]["beg_moment_parameter"].ToString().Replace(",", ".");
						if (no_parameter == "")
						{
							no_parameter = "NULL";
						}
						string description = data_table_added.Rows[i]["beg_description_nl"].ToString().Replace("'", "''");
						string unit = data_table_added.Rows[i]["beg_benefit_amount_measurement_unit_nl"].ToString().Replace("'", "''");
						// Inserted rows get beg_percentage_usable false, matching what the add
						// button sets, and no beg_percentage value.
						string query = "INSERT INTO benefit_other" + Util.NL() +
									   "(beg_id, beg_cost_benefit_moment_id, beg_description_en, beg_description_nl, beg_viewing_order, beg_enable, beg_benefit_amount, beg_benefit_amount_measurement_unit_en, beg_benefit_amount_measurement_unit_nl, beg_moment_parameter, beg_user_defined, beg_user_changed, beg_percentage_usable)" + Util.NL() +
									   "VALUES" + Util.NL() +
									   @"(" + data_table_added.Rows[i]["beg_id"] + ", " + data_table_added.Rows[i]["beg_cost_benefit_moment_id"] + ", '" + description + "', '" + description + "', " + data_table_added.Rows[i]["beg_viewing_order"] + ", " + Util.BooleanToString(Convert.ToBoolean(data_table_added.Rows[i]["beg_enable"]), "en") + ", " + data_table_added.Rows[i]["beg_benefit_amount"].ToString().Replace(",", ".") + ", '" + unit + "', '" + unit + "', " + no_parameter + ", true, true, false)";
						DataUtil.Instance.ExecuteSimpleInsert(query);
					}
					data_table_added = null;
					Parameters.SimulatieUitgevoerd = false;
				}

				if (data_table_modified != null)
				{
					for (int i = 0; i < data_table_modified.Rows.Count; i++)
					{

						no_parameter = data_table_modified.Rows[i]["beg_moment_parameter"].ToString().Replace(",",".");
						if (no_parameter == "")
						{
							no_parameter = "NULL";
						}
						// An empty percentage is written as NULL, as is the moment parameter
						// above.
						string percentage = data_table_modified.Rows[i]["beg_percentage"].ToString().Replace(",", ".");
						if (percentage == "")
						{
							percentage = "NULL";
						}
						string query = "UPDATE benefit_other SET" + Util.NL() +
									   @"beg_enable = " + Util.BooleanToString(Convert.ToBoolean(data_table_modified.Rows[i]["beg_enable"]), "en") + "," + Util.NL() +
									   @"beg_benefit_amount = (" + data_table_modified.Rows[i]["beg_benefit_amount"].ToString().Replace(",", ".") + @")::money," + Util.NL() +
									   @"beg_percentage = " + percentage + "," + Util.NL() +
									   @"beg_moment_parameter= " + no_parameter + "," + Util.NL() +
									   @"beg_user_changed = true" + Util.NL() +
									   @"WHERE beg_id = " + data_table_modified.Rows[i]["beg_id"];
						DataUtil.Instance.ExecuteSimpleUpdate(query);
					}
					data_table_modified = null;
					Parameters.SimulatieUitgevoerd = false;
				}

				mBatenAndere_DataTable.AcceptChanges();

				// Lets pending UI messages run before the cursor is reset.
				Application.DoEvents();
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				// The error message is shown and the tables keep whatever changes were not yet
				// accepted.
				Cursor = Cursors.Default;
				MessageBox.Show("Error: probleem bij het bewaren van de wijzigingen aan de kosten-baten." + Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region Kosten

		private void uxKostenJaarlijksToevoegenToolStripButton_Click(object sender, EventArgs e)
		{
			string new_description = "";
			try
			{
				// The default cursor is set first so the limit warning or the input box does not
				// show the wait cursor.
				Cursor = Cursors.Default;
				// Counts every row in the table, predefined ones included, against the limit of
				// 10.
				if (mKostenJaarlijks_DataTable.Rows.Count >= KOSTEN_JAARLIJKS_NEXT_ID_MAX)
				{
					MessageBox.Show("Probleem: kan geen jaarlijkse kosten meer toevoegen want het maximum aantal jaarlijkse kosten (" + KOSTEN_JAARLIJKS_NEXT_ID_MAX + ") is bereikt", "Sim4Tree waarschuwing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					// Cancel or a blank description adds nothing.
					if (Util.InputBox("Nieuwe jaarlijkse kost", "Omschrijving nieuwe jaarlijkse kost:", ref new_description, Config.Instance.Application_Language) == DialogResult.OK && new_description.Trim() != "")
					{
						Cursor = Cursors.WaitCursor;
						Application.DoEvents();

						// The new row has state Added, so it reaches the database only at the next
						// Bewaar_Data, as an INSERT.
						mKostenJaarlijks_DataTable.Rows.Add();
						int rowIndex = mKostenJaarlijks_DataTable.Rows.Count - 1;
						mKostenJaarlijks_DataTable.Rows[rowIndex]["cog_id"] = mKostenJaarlijks_Next_Id;
						mKostenJaarlijks_DataTable.Rows[rowIndex]["cog_description_nl"] = new_description.Trim();
						mKostenJaarlijks_DataTable.Rows[rowIndex]["cog_enable"] = true;
						// A new cost starts at zero and active. It is user-defined, so RowEnter
						// enables the delete button for it.
						mKostenJaarlijks_DataTable.Rows[rowIndex]["cog_cost_amount"] = 0;
						mKostenJaarlijks_DataTable.Rows[rowIndex]["cog_viewing_order"] = mKostenJaarlijks_Next_Viewing_Order;
						mKostenJaarlijks_DataTable.Rows[rowIndex]["cog_user_defined"] = true;

						// Advancing both counters keeps ids unique and leaves a gap of 10 in
						// viewing order between rows added here.
						mKostenJaarlijks_Next_Id++;
						mKostenJaarlijks_Next_Viewing_Order += 10;

						Application.DoEvents();
						Cursor = Cursors.Default;
					}
				}
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				MessageBox.Show("Error: probleem bij het toevoegen van jaarlijkse kost aan de kosten-baten." + Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shared by the annual cost and other-benefit grids, as wired in the designer. The sender
		/// picks which buttons to update.
		/// </summary>
		private void uxKostenJaarlijksDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (sender == uxKostenJaarlijksDataGridView)
			{
				// Only user-defined annual costs can be deleted, so the delete button follows that
				// flag of the entered row.
				uxKostenJaarlijksVerwijderToolStripButton.Enabled = Convert.ToBoolean(uxKostenJaarlijksDataGridView.Rows[e.RowIndex].Cells["cog_user_defined"].Value);
			}

			if (sender == uxBatenAndereDataGridView)
			{
				// The percentage button follows beg_percentage_usable, and the delete button
				// follows beg_user_defined.
				uxBatenAnderePercentageToolStripButton.Enabled = Convert.ToBoolean(uxBatenAndereDataGridView.Rows[e.RowIndex].Cells["beg_percentage_usable"].Value);
				uxBatenAndereVerwijderToolStripButton.Enabled = Convert.ToBoolean(uxBatenAndereDataGridView.Rows[e.RowIndex].Cells["beg_user_defined"].Value);
			}
		}

		/// <summary>
		/// Shared by both delete buttons. The sender decides which grid, id list and BindingSource
		/// are used.
		/// </summary>
		private void uxKostenJaarlijksVerwijderToolStripButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
			int rowIndex;
			if (sender == uxKostenJaarlijksVerwijderToolStripButton)
			{
				rowIndex = Util.DataGridViewCurrentRow(uxKostenJaarlijksDataGridView);
				if (rowIndex != -1)
				{
					if (MessageBox.Show("Weet u zeker dat u de jaarlijkse kost '" + uxKostenJaarlijksDataGridView.Rows[rowIndex].Cells["cog_description_nl"].Value + "' wilt verwijderen?", "Sim4Tree bevestiging", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// The id is read before RemoveAt, because after removal the grid row at
						// that index belongs to another record.
						mKostenJaarlijks_Deleted_Ids_List.Add(Convert.ToInt32(uxKostenJaarlijksDataGridView.Rows[rowIndex].Cells["cog_id"].Value));
						mKostenJaarlijks_BindingSource.RemoveAt(rowIndex);
						// Saves at once, so the DELETE is sent together with every other pending
						// edit on the form.
						Bewaar_Data();
					}
				}
			}
			else if (sender == uxBatenAndereVerwijderToolStripButton)
			{
				rowIndex = Util.DataGridViewCurrentRow(uxBatenAndereDataGridView);
				if (rowIndex != -1)
				{
					if (MessageBox.Show("Weet u zeker dat u de opbrengst '" + uxBatenAndereDataGridView.Rows[rowIndex].Cells["beg_description_nl"].Value + "' wilt verwijderen?", "Sim4Tree bevestiging", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// Same steps for an other-benefit row: record the id, remove the row,
						// save.
						mBatenAndere_Deleted_Ids_List.Add(Convert.ToInt32(uxBatenAndereDataGridView.Rows[rowIndex].Cells["beg_id"].Value));
						mBatenAndere_BindingSource.RemoveAt(rowIndex);
						Bewaar_Data();
					}
				}
			}
		}

		private void uxBatenSubsidieWebpaginaToolStripButton_Click(object sender, EventArgs e)
		{
			// The button is hidden in the designer; when used, it opens the URL stored in the
			// hidden bes_info_url_nl column of the current subsidy row.
			int rowIndex = Util.DataGridViewCurrentRow(uxBatenSubsidieDataGridView);
			if (rowIndex != -1)
			{
				string url = uxBatenSubsidieDataGridView.Rows[rowIndex].Cells["bes_info_url_nl"].Value.ToString();
				// A DBNull URL also turns into an empty string here, so it gets the same message.
				if (url == "")
				{
					Cursor = Cursors.Default;
					MessageBox.Show("Er is voor deze subsidie geen webpagina gekend.", "Sim4Tree boodschap");
					return;
				}
				// Hands the URL to the shell, which opens it with the default handler.
				System.Diagnostics.Process.Start(url);
			}
		}
		/// <summary>
		/// Shows, beside the technical cost grid, the species that share the selected species'
		/// technical costs. Hiding only hides the controls; the list is rebuilt each time it is
		/// shown.
		/// </summary>
		private void SpeciesDerivativeShow(bool visible, int show_for_species_id)
		{
			uxSpeciesDerivativeLabel1.Visible = visible;
			uxSpeciesDerivativeLabel2.Visible = visible;
			uxSpeciesDerivativeTextBox.Visible = visible;
			if (visible)
			{
				uxSpeciesDerivativeLabel1.Text = "Technische kosten voor " + uxKostenTechnischSoortComboBox.Text;
				uxSpeciesDerivativeTextBox.Clear();
				// Picks spc_name_nl from every derivative row whose species with records equals
				// the selected id, sorted by name. For instance, selecting species 5 lists the
				// names of all rows with cbsd_species_id_with_records = 5.
				string[] species_derivative_names = DataUtil.Instance.GetColumnAllStringValues(mSpeciesDerivative_DataTable, "spc_name_nl", "cbsd_species_id_with_records = " + show_for_species_id, "spc_name_nl").ToArray();
				foreach (string derivative_name in species_derivative_names)
				{
					// One name per line. An empty result leaves the box empty while the labels
					// still show.
					uxSpeciesDerivativeTextBox.Text += derivative_name + Util.NL();
				}
			}
		}

		/// <summary>
		/// Shared by both species combo boxes. A null sender, used by the copy handler, refreshes
		/// both filters.
		/// </summary>
		private void uxKostenTechnischSoortComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			int species_id = 0;
			bool filter_on;
			if (sender == null || sender == uxKostenTechnischSoortComboBox)
			{
				// A value of -99 leaves the current filter untouched.
				species_id = Util.ComboBoxGetSelectedIntValue(uxKostenTechnischSoortComboBox);
				if (species_id != -99)
				{
					// The "all species" entry (-1) lifts the filter and hides the derivative list.
					// Any other id, for example 12, applies "cts_species_id = 12" and shows the
					// species that share its costs.
					filter_on = species_id != -1;
					KostenTechnisch_Filter(filter_on, "cts_species_id = " + species_id);
					SpeciesDerivativeShow(filter_on, species_id);
				}
			}

			if (sender == null || sender == uxBatenStamhoutSoortComboBox)
			{
				species_id = Util.ComboBoxGetSelectedIntValue(uxBatenStamhoutSoortComboBox);
				if (species_id != -99)
				{
					// The trunk wood grid uses the same rule: -1 shows all species, any other id
					// filters on btws_species_id.
					if (species_id == -1)
					{
						BatenStamhout_Filter(false);
					}
					else
					{
						BatenStamhout_Filter(true, "btws_species_id = " + species_id);
					}
				}
			}

			Application.DoEvents();
			Cursor = Cursors.Default;
		}
		#endregion

		#region Baten

		private void uxBatenAndereToevoegenToolStripButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.Default;
				// Counts every row in the table against the limit, predefined rows included.
				if (mBatenAndere_DataTable.Rows.Count >= BATEN_ANDERE_NEXT_ID_MAX)
				{
					MessageBox.Show("Probleem: kan geen andere opbrengsten meer toevoegen want het maximum aantal andere opbrengsten (" + BATEN_ANDERE_NEXT_ID_MAX + ") is bereikt", "Sim4Tree waarschuwing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					// The dialog collects description, amount and timing; its text boxes and radio
					// button are read directly once it returns OK.
					frmKostenBatenBedragenToevoegen frm_toevoegen = new frmKostenBatenBedragenToevoegen();
					if (frm_toevoegen.ShowDialog() == DialogResult.OK)
					{
						Cursor = Cursors.WaitCursor;
						Application.DoEvents();

						mBatenAndere_DataTable.Rows.Add();
						int rowIndex = mBatenAndere_DataTable.Rows.Count - 1;
						mBatenAndere_DataTable.Rows[rowIndex]["beg_id"] = mBatenAndere_Next_Id;
						mBatenAndere_DataTable.Rows[rowIndex]["beg_user_defined"] = true;
						mBatenAndere_DataTable.Rows[rowIndex]["beg_percentage_usable"] = false;
						mBatenAndere_DataTable.Rows[rowIndex]["beg_enable"] = true;
						mBatenAndere_DataTable.Rows[rowIndex]["beg_description_nl"] = frm_toevoegen.uxOmschrijvingTextBox.Text.Trim();
						// The amount text is stored as given. The DataTable converts it to the
						// column's type, and a value it cannot convert raises an exception that
						// the catch below reports.
						mBatenAndere_DataTable.Rows[rowIndex]["beg_benefit_amount"] = frm_toevoegen.uxBedragTextBox.Text.Trim();
						mBatenAndere_DataTable.Rows[rowIndex]["beg_viewing_order"] = mBatenAndere_Next_Viewing_Order;
						// The moment id and its description are looked up by implementation code
						// in the shared moment table. A yearly benefit is measured per hectare per
						// year.
						if (frm_toevoegen.uxJaarlijksRadioButton.Checked)
						{
							mBatenAndere_DataTable.Rows[rowIndex]["beg_cost_benefit_moment_id"] = DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.KostenBatenMoment_Full_DataTable, "cbm_implementation_code = 'JAARLIJKS'", "cbm_id");
							mBatenAndere_DataTable.Rows[rowIndex]["cbm_description_nl"] = DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.KostenBatenMoment_Full_DataTable, "cbm_implementation_code = 'JAARLIJKS'", "cbm_description_nl", "");
							mBatenAndere_DataTable.Rows[rowIndex]["beg_benefit_amount_measurement_unit_nl"] = "€/ha/jaar";
						}
						else
						{
							mBatenAndere_DataTable.Rows[rowIndex]["beg_cost_benefit_moment_id"] = DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.KostenBatenMoment_Full_DataTable, "cbm_implementation_code = 'BEPAALD_JAAR'", "cbm_id");
							mBatenAndere_DataTable.Rows[rowIndex]["cbm_description_nl"] = DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.KostenBatenMoment_Full_DataTable, "cbm_implementation_code = 'BEPAALD_JAAR'", "cbm_description_nl", "");
							mBatenAndere_DataTable.Rows[rowIndex]["beg_benefit_amount_measurement_unit_nl"] = "€/ha";
							// A benefit in one given year keeps that year as its moment parameter.
							// Text that is not a whole number throws a FormatException, which the
							// catch below reports.
							mBatenAndere_DataTable.Rows[rowIndex]["beg_moment_parameter"] = Convert.ToInt32(frm_toevoegen.uxBepaaldJaarTextBox.Text.Trim());
						}

						// The counters advance as for annual costs, so the next added row gets a
						// new id and a viewing order 10 higher.
						mBatenAndere_Next_Id++;
						mBatenAndere_Next_Viewing_Order += 10;

						Application.DoEvents();
						Cursor = Cursors.Default;
					}
				}
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				MessageBox.Show("Error: probleem bij het toevoegen van andere opbrengst aan de kosten-baten." + Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void uxBatenAnderePercentageToolStripButton_Click(object sender, EventArgs e)
		{
			int rowIndex = Util.DataGridViewCurrentRow(uxBatenAndereDataGridView);
			if (rowIndex != -1)
			{
				// The current percentage is offered as the default answer in the input box.
				string percentage = uxBatenAndereDataGridView.Rows[rowIndex].Cells["beg_percentage"].Value.ToString();
				double percentage_max = Convert.ToDouble(uxBatenAndereDataGridView.Rows[rowIndex].Cells["beg_percentage_max"].Value);
				Cursor = Cursors.Default;
				if (Util.InputBox("Percentage", "Nieuw percentage:", ref percentage, Config.Instance.Application_Language) == DialogResult.OK && percentage.Trim() != "")
				{
					if (Util.CheckIsDouble(percentage))
					{
						// The value may not exceed the row's beg_percentage_max. For instance,
						// with a maximum of 50, "60" is rejected and "40" is accepted.
						if (Convert.ToDouble(percentage) > percentage_max)
						{
							MessageBox.Show("Error: het percentage mag maar maximum " + percentage_max + "% zijn. Indien u de vooraf gedefinieerde oogstrestricties wilt toepassen, vul dan 100% in.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							// Writing the cell value directly bypasses the column's ReadOnly
							// setting and marks the row Modified, so the next Bewaar_Data writes
							// beg_percentage.
							uxBatenAndereDataGridView.Rows[rowIndex].Cells["beg_percentage"].Value = Convert.ToDouble(percentage);
						}
					}
					else
					{
						MessageBox.Show("Error: het percentage '" + percentage + "' is geen decimaal getal.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Shared by the annual cost, technical cost, trunk wood and other-benefit grids. It shows
		/// the text typed in the editing control, or empty quotes when no text box editor is
		/// active.
		/// </summary>
		private void uxKostenTechnischDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			string invoer = "";
			DataGridViewTextBoxEditingControl EditControl = dgv.EditingControl as DataGridViewTextBoxEditingControl;
			if (EditControl != null)
			{
				invoer = EditControl.Text;
			}
			string huidig = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
			Cursor = Cursors.Default;
			MessageBox.Show("Error: '" + invoer + "' is geen geldige waarde voor deze cel.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Applies to any column whose header contains "bedrag" in any case, so every amount column
		/// set up in LoadData counts. Cancelling keeps the user in the cell until a value is
		/// entered.
		/// </summary>
		private void uxKostenTechnischDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			string headerText = ((DataGridView)sender).Columns[e.ColumnIndex].HeaderText;
			if (headerText.ToLower().Contains("bedrag") && string.IsNullOrEmpty(e.FormattedValue.ToString()))
			{
				Cursor = Cursors.Default;
				MessageBox.Show("Error: bedrag mag niet blanco zijn.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The warning labels appear as soon as any trunk wood cell enters edit mode. Nothing in
		/// this form hides them again.
		/// </summary>
		private void uxBatenStamhoutDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			uxBatenStamhoutWaarschuwing1Label.Visible = true;
			uxBatenStamhoutWaarschuwing2Label.Visible = true;
		}

		/// <summary>
		/// Handled on Click, not on CheckedChanged, so only a user toggle marks the simulation as
		/// not run. LoadParameters setting Checked in code does not raise Click.
		/// </summary>
		private void uxKostenBatenBerekenTijdensSimulatieCheckBox_Click(object sender, EventArgs e)
		{
			Parameters.SimulatieUitgevoerd = false;
		}

		private void BewaarKostenBatenButton_Click(object sender, EventArgs e)
		{
			// Asks for a name. A cancelled dialog saves nothing.
			BewaarKostenBaten frm = new BewaarKostenBaten();
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.Cancel)
			{
				return;
			}
			string kostenBatenNaam = frm.KostenBatenNaamTextBox.Text;
			List<DataGridView> sources = MaakSources();
			// Passes the name and the four grids from MaakSources to the save routine.
			BewaarKostenBatenConfiguratie bkbc = new BewaarKostenBatenConfiguratie(kostenBatenNaam, sources);
			bkbc.Bewaar();
			System.Windows.Forms.MessageBox.Show(this, $"Kosten baten configuratie bewaard.", "Sim4Tree bevestiging", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void LaadKostenBatenButton_Click(object sender, EventArgs e)
		{
			// Asks which stored configuration to load. Cancel, or an Id of 0, loads nothing.
			LaadKostenBatenConfiguratie frm = new LaadKostenBatenConfiguratie();
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.Cancel)
			{
				return;
			}
			int id = frm.Id;
			if (id == 0)
			{
				return;
			}
			List<DataGridView> sources = MaakSources();
			// Loads the chosen configuration into the four grids from MaakSources.
			Database.Laden.LaadKostenBatenConfiguratie lkbc = new Database.Laden.LaadKostenBatenConfiguratie(id, sources);
			lkbc.Laad();
			System.Windows.Forms.MessageBox.Show(this, $"Kosten baten configuratie geladen.", "Sim4Tree bevestiging", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}
}
