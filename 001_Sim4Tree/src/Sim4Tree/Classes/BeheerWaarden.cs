/*
 * Loads the management scenario values for one species, groups them into management categories
 * that each have their own list of values, and shows each category as a label plus a drop-down
 * list on a TableLayoutPanel. The constructor fills parallel per-category lists of value ids and
 * descriptions. InitialiseTableLayoutPanel must run next to build the controls, whose item order
 * matches those lists. A shared selection handler keeps one selected value id per category, with
 * int.MinValue meaning none, and tells the frmBosBeheer form whether the chosen text is
 * "Nulbeheer". SelectedScenarios turns the selections into matching scenario ids, and ShowScenario
 * does the reverse, setting the drop-downs from one scenario's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Sim4Tree.Forms;
using Util_Library;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Holds the per-species management categories, their selectable values and the current
    /// selection; one instance serves one TableLayoutPanel.
    /// </summary>
    public class BeheerWaarden
    {
        /// <summary>
        /// All scenario-value rows for the resolved species; both the category lists and the
        /// scenario lookups in SelectedScenarios and ShowScenario read from it.
        /// </summary>
        private DataTable mScenario_values_DataTable = null;

        /// <summary>
        /// Category ids and names, index-aligned: index i in every per-category array below refers
        /// to mManagementIdList[i].
        /// </summary>
        private List<int> mManagementIdList = null;
        private List<string> mManagementNameList = null;
        private Label[] mManagementLabelArray = null;
        /// <summary>
        /// For category i, the value ids and descriptions in the same order, so a combo box
        /// SelectedIndex j maps to mManagementValueIdList[i][j].
        /// </summary>
        private List<int>[] mManagementValueIdList;
        private List<string>[] mManagementValueDescriptionList;
        /// <summary>
        /// Selected value id per category; int.MinValue means nothing is selected.
        /// </summary>
        private int[] mManagementValueIdSelectedArray;
        private ComboBox[] mManagementValueComboBoxArray = null;

        /// <summary>
        /// Set while ClearSelection resets the combo boxes, so the selection handler ignores the
        /// events those resets raise.
        /// </summary>
        private bool mClearingSelection = false;

        private int mSpeciesId = -99;

        /// <summary>
        /// True when the last changed combo box shows the text "Nulbeheer"; reset to false by
        /// ClearSelection.
        /// </summary>
        public bool IsNulBeheer { get; set; }
        private frmBosBeheer FormBosBeheer {get; set;}
        private frmBeheerscenariosTonen FormBeheerScenariosTonen { get; set; }

        /// <summary>
        ///  Constructor
        /// </summary>
        public BeheerWaarden(int model_id, int speciesId)
        {
            // Resolves the species id through the model first; the table, NumberOfSelections and
            // SpeciesId all use this resolved id, not the argument.
            mSpeciesId = DataSim4Tree.Instance.ModelSpeciesAvailableSpeciesId(model_id, speciesId);

            // If this returns null, every list stays null and InitialiseTableLayoutPanel disables
            // the panel.
            mScenario_values_DataTable = DataSim4Tree.Instance.Model_management_scenario_value_DataTable_One_Species(mSpeciesId, Parameters.EnkelVlaams);
            if (mScenario_values_DataTable != null)
            {
                string mng_id = "mng_id";
                string mng_name = "mng_name_" + Config.Instance.Application_Language;
                // Distinct (mng_id, mng_name) pairs give one entry per category, with names in the
                // application language.
                DataTable mng_DataTable = DataUtil.Instance.DistinctDataTable(mScenario_values_DataTable, new string[] { mng_id, mng_name });
                mManagementIdList = DataUtil.Instance.GetColumnAllIntValues(mng_DataTable, mng_id, "", mng_name);
                mManagementNameList = DataUtil.Instance.GetColumnAllStringValues(mng_DataTable, mng_name);
                int n = mManagementIdList.Count;
                if (n > 0)
                {
                    string mmv_id = "mmv_id";
                    string mmv_description = "mmv_description_" + Config.Instance.Application_Language;
                    mManagementValueIdList = new List<int>[n];
                    mManagementValueDescriptionList = new List<string>[n];
                    mManagementValueIdSelectedArray = new int[n];
                    for (int i = 0; i < n; i++)
                    {
                        // Filter "mng_id = <id>" keeps this category's rows, sorted by
                        // description, before the duplicates are removed.
                        DataTable mmv_DataTable = DataUtil.Instance.CopyDataTable(mScenario_values_DataTable, mng_id + " = " + mManagementIdList[i].ToString(), mmv_description);
                        if (mmv_DataTable != null)
                        {
                            DataTable distinct_mmv_DataTable = DataUtil.Instance.DistinctDataTable(mmv_DataTable, new string[] { mmv_id, mmv_description });
                            mManagementValueIdList[i] = new List<int>();
                            mManagementValueDescriptionList[i] = new List<string>();
                            mManagementValueIdList[i] = DataUtil.Instance.GetColumnAllIntValues(distinct_mmv_DataTable, mmv_id, "", mmv_description);
                            mManagementValueDescriptionList[i] = DataUtil.Instance.GetColumnAllStringValues(distinct_mmv_DataTable, mmv_description);
                        }
                        // Every category starts unselected, whether or not its value lists were
                        // filled.
                        mManagementValueIdSelectedArray[i] = int.MinValue;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one label and one drop-down list per category, in category order, and remembers
        /// formBosBeheer so selection changes can be passed on to it. With no categories, the panel
        /// is disabled and reduced to one row.
        /// </summary>
        public void InitialiseTableLayoutPanel(TableLayoutPanel tlp, frmBosBeheer formBosBeheer)
        {
            if (mManagementIdList != null && mManagementIdList.Count > 0)
            {
                int n = mManagementIdList.Count;
                tlp.SuspendLayout();
                tlp.RowCount = n;
                tlp.HorizontalScroll.Enabled = false;
                mManagementLabelArray = new Label[n];
                mManagementValueComboBoxArray = new ComboBox[n];
                FormBosBeheer = formBosBeheer;
                for (int i = 0; i < n; i++)
                {
                    mManagementLabelArray[i] = new Label();
                    mManagementLabelArray[i].Name = "uxManagementLabel" + i.ToString();
                    mManagementLabelArray[i].Dock = DockStyle.Top;
                    mManagementLabelArray[i].TextAlign = ContentAlignment.MiddleRight;
                    mManagementLabelArray[i].Text = mManagementNameList[i] + ":";
                    tlp.Controls.Add(mManagementLabelArray[i]);
                    mManagementValueComboBoxArray[i] = new ComboBox();
                    mManagementValueComboBoxArray[i].Name = "uxManagementValueComboBox" + i.ToString();
                    // The Tag keeps the category index as text; the handler parses it back to find
                    // which slot of the selection array to update.
                    mManagementValueComboBoxArray[i].Tag = i.ToString();
                    mManagementValueComboBoxArray[i].Dock = DockStyle.Top;
                    mManagementValueComboBoxArray[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    mManagementValueComboBoxArray[i].Sorted = false;
                    // Items are added unsorted and in the order of the id list, which keeps
                    // SelectedIndex valid as an index into mManagementValueIdList[i].
                    int k = mManagementValueIdList[i].Count;
                    for (int j = 0; j < k; j++)
                    {
                        mManagementValueComboBoxArray[i].Items.Add(mManagementValueDescriptionList[i][j]);
                    }

                    // All combo boxes share one handler; the Tag tells them apart.
                    mManagementValueComboBoxArray[i].SelectedIndexChanged += new System.EventHandler(ManagementValueComboBox_SelectedIndexChanged);
                    tlp.Controls.Add(mManagementValueComboBoxArray[i]);
                }
                tlp.ResumeLayout();
            } 
            else
            {
                // With no categories, nothing is selectable, so the panel is disabled.
                tlp.Enabled = false;
                tlp.RowCount = 1;
            }
        }

        /// <summary>
        /// Same layout as the frmBosBeheer overload, but stores the form as
        /// FormBeheerScenariosTonen. The selection handler only calls back FormBosBeheer, so
        /// selections made here update the state without notifying any form.
        /// </summary>
        public void InitialiseTableLayoutPanel(TableLayoutPanel tlp, frmBeheerscenariosTonen formBeheerscenariosTonen)
        {
            if (mManagementIdList != null && mManagementIdList.Count > 0)
            {
                int n = mManagementIdList.Count;
                tlp.SuspendLayout();
                tlp.RowCount = n;
                tlp.HorizontalScroll.Enabled = false;
                mManagementLabelArray = new Label[n];
                mManagementValueComboBoxArray = new ComboBox[n];
                FormBeheerScenariosTonen = formBeheerscenariosTonen;
                for (int i = 0; i < n; i++)
                {
                    mManagementLabelArray[i] = new Label();
                    mManagementLabelArray[i].Name = "uxManagementLabel" + i.ToString();
                    mManagementLabelArray[i].Dock = DockStyle.Top;
                    mManagementLabelArray[i].TextAlign = ContentAlignment.MiddleRight;
                    mManagementLabelArray[i].Text = mManagementNameList[i] + ":";
                    tlp.Controls.Add(mManagementLabelArray[i]);
                    mManagementValueComboBoxArray[i] = new ComboBox();
                    mManagementValueComboBoxArray[i].Name = "uxManagementValueComboBox" + i.ToString();
                    mManagementValueComboBoxArray[i].Tag = i.ToString();
                    mManagementValueComboBoxArray[i].Dock = DockStyle.Top;
                    mManagementValueComboBoxArray[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    mManagementValueComboBoxArray[i].Sorted = false;
                    int k = mManagementValueIdList[i].Count;
                    for (int j = 0; j < k; j++)
                    {
                        mManagementValueComboBoxArray[i].Items.Add(mManagementValueDescriptionList[i][j]);
                    }

                    mManagementValueComboBoxArray[i].SelectedIndexChanged += new System.EventHandler(ManagementValueComboBox_SelectedIndexChanged);
                    tlp.Controls.Add(mManagementValueComboBoxArray[i]);
                }
                tlp.ResumeLayout();
            }
            else
            {
                tlp.Enabled = false;
                tlp.RowCount = 1;
            }
        }

        /// <summary>
        /// Records the id that belongs to the newly selected item of one combo box, and recomputes
        /// IsNulBeheer from that box's text.
        /// </summary>
        private void ManagementValueComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the events raised while ClearSelection sets SelectedIndex to -1.
            if (!mClearingSelection)
            {
                ComboBox cb = (ComboBox)sender;
                // Tag holds the category index as a string, for example "2" for the third combo
                // box.
                int i = Convert.ToInt16(cb.Tag);
                if (cb.SelectedIndex > -1)
                {
                    // SelectedIndex -1 means nothing is chosen, so that case falls through to
                    // int.MinValue below.
                    mManagementValueIdSelectedArray[i] = mManagementValueIdList[i][cb.SelectedIndex];
                }
                else
                {
                    mManagementValueIdSelectedArray[i] = int.MinValue;
                }
                // Only the box that fired decides the flag; changing another category afterwards
                // overwrites it.
                IsNulBeheer = cb.Text != null && cb.Text.Equals("Nulbeheer");
                // Passes the flag and the firing combo box's name to the form, which uses them to
                // enable or disable its controls.
                if (FormBosBeheer != null)
                {
                     if (FormBosBeheer.InvokeRequired)
                     {
                         FormBosBeheer.ZetEnabledVoorNulBeheer(IsNulBeheer, cb.Name);
                     }
                     else
                     {
                         FormBosBeheer.ZetEnabledVoorNulBeheer(IsNulBeheer, cb.Name);
                     }
                }
            } 
        }

        /// <summary>
        /// Counts the categories with a real selection; -99 is also not counted as a selection.
        /// </summary>
        public int NumberOfSelections()
        {
            int n = 0;
            if (mManagementIdList != null)
            {
                int k = mManagementIdList.Count;
                for (int i = 0; i < k; i++)
                {
                    // Same two-sentinel test as in SelectedScenarios, so the two methods agree on
                    // what counts as selected.
                    if (mManagementValueIdSelectedArray[i] != int.MinValue && mManagementValueIdSelectedArray[i] != -99)
                    {
                        n++;
                    }
                }
            }
            return n;
        }

        /// <summary>
        /// Returns the scenario ids that match every selected value. For each selected category, it
        /// collects the distinct mms_id values of the rows carrying that value id. The first
        /// non-empty list seeds the result, and later lists are intersected with it. Example:
        /// selections giving {1,2,3} and {2,3,5} yield {2,3}. A selection that matches no scenario
        /// is skipped rather than emptying the result. With no selections, the result is an empty
        /// list.
        /// </summary>
        public List<int> SelectedScenarios()
        {
            List<int> mms_id_selectedList = new List<int>();
            if (NumberOfSelections() > 0)
            {
                int n = mManagementIdList.Count;
                string filter = "";
                bool IsInitialized = false;
                int lastCount = 0;
                for (int i = 0; i < n; i++)
                {
                    if (mManagementValueIdSelectedArray[i] != int.MinValue && mManagementValueIdSelectedArray[i] != -99)
                    {
                        // mmsv_management_value_id holds the value id, so this filter selects the
                        // scenario rows that use the chosen value.
                        filter = "(mmsv_management_value_id = " + mManagementValueIdSelectedArray[i].ToString() + ")";
                        List<int> mms_id_List = DataUtil.Instance.GetColumnAllIntValues(mScenario_values_DataTable, "mms_id", filter, DataSim4Tree.Instance.mModel_management_scenario_value_Sort);
                        // One scenario can have several rows for a value, so duplicates are
                        // removed before intersecting.
                        mms_id_List = mms_id_List.Distinct().ToList();
                        if (mms_id_List.Count > 0)
                        {
                            if (IsInitialized == false)
                            {
                                mms_id_selectedList = new List<int>(mms_id_List);
                                IsInitialized = true;
                            }
                            else if (lastCount > 0)
                            {
                                // Skipped once the result is empty (lastCount 0); the result then
                                // stays empty.
                                mms_id_selectedList = mms_id_selectedList.Intersect(mms_id_List).ToList<int>();
                            }
                            lastCount = mms_id_selectedList.Count;
                        }
                    }
                }
            }
            return mms_id_selectedList;
        }

        /// <summary>
        /// Resets every combo box and selection slot to unselected, then tells frmBosBeheer that
        /// "Nulbeheer" is off, passing a null name. The method needs the combo boxes that
        /// InitialiseTableLayoutPanel created.
        /// </summary>
        public void ClearSelection()
        {
            // Raised before setting SelectedIndex to -1, so the handler does not react to each
            // reset.
            mClearingSelection = true;
            int n = mManagementIdList.Count;
            for (int i = 0; i < n; i++)
            {
                mManagementValueComboBoxArray[i].SelectedIndex = -1;
                mManagementValueIdSelectedArray[i] = int.MinValue;
            }
            IsNulBeheer = false;
            if (FormBosBeheer != null)
            {
                if (FormBosBeheer.InvokeRequired)
                {
                    FormBosBeheer.ZetEnabledVoorNulBeheer(IsNulBeheer, null);
                }
                else
                {
                    FormBosBeheer.ZetEnabledVoorNulBeheer(IsNulBeheer, null);
                }
            }
            // Lowered only after all boxes are reset, so user changes are handled again from here
            // on.
            mClearingSelection = false;
        }

        /// <summary>
        /// Same as SelectedScenarios().Count, but returns 0 when the constructor found no
        /// categories.
        /// </summary>
        public int NumberOfSelectedScenarios()
        {
            int count = 0;
            if (mManagementIdList != null)
            {
                count = SelectedScenarios().Count;
            }
            return count;
        }

        /// <summary>
        /// Shows one scenario's values: the rows with that mms_id are looked up per category, and
        /// each combo box text is set to the matching description. If no rows are found, all boxes
        /// are deselected instead.
        /// </summary>
        public void ShowScenario(int scenario)
        {
            if (mScenario_values_DataTable != null && mManagementIdList != null && mManagementIdList.Count > 0)
            {
                DataTable mmsv_DataTable = DataUtil.Instance.CopyDataTable(mScenario_values_DataTable, "mms_id = " + scenario.ToString(), DataSim4Tree.Instance.mModel_management_scenario_value_Sort);
                if (mmsv_DataTable != null)
                {
                    int n = mmsv_DataTable.Rows.Count;
                    string column_name1 = "mng_id";
                    string column_name2 = "mmv_description_" + Config.Instance.Application_Language;
                    string result = "";
                    // The loop runs over the scenario's row count but indexes categories, so it
                    // expects one row per category, in category order.
                    for (int i = 0; i < n; i++)
                    {
                        result = DataUtil.Instance.GetColumnStringValue(mmsv_DataTable, column_name1 + " = " + mManagementIdList[i].ToString(), column_name2);
                        // Setting Text on a drop-down list selects the item with that text, so the
                        // selection handler records the matching value id.
                        mManagementValueComboBoxArray[i].Text = result;
                    }
                }
                else if (mManagementValueComboBoxArray != null)
                {
                    // Deselecting fires the handler, which sets each selection slot to
                    // int.MinValue.
                    foreach (ComboBox cb in mManagementValueComboBoxArray)
                    {
                        cb.SelectedIndex = -1;
                    }
                }
            }
        }

        public int SpeciesId
        {
            get { return mSpeciesId; }
        }

        public DataTable Scenario_values_DataTable
        {
            get { return mScenario_values_DataTable; }
        }
    }
}
