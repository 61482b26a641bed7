/*
 * Drives the chart (Grafiek) tab of the results form and part of its data tabs. It fills the
 * focus, variable and time-step combo boxes and keeps the chosen grouping, region/status focus and
 * chart type in the form fields mGroepering, mRegioStatuutFocus and mGrafiekChartType. The show
 * button fetches a results table from DataSim4Tree.ResultsData, loads it into
 * uxGrafiekResultsDataGridView and binds the same table to uxGrafiekChart as a cross table. The
 * grouping radio buttons, the chart focus combo and the variable combo update that shared state
 * and then clear the grid and chart, so old results are not left on screen. Column headers and
 * formats come from the derived-variable table, point colours come from the Kleuren dictionary,
 * and KaartClear empties the map when the map tab's focus level changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using DotSpatial.Symbology;
using DotSpatial.Data;
using DotSpatial.Controls;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using System.Net.Http;
using Util_Library;
using System.Windows.Forms.DataVisualization.Charting;
using Sim4Tree.Classes;


namespace Sim4Tree.Forms
{
  public partial class frmResultsTable : frmWizard
  {

    #region Generic Methods

    /// <summary>
    /// Sets the header text, number format, alignment and visibility of the result grid's columns.
    /// Apart from column 0's header, every change happens only while uxDataTabPage is the selected
    /// tab. Column positions follow a fixed layout: the year in column 0, then zero to two grouping
    /// columns, then one column per variable. The grid must therefore be loaded before this runs
    /// and must have every column index used here, or Columns[index] throws.
    /// </summary>
    private void LayoutNietProductieveDataGrid()
    {
      // Configure display grid
      DataGridView theDataGridView = null;
      // Filled for each column in the final loop with the lower-cased .NET type name of its
      // values, e.g. "int32", "single", "decimal" or "string".
      string columnType = "";
      // int.MinValue means no single variable column is singled out. It is set only in the Grafiek
      // branch below, and then every column after the grouping column except that one is hidden.
      int column2Show = int.MinValue;
      // The grid follows the selected tab: the non-productive tab has its own grid, and any other
      // tab uses the chart grid.
      if (uxMainTabControl.SelectedTab == this.nietProductieveDataTabPage)
        theDataGridView = nietProductieveResultsDataGridView;
      else
         theDataGridView = uxGrafiekResultsDataGridView;

      // Column 0 is always the group column
      theDataGridView.Columns[0].HeaderText = SORTEER_OP_JAAR;

      if (uxMainTabControl.SelectedTab == this.uxDataTabPage)
      {
        // Index of the first variable column, which depends on how many grouping columns follow
        // the year column.
        int firstVariableIndex = 0;
        if(uxDataPerSoortRadioButton.Checked)
        {
          theDataGridView.Columns[1].HeaderText = "Soort";
          firstVariableIndex = 2;
        } 
        else if (uxDataPerRegioStatuutRadioButton.Checked)
        {
          // The region/status grouping column is named after the combo text without its "Per "
          // prefix, passed through Util.ToUpperFirstLetter; e.g. "Per provincie" becomes
          // "provincie" before that call.
          theDataGridView.Columns[1].HeaderText = Util.ToUpperFirstLetter(uxDataRegioStatuutComboBox.Text.Trim().Replace("Per ", ""));
          firstVariableIndex = 2;
        }
        else if (uxDataPerSoortPerRegioStatuutRadioButton.Checked)
        {
          theDataGridView.Columns[1].HeaderText = "Soort";
          theDataGridView.Columns[2].HeaderText = Util.ToUpperFirstLetter(uxDataRegioStatuutComboBox.Text.Trim().Replace("Per ", "")); 
          // Here a soort column and a region/status column both come before the variables, so the
          // variables start at column 3.
          firstVariableIndex = 3;
        }
        else
        {
          // With no grouping column, the variables start right after the year column.
          firstVariableIndex = 1;
        }
      
        // Configure Variable columns based on derived_variable_view table
        if (mSoort == Sim4Tree.Classes.DataSim4Tree.ResultsData_Soort_enum.Ecosysteemdiensten)
        {
          // Rows are mapped to grid columns by position, so header i lands on column
          // firstVariableIndex + i. The results table must list its variable columns in the same
          // order as these rows, or the headers end up on the wrong data.
          foreach (DataRow theDataRow in DataSim4Tree.Instance.Derived_variable_view_DataTable.Rows)
          {
            // The name column is picked by the language suffix, so the table needs a dva_name_
            // column for the language that Config returns.
            string headerText = theDataRow["dva_name_" + Config.Instance.Application_Language].ToString();
            string headerSchaal = theDataRow["dva_measurement_unit"].ToString();
            theDataGridView.Columns[firstVariableIndex].HeaderText = headerText.Trim();
            // Example: name "Volume", unit "m3", cumulative, 1 decimal gives the header "Volume
            // (m3) (cumul.)" and the format "N1". A missing or blank unit leaves the header
            // without brackets.
            if (headerSchaal != null && headerSchaal != DBNull.Value.ToString() && headerSchaal.Trim() != "")
              theDataGridView.Columns[firstVariableIndex].HeaderText += " (" + headerSchaal.Trim() + ")";
            if(Convert.ToBoolean(theDataRow["dva_is_cumulative"]))
              theDataGridView.Columns[firstVariableIndex].HeaderText += " (cumul.)";

            // Convert.ToInt16 throws on DBNull or on a value outside the short range. A negative
            // count is clamped to 0, so -1 gives the format "N0".
            int decimalPlaces = Convert.ToInt16(theDataRow["dva_number_of_decimal_places_to_show"]);
            if (decimalPlaces < 0) decimalPlaces = 0;
            // This format survives the type-based loop below, which writes a default only when the
            // format is empty, unless the column holds strings.
            theDataGridView.Columns[firstVariableIndex].DefaultCellStyle.Format = "N" + decimalPlaces.ToString();
            firstVariableIndex++;
          }

        }
        else if (uxMainTabControl.SelectedTab == this.nietProductieveDataTabPage)
        {
          // Same column layout as above, but driven by the non-productive tab's radio buttons. The
          // region/status header still comes from uxDataRegioStatuutComboBox.
          firstVariableIndex = 0;
          if (nietProductieveDataPerSoortRadioButton.Checked)
          {
            theDataGridView.Columns[1].HeaderText = "Soort";
            firstVariableIndex = 2;
          }
          else if (nietProductieveDataPerRegioStatuutRadioButton.Checked)
          {
            theDataGridView.Columns[1].HeaderText = Util.ToUpperFirstLetter(uxDataRegioStatuutComboBox.Text.Trim().Replace("Per ", ""));
            firstVariableIndex = 2;
          }
          else if (nietProductieveDataPerSoortPerRegioStatuutRadioButton.Checked)
          {
            theDataGridView.Columns[1].HeaderText = "Soort";
            theDataGridView.Columns[2].HeaderText = Util.ToUpperFirstLetter(uxDataRegioStatuutComboBox.Text.Trim().Replace("Per ", ""));
            firstVariableIndex = 3;
          }
          else
          {
            firstVariableIndex = 1;
          }
        
          // Configure Variable columns based on derived_variable_view table
          if (mSoort == Sim4Tree.Classes.DataSim4Tree.ResultsData_Soort_enum.Ecosysteemdiensten)
          {
            foreach (DataRow theDataRow in DataSim4Tree.Instance.Derived_variable_view_DataTable.Rows)
            {
              string headerText = theDataRow["dva_name_" + Config.Instance.Application_Language].ToString();
              string headerSchaal = theDataRow["dva_measurement_unit"].ToString();
              theDataGridView.Columns[firstVariableIndex].HeaderText = headerText.Trim();
              if (headerSchaal != null && headerSchaal != DBNull.Value.ToString() && headerSchaal.Trim() != "")
                theDataGridView.Columns[firstVariableIndex].HeaderText += " (" + headerSchaal.Trim() + ")";
              if (Convert.ToBoolean(theDataRow["dva_is_cumulative"]))
                theDataGridView.Columns[firstVariableIndex].HeaderText += " (cumul.)";

              int decimalPlaces = Convert.ToInt16(theDataRow["dva_number_of_decimal_places_to_show"]);
              if (decimalPlaces < 0) decimalPlaces = 0;
              theDataGridView.Columns[firstVariableIndex].DefaultCellStyle.Format = "N" + decimalPlaces.ToString();
              firstVariableIndex++;
            }

          }
          else
          {
            // For other result kinds the headers come from the result column names, passed through
            // Util.ToUpperFirstLetter with underscores turned into spaces, followed by a unit
            // suffix. Example: "netto_baten" gives "Netto baten (€)". A column whose header
            // becomes exactly "Oppervlakte" gets hectares and one decimal instead.
            for (int col = firstVariableIndex; col < theDataGridView.ColumnCount; col++)
            {
              theDataGridView.Columns[col].HeaderText = Util.ToUpperFirstLetter(theDataGridView.Columns[col].HeaderText).Replace("_", " ").Trim();
              if (theDataGridView.Columns[col].HeaderText == "Oppervlakte")
              {
                theDataGridView.Columns[col].HeaderText += " (ha)"; 
                theDataGridView.Columns[col].DefaultCellStyle.Format = "N1"; 
              }
              else
              {
                theDataGridView.Columns[col].HeaderText += " (€)"; 
              }
            }
          }
        }
        else
        {
          // Grafiek case: column 1 gets a header for the grouping chosen on the chart tab. For the
          // other groupings it keeps the header from the results table.
          if (uxGrafiekSoortRadioButton.Checked)
            theDataGridView.Columns[1].HeaderText = "Soort";
          else if (uxGrafiekPerRegioStatuutRadioButton.Checked)
            theDataGridView.Columns[1].HeaderText = Util.ToUpperFirstLetter(uxGrafiekRegioStatuutComboBox.Text.Trim().Replace("Per ", ""));
          else if (uxGrafiekDiameterklasseRadioButton.Checked)
            theDataGridView.Columns[1].HeaderText = "Diameterklasse";

          // Variables start at column 2, so combo index i maps to grid column i + 2; e.g. the
          // third entry (index 2) shows column 4. This relies on the combo listing the variables
          // in the same order as the result columns.
          column2Show = uxGrafiekVariabeleComboBox.SelectedIndex + 2;
        }

        // Sizes every column to its content and sets its format and alignment by value type.
        // Formats set above are kept because a default is written only when the format is empty.
        // String columns are the exception and always lose their format.
        for (int col = 0; col < theDataGridView.Columns.Count; col++)
        {
          theDataGridView.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
          // The "int" test matches int16, int32, int64 and their unsigned forms, which get the
          // whole-number format N0, as does single. Double, decimal and every other type get N2.
          columnType = theDataGridView.Columns[col].ValueType.Name.ToLower().Trim();
          if (columnType == "string")
          {
            theDataGridView.Columns[col].DefaultCellStyle.Format = "";
            theDataGridView.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
          }
          else if (columnType.Contains("int") || columnType == "single")
          {
            if (theDataGridView.Columns[col].DefaultCellStyle.Format == "")
              theDataGridView.Columns[col].DefaultCellStyle.Format = "N0";
            theDataGridView.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          }
          else
          {
            if (theDataGridView.Columns[col].DefaultCellStyle.Format == "")
              theDataGridView.Columns[col].DefaultCellStyle.Format = "N2";
            theDataGridView.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          }
    
          // special overrides for Grafiek variables
          if (column2Show != int.MinValue)
          {
            // Columns 0 and 1 (year and grouping) stay visible, and every other column except the
            // chosen variable is hidden.
            if (col != column2Show && col > 1) 
              theDataGridView.Columns[col].Visible = false;

            // The shown variable's header and format come from the derived-variable row whose
            // localized name equals the combo text. Single quotes are doubled so that a name such
            // as "l'arbre" still forms a valid DataTable filter expression.
            if (col == column2Show && theDataGridView == this.uxGrafiekResultsDataGridView)
            {
              string variableName = uxGrafiekVariabeleComboBox.Text;
              string theMUnit = DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "(dva_name_" + Config.Instance.Application_Language + " = '" + variableName.Replace("'", "''") + "')", "dva_measurement_unit", "");
              int nrOfDecimalPlaces = DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "(dva_name_" + Config.Instance.Application_Language + " = '" + variableName.Replace("'", "''") + "')", "dva_number_of_decimal_places_to_show");
              theDataGridView.Columns[col].HeaderText = variableName;
              if (theMUnit.Trim() != "")
                theDataGridView.Columns[col].HeaderText += " (" + theMUnit.Trim() + ")";
              // A negative decimal count from GetColumnIntValue is treated as 0 decimals, as in
              // the loops above.
              if(nrOfDecimalPlaces < 0) 
                nrOfDecimalPlaces = 0;
              theDataGridView.Columns[col].DefaultCellStyle.Format = "N" + nrOfDecimalPlaces.ToString();
            }
          }
        } // end for loop with each column

      } // end if for Working tab
    } // end LayoutNietProductieveDataGrid()

    #endregion

    #region Grafiek methods

    /// <summary>
    /// Prepares the chart and map tabs. Both soort combos are filled from the same
    /// ResultsData_Soorten table, and the variable list is built for the current decision level and
    /// model. The time-step combos are filled from Parameters.StartYear to
    /// Parameters.SimulatieduurTot in steps of the model's time step, so Parameters.Model must be
    /// set before this runs.
    /// </summary>
    private void ConfigureUI_Grafiek()
    {
      // Fill Soort combobox for Grafiek tab
      // Fill Fill Variabele combobox after soort is selected in the grafiek tab
      DataTable soortenDataTable = DataSim4Tree.Instance.ResultsData_Soorten();
      DataUtil.Instance.LoadComboBox(uxGrafiekFocusSoortComboBox, soortenDataTable, true, false, "", "");
      ConfigureGrafiekVariabeleComboBox();

      // Tijdstap combobox in Grafiek
      uxGrafiekFocusTijdstapComboBox.Items.Clear();
      // The blank first entry stands for all years: uxGrafiekToonButton_Click filters on a year
      // only when SelectedIndex is above 0.
      uxGrafiekFocusTijdstapComboBox.Items.Add("");
      Util.ComboBoxFillWithSteps(uxGrafiekFocusTijdstapComboBox, Parameters.StartYear, Parameters.SimulatieduurTot, Parameters.Model.Simulation_time_step, false, true);
      uxGrafiekFocusTijdstapComboBox.SelectedIndex = 1; // The last timestep
      uxGrafiekTypeComboBox.SelectedIndex = 0; // Bar Chart

      // Overrides the index that ConfigureGrafiekVariabeleComboBox tried to restore, so the chart
      // tab starts on the first variable.
      uxGrafiekVariabeleComboBox.SelectedIndex = 0;

      DataUtil.Instance.LoadComboBox(uxKaartFocusSoortComboBox, soortenDataTable, true, false, "", "");

      // Tijdstap combobox in Kaart
      uxKaartTijdstapComboBox.Items.Clear();
      // The map combo has no blank entry, so every index is a real time step.
      Util.ComboBoxFillWithSteps(uxKaartTijdstapComboBox, Parameters.StartYear, Parameters.SimulatieduurTot, Parameters.Model.Simulation_time_step, false, true);
      uxKaartTijdstapComboBox.SelectedIndex = 0; // The year zero

      // The cost/benefit grouping can be chosen only when cost/benefit results were calculated.
      rbtKostenBaten.Enabled = Parameters.KostenBatenBereken;
    } // end of ConfigureUI_Grafiek()

    /// <summary>
    /// Refills the variable combo from vi_derived_variable with the variables allowed for the
    /// current decision level and model, ordered by mdv_viewing_order. The previous index is kept
    /// when it still exists; e.g. index 5 stays with 8 entries but falls back to 0 with 4. The
    /// position is kept, not the variable, so a changed list can leave another variable selected.
    /// </summary>
    private void ConfigureGrafiekVariabeleComboBox()
    {
      // Remember previous selected index to try to reconfigure selected index after refilling combobox
      int lastChosenSortLevel = 0;
      if (uxGrafiekVariabeleComboBox.SelectedIndex >= 0)
        lastChosenSortLevel = uxGrafiekVariabeleComboBox.SelectedIndex;

      // The allowed-flag column is chosen by decision level, e.g. level 2 reads dva_allowed_n2.
      // Rows need an SQL id unless dva_id is 1, and ids 37 and 38 are left out.
      string theQuery = "SELECT * FROM vi_derived_variable" + Util.NL(1) +
                        " WHERE (dva_allowed_n" + Parameters.Beslissingsniveau + " = TRUE) AND (mdv_model_id = " + Parameters.Model.Id + ") AND " +
                        "(dva_derived_variable_sql_id IS NOT NULL OR dva_id = 1) and dva_id not in (37, 38)" + Util.NL(1) +
                        " ORDER BY mdv_viewing_order";

      DataTable grafieksTable = DataUtil.Instance.ExecuteSimpleQuery("vi_derived_variable", theQuery);
      // dva_id becomes the value member and the localized name the display text.
      // uxGrafiekVariabeleComboBox.Text is later matched against that name to look up units and
      // decimals.
      DataUtil.Instance.LoadComboBox(uxGrafiekVariabeleComboBox, grafieksTable, false, false, "dva_id", "dva_name_" + Config.Instance.Application_Language);
      // The else branch assumes the query returned at least one row.
      if (uxGrafiekVariabeleComboBox.Items.Count > lastChosenSortLevel)
        uxGrafiekVariabeleComboBox.SelectedIndex = lastChosenSortLevel;
      else
        uxGrafiekVariabeleComboBox.SelectedIndex = 0;
    }

    /* Change in Radiobutton Sorteer Op Click */
    private void uxGrafiekSoortRadioButton_Click(object sender, EventArgs e)
    {
      // Handles the chart tab's grouping radio buttons. The region/status combo is shown only for
      // the region/status grouping, mGroepering is set from whichever button is checked, and the
      // variable list is rebuilt for every grouping except cost/benefit. uxGrafiekToonButton_Click
      // also calls this with null arguments to resync mGroepering, so the body does not use sender
      // or e.
      uxGrafiekRegioStatuutComboBox.Visible = uxGrafiekPerRegioStatuutRadioButton.Checked;
      if (uxGrafiekSoortRadioButton.Checked)
      {
        ConfigureGrafiekVariabeleComboBox();
        mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerSoort;
      }
      else if (uxGrafiekPerRegioStatuutRadioButton.Checked)
      {
        ConfigureGrafiekVariabeleComboBox();
        // The region/status data is then reloaded through the data tab's handler, with the chart
        // combo as sender and null event args.
        mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut;

        // Reload respective regio statuut grid
        this.uxDataRegioStatuutComboBox_SelectedIndexChanged(this.uxGrafiekRegioStatuutComboBox, null);

      }
      else if (uxGrafiekDiameterklasseRadioButton.Checked)
      {
        ConfigureGrafiekVariabeleComboBox();
        mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerDiameterklasse;
      }
      else if (rbtVolledigeBos.Checked)
      {
        ConfigureGrafiekVariabeleComboBox();
        mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.Alles;
      }
      else if (rbtPerLeeftijdsklasse.Checked)
      {
        ConfigureGrafiekVariabeleComboBox();
        mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerLeeftijdsklasse;
      }
      else if (rbtKostenBaten.Checked)
      {
        // Cost/benefit keeps the current variable list; only the grouping changes.
        mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerKostenBaten;
      }
      // Clearing means the user must press the show button again, so the chart does not keep
      // showing data for the old grouping.
      GrafiekClearGridAndChart();
    }//end of uxGrafiekSoortRadioButton_Click()

    /// <summary>
    /// Shared by the focus-level combos of the chart and map tabs, with sender deciding which value
    /// combo is filled. It sets mGroepering to PerRegioStatuut and sets mRegioStatuutFocus from the
    /// chosen level, whose meaning depends on the decision level. Because mRegioStatuutFocus is one
    /// field for both tabs, changing the map focus also changes what the next chart query uses.
    /// </summary>
    private void uxGrafiekFocusRegioStatuutComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      ZetWaitCursor();
      mGroepering = Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerRegioStatuut;
      ComboBox selectRegioStatuutValueComboBox;
      int selectedLevelIndex = int.MinValue;

      // differentiate whether Kaart and Grafiek lists are being populated
      if (sender == uxGrafiekFocusRegioStatuutComboBox)
      {
        selectRegioStatuutValueComboBox = uxGrafiekFocusRegioStatuutValueComboBox;
        // The level code compared below is read through Util.ComboBoxGetSelectedIntValue.
        selectedLevelIndex = Util.ComboBoxGetSelectedIntValue(uxGrafiekFocusRegioStatuutComboBox);
      }
      else
      {
        selectRegioStatuutValueComboBox = uxKaartFocusRegioStatuutValueComboBox;
        selectedLevelIndex = Util.ComboBoxGetSelectedIntValue(uxKaartFocusRegioStatuutComboBox);
      }

      if (Parameters.IsBeslissingsNiveau1())
      { 
        // At decision level 1 the value combo is shown only for the levels that load a list below
        // (1–6 and 11); levels 7–10 are status filters without values. A hidden combo is unbound,
        // and uxGrafiekToonButton_Click ignores hidden combos, so no stale focus value is sent.
        selectRegioStatuutValueComboBox.Visible = (selectedLevelIndex > 0 && selectedLevelIndex < 7) || selectedLevelIndex == 11;
        if (!selectRegioStatuutValueComboBox.Visible)
          selectRegioStatuutValueComboBox.DataSource = null;
      }
      else
      {
        // At decision level 2, any level above 0 shows the combo.
        selectRegioStatuutValueComboBox.Visible = Parameters.IsBeslissingsNiveau2() && (selectedLevelIndex > 0);
        if (!selectRegioStatuutValueComboBox.Visible)
          selectRegioStatuutValueComboBox.DataSource = null;
      }

      // Level 0 means no focus. A level matched by none of the branches below leaves
      // mRegioStatuutFocus unchanged.
      if (selectedLevelIndex == 0)
      {
        mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.NotSelected;
      }

      if (Parameters.IsBeslissingsNiveau1())
      {
        if (selectedLevelIndex == 1)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_IHD_gebied;
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Ihd_area_SubRegion_DataTable, false, false, "", "");
        }
        else if (selectedLevelIndex == 2)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_provincie;
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Province_SubRegion_DataTable, false, false, "", "");
        }
        else if (selectedLevelIndex == 3)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_ecoregio;
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Ecoregion_SubRegion_DataTable, false, false, "", "");
        }
        else if (selectedLevelIndex == 4)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_beheerregio;
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Management_region_SubRegion_DataTable, false, false, "", "");
        }
        else if (selectedLevelIndex == 5)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_bosgroep;
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Forest_grouping_SubRegion_DataTable, false, false, "", "");
        }
        else if (selectedLevelIndex == 6)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_eigenaarscategorie;
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Owner_category_Sub_DataTable, false, false, "", "");
        }
        else if (selectedLevelIndex == 7)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Statuut_IHD;
        }
        else if (selectedLevelIndex == 8)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Statuut_niet_IHD;
        }
        else if (selectedLevelIndex == 9)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Statuut_VEN;
        }
        else if (selectedLevelIndex == 10)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Statuut_niet_VEN;
        }
        else if (selectedLevelIndex == 11)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_diameterklasse;
          // Diameter classes bind dmc_id as value and the localized description as text, unlike
          // the region tables, which are loaded with empty member names.
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Diameter_class_DataTable_Full, false, false, "dmc_id", "dmc_description_" + Config.Instance.Application_Language);
        }
      }
      else
      {
        if (selectedLevelIndex == 1)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_zone;
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Zone_SubRegion_DataTable, false, false, "", "");
        }
        else if (selectedLevelIndex == 2)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_bestand;
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Stand_SubRegion_DataTable, false, false, "", "");
        }
        else if (selectedLevelIndex == 3)
        {
          mRegioStatuutFocus = DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.Eén_diameterklasse;
          DataUtil.Instance.LoadComboBox(selectRegioStatuutValueComboBox, DataSim4Tree.Instance.Diameter_class_DataTable_Full, false, false, "dmc_id", "dmc_description_" + Config.Instance.Application_Language);
        }
      }
      // The first entry is preselected so that a focus value exists as soon as the list is shown.
      if (selectRegioStatuutValueComboBox.Items.Count > 0)
        selectRegioStatuutValueComboBox.SelectedIndex = 0;

      ZetDefaultCursor();
      // Only the tab whose combo changed is cleared.
      if (sender == uxGrafiekFocusRegioStatuutComboBox)
        GrafiekClearGridAndChart();
      else
        this.KaartClear();
    }//end of uxGrafiekFocusRegioStatuutComboBox_SelectedIndexChanged()

    /// <summary>
    /// Applies mGrafiekChartType to every series. When a single year or single soort is chosen,
    /// column charts get the label keyword #PERCENT{P1}, which shows each point as a percentage of
    /// its series total with one decimal. Otherwise the labels are removed. This must run after the
    /// series exist, so uxGrafiekToonButton_Click calls it again after binding.
    /// </summary>
    private void GrafiekSetChartType()
    {
      foreach (Series theSeries in uxGrafiekChart.Series)
      {
        theSeries.ChartType = mGrafiekChartType;

        if (mGrafiekChartType == SeriesChartType.Column && 
          (uxGrafiekFocusTijdstapComboBox.SelectedIndex > 0 || uxGrafiekFocusSoortComboBox.SelectedIndex > 0))
          theSeries.Label = "#PERCENT{P1}";
        else
          theSeries.Label = "";
      }
    }

    /// <summary>
    /// Maps the chart type combo (bar, pie, line, point) to mGrafiekChartType, with unknown indexes
    /// falling back to columns, and applies it to the existing series at once.
    /// </summary>
    private void uxGrafiekTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (uxGrafiekTypeComboBox.SelectedIndex)
      {
        case 0: // Bar Chart
          mGrafiekChartType = SeriesChartType.Column;
          break;
        case 1: // Pie Chart
          mGrafiekChartType = SeriesChartType.Pie;
          break;
        case 2: // Line Chart
          mGrafiekChartType = SeriesChartType.Line;
          break;
        case 3: // Point Chart
          mGrafiekChartType = SeriesChartType.Point;
          break;
        default: 
          mGrafiekChartType = SeriesChartType.Column;
          break;
      }

      GrafiekSetChartType();

      // The legend is hidden for a single year across all soorten, unless the chart is a pie.
      if (uxGrafiekFocusTijdstapComboBox.SelectedIndex > 0 &&
           uxGrafiekFocusSoortComboBox.SelectedIndex == 0 &&
           mGrafiekChartType != SeriesChartType.Pie)
        uxGrafiekChart.Legends[0].Enabled = false;
      else
        uxGrafiekChart.Legends[0].Enabled = true;
    }

    /// <summary>
    /// Returns both axes to automatic scaling. NaN minimum and maximum let the chart compute the
    /// bounds, a Y interval of 0 means automatic, and an X interval of 1 puts a label at every
    /// category.
    /// </summary>
    private void ChartResetAxis()
    {
      uxGrafiekChart.ChartAreas[0].AxisX.Interval = 1;
      uxGrafiekChart.ChartAreas[0].AxisX.Minimum = Double.NaN;
      uxGrafiekChart.ChartAreas[0].AxisX.Maximum = Double.NaN;
      uxGrafiekChart.ChartAreas[0].AxisY.Interval = 0;
      uxGrafiekChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
      uxGrafiekChart.ChartAreas[0].AxisY.Maximum = Double.NaN;
      // Recomputes the scale now so the cleared limits apply to the newly bound data.
      uxGrafiekChart.ChartAreas[0].RecalculateAxesScale();
    }

    /// <summary>
    /// Empties the result grid and the chart, including its title. The chart must have at least one
    /// title, since Titles[0] is written.
    /// </summary>
    private void GrafiekClearGridAndChart()
    {
      DataUtil.Instance.ClearDataGridView(uxGrafiekResultsDataGridView);
      uxGrafiekChart.DataSource = null;
      uxGrafiekChart.Series.Clear();
      uxGrafiekChart.Titles[0].Text = "";
      uxGrafiekChart.Refresh();
      // DoEvents lets the cleared grid and chart repaint before a long query starts, as in
      // uxGrafiekToonButton_Click.
      Application.DoEvents();
    }

    /// <summary>
    /// Builds the chart. It reads the year, soort and region/status focus from the chart tab,
    /// fetches a results table, shows it in the grid and binds it to the chart as a cross table.
    /// int.MinValue in selectedYear, selectedLevel or selectedRegioStatuutFocus means no filter on
    /// that dimension. Any exception restores the cursor and is reported in a message box.
    /// </summary>
    private void uxGrafiekToonButton_Click(object sender, EventArgs e)
    {
      try
      {
        ZetWaitCursor();
        GrafiekClearGridAndChart();
        int selectedYear = int.MinValue;
        int selectedLevel = int.MinValue;
        int selectedRegioStatuutFocus = int.MinValue;

        if (uxGrafiekFocusTijdstapComboBox.SelectedIndex > 0)
        {
          // The chosen year is turned into a time-step number for the query. Convert.ToInt32
          // throws if the combo text is not a number, which ends in the catch block.
          selectedYear = Parameters.YearToTimeStep(Convert.ToInt32(uxGrafiekFocusTijdstapComboBox.Text));
        }

        // To make sure that Groepering is correct, check radiobuttons
        this.uxGrafiekSoortRadioButton_Click(null, null);

        // Index 0 of the soort combo is not used as a filter.
        if (uxGrafiekFocusSoortComboBox.SelectedIndex > 0)
          selectedLevel = Util.ComboBoxGetSelectedIntValue(this.uxGrafiekFocusSoortComboBox);

        // A hidden value combo means the chosen level has no value list, so no focus value is
        // sent.
        if (uxGrafiekFocusRegioStatuutValueComboBox.Visible &&
            uxGrafiekFocusRegioStatuutValueComboBox.SelectedIndex > -1)
          selectedRegioStatuutFocus = Util.ComboBoxGetSelectedIntValue(this.uxGrafiekFocusRegioStatuutValueComboBox);

        // The cost/benefit radio button switches the query to cost/benefit results; every other
        // grouping reads ecosystem services.
        DataSim4Tree.ResultsData_Soort_enum theSoort = rbtKostenBaten.Checked ? DataSim4Tree.ResultsData_Soort_enum.KostenBaten : DataSim4Tree.ResultsData_Soort_enum.Ecosysteemdiensten;

        // mRegioStatuut and mRegioStatuutFocus are form fields set by other handlers.
        // mRegioStatuutFocus may also have been set by the map tab's focus combo.
        DataTable resultsTable = DataSim4Tree.Instance.ResultsData(Parameters.Beslissingsniveau, Parameters.Model, theSoort, mGroepering,
                                        mRegioStatuut, "", selectedYear, selectedLevel, mRegioStatuutFocus, selectedRegioStatuutFocus, false);

        DataUtil.Instance.LoadDataGridView(uxGrafiekResultsDataGridView, resultsTable);

        // Runs after the grid is loaded so the layout works on the new columns.
        this.LayoutDataGrid();

        // NOTE do not remove, spaces in sqlname causes problems naming in charts!
        string variableName = Util.StringToColumnName(uxGrafiekVariabeleComboBox.Text.Replace(" ", "_"));
        // Title example: variable "Volume" with unit "m3", soort "Beuk" and year 2030 gives
        // "Volume (m3) - Beuk (2030)". With no year, the simulation range is appended instead,
        // e.g. " (2020 - 2070)".
        uxGrafiekChart.Titles[0].Text = GenereerGrafiekTitel();
        if (selectedLevel != int.MinValue)
          uxGrafiekChart.Titles[0].Text += " - " + uxGrafiekFocusSoortComboBox.Text;
        if (selectedYear != int.MinValue)
          uxGrafiekChart.Titles[0].Text += " (" + uxGrafiekFocusTijdstapComboBox.Text + ")";
        else
          uxGrafiekChart.Titles[0].Text += " (" + Parameters.StartYear.ToString() + " - " + Parameters.SimulatieduurTot.ToString() + ")";

        //Set up groups for chart
        string xColumn = uxGrafiekResultsDataGridView.Columns[1].Name;
        // DataBindCrossTable takes the series-grouping field before the X field. So xField here
        // holds the field whose distinct values become separate series, and group holds the field
        // used for the X axis.
        string xField = "";
        string group = "";

        //create chart of lines, all years for one level or single year for all levels
        if (selectedYear != int.MinValue && selectedLevel == int.MinValue && mGroepering != Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.Alles)
        {
          // A single year across all groups: series are split by jaar and the grouping column
          // (column 1) runs along the X axis. The X axis is hidden for the age-class and
          // cost/benefit groupings.
          xField = "jaar";
          group = xColumn;
          uxGrafiekChart.Legends[0].Enabled = mGrafiekChartType == SeriesChartType.Pie ? true : false;
          uxGrafiekChart.ChartAreas[0].AxisX.Enabled = (mGroepering == Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerLeeftijdsklasse || 
                                                        mGroepering == Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerKostenBaten) ? 
                                                        AxisEnabled.False : AxisEnabled.True;
        }
        //create chart of all year and all levels for chosen variable eg tree stock
        else if (mGroepering == Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.Alles)
        {
          // Whole forest: series and X axis both come from jaar, so each year gets its own series,
          // and the legend is hidden.
          xField = "jaar";
          group = "jaar";
          uxGrafiekChart.Legends[0].Enabled = false;
        }
        else if (mGroepering == Sim4Tree.Classes.DataSim4Tree.ResultsData_Groepering_enum.PerKostenBaten && selectedYear == int.MinValue)
        {
          // Cost/benefit over all years uses the same layout as the whole forest but keeps the
          // legend.
          xField = "jaar";
          group = "jaar";
          uxGrafiekChart.Legends[0].Enabled = true;
        }
        //create chart with single column with items of one level (with or without specific year)
        else
        {
          // Otherwise each value of the grouping column becomes a series and the years run along
          // the X axis, e.g. one line per soort over time.
          xField = xColumn;
          group = "jaar";
          uxGrafiekChart.Legends[0].Enabled = true;
        }

        //Plot and generate chart
        System.Data.DataTableReader dataReader = resultsTable.CreateDataReader();
        // variableName must equal the name of the results column holding the chosen variable,
        // because it is the Y field. otherFields is empty, so no extra point properties are bound.
        uxGrafiekChart.DataBindCrossTable(dataReader, xField, group, variableName, "");

        // Series exist only after binding, so the chart type and percentage labels are applied now
        // and the axes are reset to fit the new data.
        GrafiekSetChartType();
        ChartResetAxis();

        // Set vaste kleuren per soort
        if (uxGrafiekSoortRadioButton.Checked)
        {
          // Fixed colours per soort are applied only for the per-soort grouping.
          SetLegendPerSoort();
        }

        ZetDefaultCursor();

        // Si el resultado está vacío pongo un mensaje.
        if (resultsTable.Rows.Count == 0)
        {
          // The empty chart has already been drawn when this message appears.
          new Sim4Tree.Classes.Utils.Controls.QUAVONIXMessageBox("Geen gegevens gevonden.\nGeen data").ToonBericht();
        }
      }
      catch (Exception exp)
      {
        ZetDefaultCursor();
        new Sim4Tree.Classes.Utils.Controls.QUAVONIXMessageBox("Error: probleem bij het tonen van de grafiek." + Util.NL(2) +
          "Boodschap: " + exp.Message).ToonError();
      }

    }//end of uxGrafiekToonButton_Click()

    /// <summary>
    /// Colours each point of the first series by its axis label through MakeColor. Other series
    /// keep the chart's default colours, and labels not found in Kleuren get Color.Empty.
    /// </summary>
    private void SetLegendPerSoort()
    {
      foreach (DataPoint thePoint in uxGrafiekChart.Series[0].Points)
      {
        thePoint.Color = MakeColor(thePoint.AxisLabel);
      }
    }

    /// <summary>
    /// Looks up a colour in Kleuren by exact, case-sensitive label; a null or unknown label gives
    /// Color.Empty.
    /// </summary>
    private System.Drawing.Color MakeColor(string legendText)
    {
      System.Drawing.Color theColor;
      // The hex-coded entries come from Color.FromName, which keeps the code only as the name
      // (all components 0, so transparent); that name is read as an HTML colour.
      if (legendText != null && Kleuren.TryGetValue(legendText, out theColor))
        return theColor.Name.StartsWith("#") ? System.Drawing.ColorTranslator.FromHtml(theColor.Name) : theColor;
      return System.Drawing.Color.Empty;
    }

    /// <summary>
    /// Builds the chart title as "variable (unit)". It finds the derived-variable row whose column
    /// 2 equals the combo text and reads that row's column 5 into the Schaal field. Columns are
    /// read by position, so the table must keep the displayed name at index 2 and the unit at index
    /// 5. With no match, Schaal keeps the value from an earlier call.
    /// </summary>
    private string GenereerGrafiekTitel()
    {
      foreach (DataRow theDataRow in DataSim4Tree.Instance.Derived_variable_view_DataTable.Rows)
      {
        string variableName = (string)theDataRow[2];
        if (uxGrafiekVariabeleComboBox.Text.Equals(variableName))
        {
          Schaal = (string)theDataRow[5];
          break;
        }
      }
      return string.Format("{0} ({1})", uxGrafiekVariabeleComboBox.Text, Schaal);
    }

    private void uxGrafiekVariabeleComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A different variable makes the current grid and chart out of date, so both stay empty
      // until the show button is pressed again.
      GrafiekClearGridAndChart();
    }

    //23-11-2017 subregion groepsnamen onderaan
     private Dictionary<string, System.Drawing.Color> Kleuren = new Dictionary<string, System.Drawing.Color>() 
     { 
       {"Boomhoogteklasse 6 m", System.Drawing.Color.FromArgb(066,111,169)},
        {"Boomhoogteklasse 12 m", System.Drawing.Color.FromArgb(254,174,053) },
        {"Boomhoogteklasse 18 m", System.Drawing.Color.FromArgb(254,115,051) },
        {"Boomhoogteklasse 24 m", System.Drawing.Color.FromArgb(226,020,028) },
        {"Boomhoogteklasse 30 m",System.Drawing.Color.FromArgb(081,042,141) },
        {"Boomhoogteklasse 36 m",System.Drawing.Color.FromArgb(214,167,207) },
        {"Totaal",System.Drawing.Color.FromArgb(115,190,227) },

        {"Dood, Natuurlijk",System.Drawing.Color.FromArgb(255,005,005) },
        {"Dood, Windworp",System.Drawing.Color.FromArgb(255,066,021) },
        {"Dood, Kap",System.Drawing.Color.FromArgb(255,130,113) },
        {"Doodhout",System.Drawing.Color.FromArgb(255,191,159) },
        {"Niet beheerd",System.Drawing.Color.FromArgb(255,230,088) },

        {"Alle soorten",System.Drawing.Color.FromName("#00ffff")},
        {"Beuk", System.Drawing.Color.FromName("#18b05e") },
        {"Eik/Zomereik/Wintereik",System.Drawing.Color.FromName("#702373") },
        {"Ander bos",System.Drawing.Color.FromName("#b348fc") },
        {"Eiken",System.Drawing.Color.FromName("#800000") },
        {"Loofhout",System.Drawing.Color.FromName("#808000") },
        {"Naaldhout",System.Drawing.Color.FromName("#008000") },

        {"Ander loofhout",System.Drawing.Color.FromName("#E41A1C") },
        {"Fijne den",System.Drawing.Color.FromName("#0065AE") },
        {"Populier",System.Drawing.Color.FromName("#FFAD5A") },
        {"Robinia",System.Drawing.Color.FromName("#73BEE5") },
        {"Ruwe den",System.Drawing.Color.FromName("#D8A6CE") },
 
        {"Zeldzaam",System.Drawing.Color.FromArgb(151,138,195) },
        {"Niet zeldzaam",System.Drawing.Color.FromArgb(203,230,182) }, 

        {"Groeiplaats",System.Drawing.Color.FromName("#E41A1C") },   //provincie   
        {"Zeldzaam bosgroeiplaats (BKSB).",System.Drawing.Color.FromName("#0065AE") },    
        {"Andere populierenbestand (NON).",System.Drawing.Color.FromName("#FFAD5A") },
        {"Type 3.1, 3.2, 3_3",System.Drawing.Color.FromName("#0065AE") },
        {"Type 4, 4_1, 4_2",System.Drawing.Color.FromName("#E41A1C") },

        {"Anvers_Eco29",System.Drawing.Color.FromArgb(078,155,210) },    //bosgroepen
        {"Arenaire helling_Eco29",System.Drawing.Color.FromArgb(255,174,090) },  
        {"Brase parkland hellingsbos_Eco29",System.Drawing.Color.FromArgb(238,123,099) },  
        {"Condroz_Eco29",System.Drawing.Color.FromArgb(238,052,059) },  
        {"Condroz Zuid_Eco29",System.Drawing.Color.FromArgb(120,080,160) },    
        {"Duinenrug",System.Drawing.Color.FromArgb(255,198,185) },  
        {"F1-vendelier-verblijvende-bossen",System.Drawing.Color.FromArgb(255,215,145) }, 
        {"Flon_Eco29",System.Drawing.Color.FromArgb(066,111,169) },  
        {"Groene Heuvelland van Bergenkwartier_Eco29",System.Drawing.Color.FromArgb(155,195,235) },  
        {"Groene Heuvelland_Eco29",System.Drawing.Color.FromArgb(198,160,210) },  
        {"Haspengouw_Eco29",System.Drawing.Color.FromArgb(153,050,055) },  
        {"Heide van Hoogstraten_Eco29",System.Drawing.Color.FromArgb(196,124,060) },  
        {"Heuvelrand_Eco29",System.Drawing.Color.FromArgb(170,075,075) },  
        {"Hoogvlakte van Brakel_Eco29",System.Drawing.Color.FromArgb(225,180,160) },  
        {"Jordaanbronnen_Eco29",System.Drawing.Color.FromArgb(242,136,038) },  
        {"Kempen_Eco29",System.Drawing.Color.FromArgb(226,020,026) },  
        {"Kempense duinen_Eco29",System.Drawing.Color.FromArgb(120,080,160) },  
        {"Kempense heide_Eco29",System.Drawing.Color.FromArgb(198,160,210) },  
        {"Kempense Taxustobben_Eco29",System.Drawing.Color.FromArgb(153,050,055) }, 
        {"Lage Kempen_Eco29",System.Drawing.Color.FromArgb(255,062,065) },
        {"Lage polders_Eco29",System.Drawing.Color.FromArgb(120,080,160) },  
        {"Leemstreek_Eco29",System.Drawing.Color.FromArgb(226,020,026) },  
        {"Leie_Eco29",System.Drawing.Color.FromArgb(153,050,055) },  
        {"Lep_Eco29",System.Drawing.Color.FromArgb(170,075,075) },
        {"Maas_Eco29",System.Drawing.Color.FromArgb(255,198,185) },
        {"Meetjesland_Eco29",System.Drawing.Color.FromArgb(155,195,235) },  
        {"Meuse boisée_Eco29",System.Drawing.Color.FromArgb(225,180,160) },  
        {"Nete, Abeek en Laak_Eco29",System.Drawing.Color.FromArgb(242,136,038) },
        {"Overmaas_Eco29",System.Drawing.Color.FromArgb(225,180,160) },
        {"Polders zone_Eco29",System.Drawing.Color.FromArgb(066,111,169) },  
        {"Polders_Eco29",System.Drawing.Color.FromArgb(196,124,060) },  
        {"Potstilligende Vlaamse Vallei_Eco29",System.Drawing.Color.FromArgb(155,195,235) },  
        {"Schelde_Eco29",System.Drawing.Color.FromArgb(170,075,075) },  
        {"Scheldezijarm_Eco29",System.Drawing.Color.FromArgb(196,124,060) },  
        {"Schorren_Eco29",System.Drawing.Color.FromArgb(255,174,090) },  
        {"Sint_Truiden_Eco29",System.Drawing.Color.FromArgb(155,195,235) },  
        {"Vlaamse Heuvelrand_Eco29",System.Drawing.Color.FromArgb(238,052,059) },  
        {"Voeren_Eco29",System.Drawing.Color.FromArgb(078,155,210) },  
        {"Vortebalkvlakte_Eco29",System.Drawing.Color.FromArgb(255,215,145) },  
        {"Watervlietarm_Eco29",System.Drawing.Color.FromArgb(238,123,099) },  
        {"Zand van Merksem_Eco29",System.Drawing.Color.FromArgb(255,198,185) },  
        {"Zandstreek_Eco29",System.Drawing.Color.FromArgb(255,062,065) },  

        {"_Noord_West_-_Vlaanderen:_zuidelijk_gedeelte_Eco29",System.Drawing.Color.FromArgb(066,111,169)},
        {"Alleen mbt. cluster Ahornlaan de Swaef",System.Drawing.Color.FromArgb(155,195,235)},
        {"Alleen mbt. cluster Binnenwaartse Hanswinkel Vatten",System.Drawing.Color.FromArgb(198,160,210)},
        {"Alleen mbt. cluster Bornem-Puurs",System.Drawing.Color.FromArgb(226,020,026) },
        {"Alleen mbt. cluster Bronlaan",System.Drawing.Color.FromArgb(153,050,055) },
        {"Alleen mbt. cluster Groenendijk Rijmenam",System.Drawing.Color.FromArgb(155,195,235)},
        {"Alleen mbt. cluster Kapellekens Half Male",System.Drawing.Color.FromArgb(066,111,169)},
        {"Alleen mbt. cluster Kasterlee Herestraat",System.Drawing.Color.FromArgb(226,020,026)},
        {"Alleen mbt. cluster Merksem Stadsbos",System.Drawing.Color.FromArgb(153,050,055)},
        {"Alleen mbt. cluster Oevel Gordel",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Alleen mbt. cluster Oevel Scherpenheuvel",System.Drawing.Color.FromArgb(153,050,055)},
        {"Alleen mbt. cluster Oosterloo",System.Drawing.Color.FromArgb(226,020,026)},
        {"Alleen mbt. cluster Pelsbeek Lummen",System.Drawing.Color.FromArgb(153,050,055)},
        {"Alleen mbt. cluster Pelsbeek Zonhoven",System.Drawing.Color.FromArgb(170,075,075)},
        {"Alleen mbt. cluster Postbaan Reusel",System.Drawing.Color.FromArgb(155,195,235)},
        {"Alleen mbt. cluster Schilde Beukenlaan",System.Drawing.Color.FromArgb(226,020,026)},
        {"Antwerpen",System.Drawing.Color.FromArgb(170,075,075)},
        {"Atlantisch Kustgebied",System.Drawing.Color.FromArgb(066,111,169)},
        {"Centraal",System.Drawing.Color.FromArgb(153,050,055)},
        {"Condroz",System.Drawing.Color.FromArgb(226,020,026)},
        {"Duinengebied",System.Drawing.Color.FromArgb(155,195,235)},
        {"F1_Vendelier_Ardenne_gebied",System.Drawing.Color.FromArgb(066,111,169)},
        {"Heuvelrand_iepen",System.Drawing.Color.FromArgb(226,020,026)},
        {"Hoog_Kempisch_Plateau",System.Drawing.Color.FromArgb(153,050,055)},
        {"Jabbeke_houtwal_1_Ld",System.Drawing.Color.FromArgb(226,020,026)},
        {"Jabbeke_houtwal_2_Ld",System.Drawing.Color.FromArgb(155,195,235)},
        {"Jabeek_houtwal_3_Ld",System.Drawing.Color.FromArgb(155,195,235) },  
        {"Jabeek_houtwal_4_Ld",System.Drawing.Color.FromArgb(155,195,235)},  
        {"Kanaal_Gent-Bossuit_en_Leie_Scheldebekken",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Kempen_tot_Voldersgroenboomkweke",System.Drawing.Color.FromArgb(196,194,060)},  
        {"Kruinheuvel_Hoepertingen",System.Drawing.Color.FromArgb(155,195,235)},  
        {"Kunstbos_Tomlo_Heist",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Lage_Dijk_2_St-Laureins",System.Drawing.Color.FromArgb(240,060,20) },  
        {"Leie_en_Schaarbeekbekken",System.Drawing.Color.FromArgb(120,080,160)},  
        {"Maly_bos",System.Drawing.Color.FromArgb(155,195,235)},  
        {"Meersbaak_De_Poel_St-Eloois-Vijve",System.Drawing.Color.FromArgb(255,215,145)}, 
        {"Meuse_liegeoise_Famenne_et_Amblève",System.Drawing.Color.FromArgb(255,062,065)},
        {"Meuse_Namuroise_Mehaigne__Samme",System.Drawing.Color.FromArgb(255,198,185)},
        {"Noord_Vlaanderen_gebied",System.Drawing.Color.FromArgb(238,052,059)},
        {"Nest",System.Drawing.Color.FromArgb(153,050,055)},
        {"Noord_Vlaanderen_Wuustwezel",System.Drawing.Color.FromArgb(155,195,235)},
        {"Oosterweel",System.Drawing.Color.FromArgb(155,195,235)},
        {"Oost_en_West_Vlaanderen",System.Drawing.Color.FromArgb(155,195,235)},
        {"Prov_Noord_Brabant",System.Drawing.Color.FromArgb(255,215,145)},
        {"Prov_Vlaams_Gewest",System.Drawing.Color.FromArgb(170,075,075)},
        {"Schelde_en_Nete_bekkens",System.Drawing.Color.FromArgb(066,111,169)},  
        {"Stedelijk_Gewest",System.Drawing.Color.FromArgb(238,123,099)},  
        {"Ter_Streep_Mark",System.Drawing.Color.FromArgb(255,215,145)},  
        {"Vlaamse_Zandstreek",System.Drawing.Color.FromArgb(226,020,026)},  
        {"West",System.Drawing.Color.FromArgb(226,020,026)},
        {"Zeeschorren_Kleiwegpolder",System.Drawing.Color.FromArgb(153,050,055)},

        {"Anvers__de_Swaef_aux_Asters",System.Drawing.Color.FromArgb(153,050,055)},  
        {"Beert_Subregion",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Bouwel_Subregion",System.Drawing.Color.FromArgb(153,050,055)},  
        {"Brakendreef-de_Oude_Beerze",System.Drawing.Color.FromArgb(238,123,099)},  
        {"Bron-Groenendijkenbroek",System.Drawing.Color.FromArgb(255,215,145)},  
        {"Bron-Hanswinkel",System.Drawing.Color.FromArgb(153,050,055)},  
        {"Bronwijzer-Dorendaal",System.Drawing.Color.FromArgb(226,020,026) },
        {"Bronwijzerlaan-Sint-Antoniuslaan-Zwartbroek-Torfbos",System.Drawing.Color.FromArgb(080,080,160) },  
        {"Buskenberg",System.Drawing.Color.FromArgb(226,020,026)},
        {"Denderoevers_Subregion",System.Drawing.Color.FromArgb(255,215,145)},  
        {"Doelschijnendreef",System.Drawing.Color.FromArgb(255,062,065)},   
        {"Dorp-Zuidleggen",System.Drawing.Color.FromArgb(080,080,160)},   
        {"Elsbergensbroekendreef-_Suikers-Pikzwartbroek-Zwartbroekdreef",System.Drawing.Color.FromArgb(066,111,169)},  
        {"Faro_Subregion",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Fontein_Subregion",System.Drawing.Color.FromArgb(255,062,065)},  
        {"Fort_2-Wolvertem",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Groenenberg",System.Drawing.Color.FromArgb(255,215,145)},  
        {"Hondsberg",System.Drawing.Color.FromArgb(198,160,210)},  
        {"Houtenhoek_Langdonken",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Kasterlee_Schollendreef",System.Drawing.Color.FromArgb(153,050,055)},  
        {"Kruispeerl-Schadijken",System.Drawing.Color.FromArgb(255,215,145)},  
        {"Kunst-_Snoekenpoel_Subregio",System.Drawing.Color.FromArgb(198,160,210) },  
        {"Kwatrecht_Subregion",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Mariahulst_Subregion",System.Drawing.Color.FromArgb(255,198,185)},  
        {"Merksem_Groendreef",System.Drawing.Color.FromArgb(255,215,145)},  
        {"Mouterij_Subregion",System.Drawing.Color.FromArgb(255,215,145)},  
        {"Muit_Subregion",System.Drawing.Color.FromArgb(198,160,210)},  
        {"Nete_Subregion",System.Drawing.Color.FromArgb(153,050,055)},  
        {"Nieuw_Antwerpen",System.Drawing.Color.FromArgb(198,160,210)},  
        {"Oever_Subregion",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Oevel_Subregion",System.Drawing.Color.FromArgb(235,129,042)},  
        {"Oosterlo_Subregion",System.Drawing.Color.FromArgb(196,124,060)},  
        {"Papenstraat-Hoge_Vijvers",System.Drawing.Color.FromArgb(155,195,235)},   
        {"Postbaan_Reusel",System.Drawing.Color.FromArgb(155,195,235)},  
        {"Prinsenbos_Subregion",System.Drawing.Color.FromArgb(238,123,099)},  
        {"Reusel_Subregion",System.Drawing.Color.FromArgb(238,123,099)},  
        {"Rijmenam_Subregion",System.Drawing.Color.FromArgb(155,195,235)},  
        {"Robbroeckweg-_Oude_Leiwegpolder-Smalbroekstraat_Subregion",System.Drawing.Color.FromArgb(120,080,160)},  
        {"Roosenberg_Subregion",System.Drawing.Color.FromArgb(255,062,065)},  
        {"Ruivense_Meersen_Subregion",System.Drawing.Color.FromArgb(153,050,055)},   
        {"Ruststoel",System.Drawing.Color.FromArgb(255,062,065)},  
        {"Saefthinge_Subregion",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Schijnesteen-Hoogakker_Subregion",System.Drawing.Color.FromArgb(226,020,026)},  
        {"Schilde_Subregion",System.Drawing.Color.FromArgb(155,195,235)},  
        {"Schoonselhof_Subregion",System.Drawing.Color.FromArgb(226,020,026) },  
        {"Schorvoort_Subregion",System.Drawing.Color.FromArgb(066,111,169)},  
        {"Snoek_en_Regatta",System.Drawing.Color.FromArgb(066,111,169)},

      };

    #endregion

    #region Kaart methods

    /// <summary>
    /// Removes every layer from the map and lets it repaint at once; called when the map tab's
    /// focus level changes.
    /// </summary>
    private void KaartClear()
    {
      uxMainMap.ClearLayers();
      Application.DoEvents();
    }

    #endregion

  }//end of class frmResults

}//end of namespace
