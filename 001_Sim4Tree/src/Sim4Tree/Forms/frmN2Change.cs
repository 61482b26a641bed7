/*
 * Lets the user browse and edit forests, their zones, their stands and the pixels behind them, all
 * held in tables on Classes.DataSim4Tree.Instance. Each grid is bound through its own
 * BindingSource; entering a forest row filters the zone, stand and pixel sources by that forest
 * id, and the radio buttons switch the pixel filter to the chosen zone or stand. The chosen ids
 * live in fields that use int.MinValue for "none", and the Toon methods save and restore them
 * because rebinding a grid can fire RowEnter, which overwrites them. Rename, delete and
 * afforestation write through the data layer, reload the tables and rebuild the whole view with
 * ConfigureUI.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sim4Tree.Properties;

namespace Sim4Tree.Forms
{
    public partial class frmN2Change : Form
    {
        #region Private Fields

        /// <summary>
        /// Id of the forest row last entered; int.MinValue means no forest is chosen, and
        /// FilterForest and FilterPixels then do nothing.
        /// </summary>
        private int mGekozen_Bos_Id = int.MinValue;
        /// <summary>
        /// Holds the forest id while the grid is rebound, because binding can raise RowEnter on the
        /// forest grid and replace mGekozen_Bos_Id with the id of whatever row it enters first.
        /// </summary>
        private int mSave_Gekozen_Bos_Id = int.MinValue;
        /// <summary>
        /// Trimmed name of the chosen forest, used in group box titles, prompts and error messages.
        /// </summary>
        private string mGekozen_Bos_Naam = "";

        /// <summary>
        /// Zone and stand selection below follow the same pattern as the forest fields:
        /// int.MinValue for none, a save slot used during rebinding, and the trimmed name.
        /// </summary>
        private int mGekozen_Zone_Id = int.MinValue;
        private int mSave_Gekozen_Zone_Id = int.MinValue;
        private string mGekozen_Zone_Naam = "";

        private int mGekozen_Bestand_Id = int.MinValue;
        private int mSave_Gekozen_Bestand_Id = int.MinValue;
        private string mGekozen_Bestand_Naam = "";

        /// <summary>
        /// One BindingSource per grid carries that grid's filter; the delete handler replaces all
        /// four with new instances before ConfigureUI binds them again.
        /// </summary>
        private BindingSource mBestaandeBossen_BindingSource = new BindingSource();
        private BindingSource mZones_BindingSource = new BindingSource();
        private BindingSource mBestanden_BindingSource = new BindingSource();

        /// <summary>
        /// Source for the pixel grid, filled from ForestPixelsFull and filtered by forest, zone or
        /// stand id in FilterPixels.
        /// </summary>
        private BindingSource mPixels_BindingSource = new BindingSource();

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Builds the controls, scales the fonts through the library helper, then loads and binds
        /// all data.
        /// </summary>
        public frmN2Change()
        {
            InitializeComponent();
            Util_Library.Util.FontScaleSizeUsingDpiX(this, 120);
            // ConfigureUI indexes grid columns and sets label text, so it has to run after
            // InitializeComponent has created the controls.
            ConfigureUI();
        }

        #endregion Public Constructors

        #region Private Methods

        private void ConfigureUI()
        {
            // The label follows the configured pixel area rather than the designer text; a value
            // of 0.1 gives "(elke pixel = 0.1 ha)", though ToString uses the current culture's
            // decimal separator.
            uxPixelAreaLevel2Label.Text = "(elke pixel = " + Classes.Config.Instance.Database_PixelAreaLevel2.ToString() + " ha)";
            // Pixels are bound first: a forest RowEnter reaches FilterPixels and
            // SetIdColumnsUnvisible, which index pixel, zone and stand columns by name and would
            // fail on a grid that is not yet bound.
            LoadPixelsN2();
            // Zones and stands are bound before the forests: on Mono, binding the forest grid
            // already enters its first row, whose RowEnter filters the zone and stand grids and
            // reads their columns.
            ToonZones();
            ToonBestanden();
            ToonBestaandeBossen();
            uxBestaandeBossenDataGridView.Focus();
            // Still int.MinValue here only when nothing was chosen before, as on first opening or
            // after a forest delete; the first row is then made current, and its RowEnter sets the
            // forest and filters the other grids.
            if (mGekozen_Bos_Id == int.MinValue)
            {
                Util_Library.Util.DataGridViewSetCurrentRow(uxBestaandeBossenDataGridView, 0);
            }
        }

        /// <summary>
        /// Binds the forest grid to the full forest table, sets headers and widths, and makes the
        /// previously chosen forest row current again.
        /// </summary>
        private void ToonBestaandeBossen()
        {
            // Setting the DataSource can enter a first row and run RowEnter, which would replace
            // the chosen id; the value is saved here and put back once the columns are set.
            mSave_Gekozen_Bos_Id = mGekozen_Bos_Id;
            mBestaandeBossen_BindingSource.DataSource = Classes.DataSim4Tree.Instance.Forest_DataTable_Full;
            uxBestaandeBossenDataGridView.DataSource = mBestaandeBossen_BindingSource;
            uxBestaandeBossenDataGridView.Columns["for_name"].HeaderText = "Naam bos";
            uxBestaandeBossenDataGridView.Columns["for_name"].Width = 130;
            uxBestaandeBossenDataGridView.Columns["for_shapefile_name"].HeaderText = "Shapefile";
            uxBestaandeBossenDataGridView.Columns["for_shapefile_name"].Width = 135;
            uxBestaandeBossenDataGridView.Columns["for_column_name_stands"].HeaderText = "Kolom bestandsnamen";
            uxBestaandeBossenDataGridView.Columns["for_column_name_stands"].Width = 125;
            mGekozen_Bos_Id = mSave_Gekozen_Bos_Id;
            if (mGekozen_Bos_Id != int.MinValue)
            {
                // Entering the forest row runs FilterForest, whose filter changes can move the
                // zone and stand grids to other rows and so overwrite the chosen zone and stand
                // ids through RowEnter. Both are held around the move; with zone 7 chosen,
                // mGekozen_Zone_Id is still 7 afterwards.
                mSave_Gekozen_Zone_Id = mGekozen_Zone_Id;
                mSave_Gekozen_Bestand_Id = mGekozen_Bestand_Id;
                // Column 0 is searched for the id as text, "12" for forest 12, and the resulting
                // index becomes the current row.
                int vRowIndex = Util_Library.Util.DataGridViewSearchRow(uxBestaandeBossenDataGridView, 0, mGekozen_Bos_Id.ToString());
                Util_Library.Util.DataGridViewSetCurrentRow(uxBestaandeBossenDataGridView, vRowIndex);
                mGekozen_Zone_Id = mSave_Gekozen_Zone_Id;
                mGekozen_Bestand_Id = mSave_Gekozen_Bestand_Id;
            }
        }

        /// <summary>
        /// Binds the zone grid to the full zone table and makes the chosen zone row current again,
        /// with the same save-and-restore of the id as in ToonBestaandeBossen.
        /// </summary>
        private void ToonZones()
        {
            mSave_Gekozen_Zone_Id = mGekozen_Zone_Id;
            mZones_BindingSource.DataSource = Classes.DataSim4Tree.Instance.Zone_DataTable_Full;
            uxZonesDataGridView.DataSource = mZones_BindingSource;
            uxZonesDataGridView.Columns["zon_name"].HeaderText = "Naam zone";
            uxZonesDataGridView.Columns["zon_name"].Width = 240;
            mGekozen_Zone_Id = mSave_Gekozen_Zone_Id;
            // The stand id is held around the row move and put back afterwards.
            if (mGekozen_Zone_Id != int.MinValue)
            {
                mSave_Gekozen_Bestand_Id = mGekozen_Bestand_Id;
                int vRowIndex = Util_Library.Util.DataGridViewSearchRow(uxZonesDataGridView, 0, mGekozen_Zone_Id.ToString());
                Util_Library.Util.DataGridViewSetCurrentRow(uxZonesDataGridView, vRowIndex);
                mGekozen_Bestand_Id = mSave_Gekozen_Bestand_Id;
            }
        }

        /// <summary>
        /// Binds the stand grid and, if a stand was chosen, makes its row current again; stand
        /// RowEnter only touches the stand fields, so no other id is held here.
        /// </summary>
        private void ToonBestanden()
        {
            mSave_Gekozen_Bestand_Id = mGekozen_Bestand_Id;
            mBestanden_BindingSource.DataSource = Classes.DataSim4Tree.Instance.Stand_DataTable_Full;
            uxBestandenDataGridView.DataSource = mBestanden_BindingSource;
            uxBestandenDataGridView.Columns["sta_name"].HeaderText = "Naam bestand";
            uxBestandenDataGridView.Columns["sta_name"].Width = 240;
            mGekozen_Bestand_Id = mSave_Gekozen_Bestand_Id;
            if (mGekozen_Bestand_Id != int.MinValue)
            {
                int vRowIndex = Util_Library.Util.DataGridViewSearchRow(uxBestandenDataGridView, 0, mGekozen_Bestand_Id.ToString());
                Util_Library.Util.DataGridViewSetCurrentRow(uxBestandenDataGridView, vRowIndex);
            }
        }

        /// <summary>
        /// Binds every pixel row from ForestPixelsFull and arranges eight columns at DisplayIndex 0
        /// to 7, each sized to its cells; which columns remain visible is decided later in
        /// SetIdColumnsUnvisible.
        /// </summary>
        private void LoadPixelsN2()
        {
            mPixels_BindingSource.DataSource = Classes.DataSim4Tree.Instance.ForestPixelsFull();
            uxPixelsDataGridView.DataSource = mPixels_BindingSource;
            uxPixelsDataGridView.Columns["zon_name"].HeaderText = "Naam zone";
            uxPixelsDataGridView.Columns["zon_name"].DisplayIndex = 0;
            uxPixelsDataGridView.Columns["zon_name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            uxPixelsDataGridView.Columns["sta_name"].HeaderText = "Naam bestand";
            uxPixelsDataGridView.Columns["sta_name"].DisplayIndex = 1;
            uxPixelsDataGridView.Columns["sta_name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            uxPixelsDataGridView.Columns["spc_name_nl"].HeaderText = "Soort";
            uxPixelsDataGridView.Columns["spc_name_nl"].DisplayIndex = 2;
            uxPixelsDataGridView.Columns["spc_name_nl"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // The age header carries the start year from Parameters, so the column is labelled
            // with the year its ages are given for.
            uxPixelsDataGridView.Columns["pxl_age_in_reference_year"].HeaderText = "Leeftijd in " + Classes.Parameters.StartYear.ToString();
            uxPixelsDataGridView.Columns["pxl_age_in_reference_year"].DisplayIndex = 3;
            uxPixelsDataGridView.Columns["pxl_age_in_reference_year"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            uxPixelsDataGridView.Columns["sse_description"].HeaderText = "Bodemserie";
            uxPixelsDataGridView.Columns["sse_description"].DisplayIndex = 4;
            uxPixelsDataGridView.Columns["sse_description"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            uxPixelsDataGridView.Columns["pxl_flemish_ecological_network"].HeaderText = "VEN";
            uxPixelsDataGridView.Columns["pxl_flemish_ecological_network"].DisplayIndex = 5;
            uxPixelsDataGridView.Columns["pxl_flemish_ecological_network"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            uxPixelsDataGridView.Columns["pxl_ihd_n2"].HeaderText = "SBZ";
            uxPixelsDataGridView.Columns["pxl_ihd_n2"].DisplayIndex = 6;
            uxPixelsDataGridView.Columns["pxl_ihd_n2"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // The owner-category column is found by appending the configured language to
            // "own_name_"; SetIdColumnsUnvisible builds the same name, so both places must agree.
            uxPixelsDataGridView.Columns["own_name_" + Classes.Config.Instance.Application_Language].HeaderText = "Eigenaarscategorie";
            uxPixelsDataGridView.Columns["own_name_" + Classes.Config.Instance.Application_Language].DisplayIndex = 7;
            uxPixelsDataGridView.Columns["own_name_" + Classes.Config.Instance.Application_Language].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        }

        /// <summary>
        /// Shared RowEnter handler for the forest, zone and stand grids, told apart by sender. It
        /// copies the entered row's id and trimmed name into the matching fields and then refilters
        /// what depends on that choice.
        /// </summary>
        private void uxBestaandeBossenDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A forest change refilters zones, stands and pixels; a zone or stand change refilters
            // pixels only when the matching radio button is checked, because otherwise the pixel
            // filter does not use that id.
            if (sender == uxBestaandeBossenDataGridView)
            {
                mGekozen_Bos_Id = Convert.ToInt32(uxBestaandeBossenDataGridView.Rows[e.RowIndex].Cells["for_id"].Value);
                mGekozen_Bos_Naam = uxBestaandeBossenDataGridView.Rows[e.RowIndex].Cells["for_name"].Value.ToString().Trim();
                FilterForest();
                FilterPixels();
            }
            else if (sender == uxZonesDataGridView)
            {
                mGekozen_Zone_Id = Convert.ToInt32(uxZonesDataGridView.Rows[e.RowIndex].Cells["zon_id"].Value);
                mGekozen_Zone_Naam = uxZonesDataGridView.Rows[e.RowIndex].Cells["zon_name"].Value.ToString().Trim();
                if (uxPixelsToon1ZoneRadioButton.Checked)
                {
                    FilterPixels();
                }
            }
            else if (sender == uxBestandenDataGridView)
            {
                mGekozen_Bestand_Id = Convert.ToInt32(uxBestandenDataGridView.Rows[e.RowIndex].Cells["sta_id"].Value);
                mGekozen_Bestand_Naam = uxBestandenDataGridView.Rows[e.RowIndex].Cells["sta_name"].Value.ToString().Trim();
                if (uxPixelsToon1BestandRadioButton.Checked)
                {
                    FilterPixels();
                }
            }
        }

        /// <summary>
        /// All three radio buttons share this handler; FilterPixels itself reads which one is
        /// checked.
        /// </summary>
        private void uxPixelsToonAllesRadioButton_Click(object sender, EventArgs e)
        {
            FilterPixels();
        }

        /// <summary>
        /// Hides the id and foreign-key columns of the three upper grids, then hides every pixel
        /// column and shows again only the eight display columns arranged in LoadPixelsN2. Columns
        /// are looked up by name, so all four grids must already be bound.
        /// </summary>
        private void SetIdColumnsUnvisible()
        {
            uxBestaandeBossenDataGridView.Columns["for_id"].Visible = false;
            uxZonesDataGridView.Columns["zon_id"].Visible = false;
            uxZonesDataGridView.Columns["zon_forest_id"].Visible = false;
            uxBestandenDataGridView.Columns["sta_id"].Visible = false;
            uxBestandenDataGridView.Columns["sta_forest_id"].Visible = false;
            uxBestandenDataGridView.Columns["sta_zone_id"].Visible = false;
            foreach (DataGridViewColumn vColumn in uxPixelsDataGridView.Columns) vColumn.Visible = false;
            uxPixelsDataGridView.Columns["zon_name"].Visible = true;
            uxPixelsDataGridView.Columns["sta_name"].Visible = true;
            uxPixelsDataGridView.Columns["spc_name_nl"].Visible = true;
            uxPixelsDataGridView.Columns["pxl_age_in_reference_year"].Visible = true;
            uxPixelsDataGridView.Columns["sse_description"].Visible = true;
            uxPixelsDataGridView.Columns["pxl_flemish_ecological_network"].Visible = true;
            uxPixelsDataGridView.Columns["pxl_ihd_n2"].Visible = true;
            uxPixelsDataGridView.Columns["own_name_" + Classes.Config.Instance.Application_Language].Visible = true;
        }

        /// <summary>
        /// Restricts the zone and stand sources to rows of the chosen forest; without a chosen
        /// forest the filters stay as they were.
        /// </summary>
        private void FilterForest()
        {
            if (mGekozen_Bos_Id != int.MinValue)
            {
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                // The filter is a row-filter expression on the foreign key; forest 12 gives
                // "zon_forest_id = 12".
                mZones_BindingSource.Filter = "zon_forest_id = " + mGekozen_Bos_Id.ToString();
                // RowCount is read after the filter is set, so the title shows the filtered count;
                // with row adding switched off there is no extra new row, so three zones give
                // "Zones van 'Bos A' (3)".
                uxZonesGroupBox.Text = "Zones van '" + mGekozen_Bos_Naam + "' (" + uxZonesDataGridView.RowCount.ToString() + ")";
                mBestanden_BindingSource.Filter = "sta_forest_id = " + mGekozen_Bos_Id.ToString();
                uxBestandenGroupBox.Text = "Bestanden van '" + mGekozen_Bos_Naam + "' (" + uxBestandenDataGridView.RowCount.ToString() + ")";
                Application.DoEvents();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared by the four copy buttons; sender picks which grid is copied to the clipboard.
        /// </summary>
        private void uxBestaandeBossenCopyGridToClipboardToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            if (sender == uxBestaandeBossenCopyGridToClipboardToolStripButton)
            {
                Util_Library.Util.DataGridViewCopyToClipboard(uxBestaandeBossenDataGridView);
            }
            else if (sender == uxZonesCopyGridToClipboardToolStripButton)
            {
                Util_Library.Util.DataGridViewCopyToClipboard(uxZonesDataGridView);
            }
            else if (sender == uxBestandenCopyGridToClipboardToolStripButton)
            {
                Util_Library.Util.DataGridViewCopyToClipboard(uxBestandenDataGridView);
            }
            else if (sender == uxPixelsCopyGridToClipboardToolStripButton)
            {
                Util_Library.Util.DataGridViewCopyToClipboard(uxPixelsDataGridView);
            }
            Application.DoEvents();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shared rename handler for forest, zone and stand; sender picks the branch, and only one
        /// of the three checks can match a given button.
        /// </summary>
        private void uxBestaandeBossenWijzigNaamToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            string vNaam;
            if (sender == uxBestaandeBossenWijzigNaamToolStripButton)
            {
                vNaam = mGekozen_Bos_Naam;
                if (Util_Library.Util.InputBox("Geef bos een nieuwe naam", "Nieuwe bosnaam:", ref vNaam, Classes.Config.Instance.Application_Language, false) == DialogResult.OK)
                {
                    // Nothing is written unless the entered text differs exactly from the stored
                    // trimmed name.
                    if (vNaam != mGekozen_Bos_Naam)
                    {
                        // The update result is kept, but the table is reloaded and the grid
                        // rebound in either case, so the grid shows the stored names before any
                        // error box appears.
                        bool vOk = Classes.DataSim4Tree.Instance.ForestUpdateName(mGekozen_Bos_Id, vNaam);
                        Classes.DataSim4Tree.Instance.Load_Forest_DataTable_Full();
                        ToonBestaandeBossen();
                        if (!vOk)
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show("Error: probleem bij het update." + Util_Library.Util.NL(2) + "Vermoedelijk bestaat er reeds een bos met de naam '" + vNaam.Trim() + "'.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            if (sender == uxZonesWijzigNaamToolStripButton)
            {
                vNaam = mGekozen_Zone_Naam;
                if (Util_Library.Util.InputBox("Geef zone een nieuwe naam", "Nieuwe zonenaam:", ref vNaam, Classes.Config.Instance.Application_Language, false) == DialogResult.OK)
                {
                    if (vNaam != mGekozen_Zone_Naam)
                    {
                        // Zone and stand renames also pass the chosen forest id, and their error
                        // texts suggest a name clash within that forest.
                        bool vOk = Classes.DataSim4Tree.Instance.ZoneUpdateName(mGekozen_Bos_Id, mGekozen_Zone_Id, vNaam);
                        Classes.DataSim4Tree.Instance.Load_Zone_DataTable_Full();
                        ToonZones();
                        if (!vOk)
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show("Error: probleem bij het update." + Util_Library.Util.NL(2) + "Vermoedelijk bestaat er reeds een zone met de naam '" + vNaam.Trim() + "' in bos '" + mGekozen_Bos_Naam + "'", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            if (sender == uxBestandenWijzigNaamToolStripButton)
            {
                vNaam = mGekozen_Bestand_Naam;
                if (Util_Library.Util.InputBox("Geef bestand een nieuwe naam", "Nieuwe bestandnaam:", ref vNaam, Classes.Config.Instance.Application_Language, false) == DialogResult.OK)
                {
                    if (vNaam != mGekozen_Bestand_Naam)
                    {
                        bool vOk = Classes.DataSim4Tree.Instance.StandUpdateName(mGekozen_Bos_Id, mGekozen_Bestand_Id, vNaam);
                        Classes.DataSim4Tree.Instance.Load_Stand_DataTable_Full();
                        ToonBestanden();
                        if (!vOk)
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show("Error: probleem bij het update." + Util_Library.Util.NL(2) + "Vermoedelijk bestaat er reeds een bestand met de naam '" + vNaam.Trim() + "' in bos '" + mGekozen_Bos_Naam + "'", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the pixel filter from the checked radio button: the whole forest, the chosen zone
        /// or the chosen stand. With the zone or stand option checked but no such id chosen, the
        /// previous filter and title stay in place. Stand 31 under the stand option gives "sta_id =
        /// 31" and a title with the stand's name and row count.
        /// </summary>
        private void FilterPixels()
        {
            if (mGekozen_Bos_Id != int.MinValue)
            {
                if (uxPixelsToonAllesRadioButton.Checked)
                {
                    mPixels_BindingSource.Filter = "for_id = " + mGekozen_Bos_Id.ToString();
                    uxPixelsGroupBox.Text = "Pixels van bos '" + mGekozen_Bos_Naam + "' (" + uxPixelsDataGridView.RowCount.ToString() + ")";
                }
                else if (uxPixelsToon1ZoneRadioButton.Checked && mGekozen_Zone_Id != int.MinValue)
                {
                    mPixels_BindingSource.Filter = "zon_id = " + mGekozen_Zone_Id.ToString();
                    uxPixelsGroupBox.Text = "Pixels van zone '" + mGekozen_Zone_Naam + "' (" + uxPixelsDataGridView.RowCount.ToString() + ")";
                }
                else if (uxPixelsToon1BestandRadioButton.Checked && mGekozen_Bestand_Id != int.MinValue)
                {
                    mPixels_BindingSource.Filter = "sta_id = " + mGekozen_Bestand_Id.ToString();
                    uxPixelsGroupBox.Text = "Pixels van bestand '" + mGekozen_Bestand_Naam + "' (" + uxPixelsDataGridView.RowCount.ToString() + ")";
                }
                SetIdColumnsUnvisible();
            }
        }

        /// <summary>
        /// Shared delete handler for forest, zone and stand. After a Yes it clears all current
        /// cells, swaps in new binding sources, deletes through the data layer, resets the affected
        /// ids to int.MinValue and rebuilds the view with ConfigureUI.
        /// </summary>
        private void uxBestaandeBossenVerwijderToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            string vBoodschap = "Verwijder ";
            if (sender == uxBestaandeBossenVerwijderToolStripButton)
            {
                vBoodschap += "bos '" + mGekozen_Bos_Naam + "' volledig?";
            }
            else if (sender == uxZonesVerwijderToolStripButton)
            {
                vBoodschap += "zone '" + mGekozen_Zone_Naam + "'?";
            }
            else if (sender == uxBestandenVerwijderToolStripButton)
            {
                vBoodschap += "bestand '" + mGekozen_Bestand_Naam + "'?";
            }

            if (MessageBox.Show(vBoodschap, "Sim4Tree bevestiging", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                uxBestaandeBossenDataGridView.CurrentCell = null;
                uxZonesDataGridView.CurrentCell = null;
                uxBestandenDataGridView.CurrentCell = null;
                uxPixelsDataGridView.CurrentCell = null;
                // The new sources are unfiltered and unbound; the grids take them up only in
                // ConfigureUI at the end, which also runs when the second question is answered No.
                mBestaandeBossen_BindingSource = new BindingSource();
                mZones_BindingSource = new BindingSource();
                mBestanden_BindingSource = new BindingSource();
                mPixels_BindingSource = new BindingSource();

                List<string> vScenarios;
                bool vDoorgaan = true;

                if (sender == uxBestaandeBossenVerwijderToolStripButton)
                {
                    // A forest is deleted after the first confirmation alone; resetting all three
                    // ids makes ConfigureUI fall back to the first forest row.
                    Classes.DataSim4Tree.Instance.ForestDelete(mGekozen_Bos_Id);
                    mGekozen_Bos_Id = int.MinValue;
                    mGekozen_Zone_Id = int.MinValue;
                    mGekozen_Bestand_Id = int.MinValue;
                }
                else if (sender == uxZonesVerwijderToolStripButton)
                {
                    // The zone id is passed with int.MinValue for the stand; the stand branch
                    // below does the reverse.
                    vScenarios = Classes.DataSim4Tree.Instance.N2GetAllScenarioNames(mGekozen_Zone_Id, int.MinValue);
                    if (vScenarios.Count > 0)
                    {
                        string vMsg = "Indien zone '" + mGekozen_Zone_Naam + "' wordt verwijderd zullen ook volgende scenario(s) worden verwijderd: " + Util_Library.Util.ListStringToString(vScenarios, ", ") + "." + Util_Library.Util.NL(2) + "Weet u zeker dat u wilt verder gaan?";
                        Cursor = Cursors.Default;
                        // When scenarios exist, a second Yes is needed, with their names joined by
                        // commas in the question; a No leaves vDoorgaan false, so nothing is
                        // deleted or reloaded.
                        vDoorgaan = MessageBox.Show(vMsg, "Sim4Tree bevestiging", MessageBoxButtons.YesNo) == DialogResult.Yes;
                        Cursor = Cursors.WaitCursor;
                        Application.DoEvents();
                    }
                    if (vDoorgaan)
                    {
                        Classes.DataSim4Tree.Instance.ZoneDelete(mGekozen_Zone_Id);
                        // Only the zone and stand ids are reset; the forest id is kept, so
                        // ConfigureUI makes the same forest current again.
                        mGekozen_Zone_Id = int.MinValue;
                        mGekozen_Bestand_Id = int.MinValue;
                    }
                }
                else if (sender == uxBestandenVerwijderToolStripButton)
                {
                    vScenarios = Classes.DataSim4Tree.Instance.N2GetAllScenarioNames(int.MinValue, mGekozen_Bestand_Id);
                    if (vScenarios.Count > 0)
                    {
                        string vMsg = "Indien bestand '" + mGekozen_Bestand_Naam + "' wordt verwijderd zullen ook volgende scenario(s) worden verwijderd: " + Util_Library.Util.ListStringToString(vScenarios, ", ") + "." + Util_Library.Util.NL(2) + "Weet u zeker dat u wilt verder gaan?";
                        Cursor = Cursors.Default;
                        vDoorgaan = MessageBox.Show(vMsg, "Sim4Tree bevestiging", MessageBoxButtons.YesNo) == DialogResult.Yes;
                        Cursor = Cursors.WaitCursor;
                        Application.DoEvents();
                    }
                    if (vDoorgaan)
                    {
                        Classes.DataSim4Tree.Instance.StandDelete(mGekozen_Bestand_Id);
                        mGekozen_Bestand_Id = int.MinValue;
                    }
                }

                // Tables are reloaded only after an actual delete, and the pixel filter goes back
                // to the whole-forest option at the same time.
                if (vDoorgaan)
                {
                    Classes.DataSim4Tree.Instance.Load_Forest_DataTable_Full();
                    Classes.DataSim4Tree.Instance.Load_Zone_DataTable_Full();
                    Classes.DataSim4Tree.Instance.Load_Stand_DataTable_Full();
                    uxPixelsToonAllesRadioButton.Checked = true;
                }
                // Runs after every Yes, because the grids must be rebound to the new sources
                // created above.
                ConfigureUI();
                Application.DoEvents();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the afforestation dialog for the chosen forest and, on OK, creates a zone if
        /// asked, always creates a new stand in the chosen zone, generates pixels with GeneratorN2
        /// and rebuilds the view with the new zone and stand selected. Any exception inside the try
        /// ends in one error box naming the forest.
        /// </summary>
        private void uxBestaandeBossenBebossingToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                frmN2Bebossing vFrmBebossen = new frmN2Bebossing(mGekozen_Bos_Id, mGekozen_Bos_Naam);
                Application.DoEvents();
                // The wait cursor is cleared before ShowDialog, so the dialog is used with the
                // normal cursor.
                Cursor = Cursors.Default;
                if (vFrmBebossen.ShowDialog() == DialogResult.OK)
                {
                    //zoneinfo
                    Cursor = Cursors.WaitCursor;
                    Application.DoEvents();
                    string vSql;
                    int vNewZoneId, vNewStandId;
                    string vZoneName = "";
                    string vStandName = "";
                    if (vFrmBebossen.uxZoneNieuwRadioButton.Checked)
                    {
                        // The new id is derived from the in-memory zone table, and that table is
                        // reloaded right after the insert so later reads include the new zone.
                        vNewZoneId = Util_Library.DataUtil.Instance.GetNewId(Classes.DataSim4Tree.Instance.Zone_DataTable_Full, "zon_id");
                        vZoneName = vFrmBebossen.uxZoneNieuwTextBox.Text.Trim();
                        vSql = "INSERT INTO zone" + Util_Library.Util.NL(1);
                        vSql += " (zon_id, zon_name, zon_forest_id)" + Util_Library.Util.NL(1);
                        // Single quotes in the name are doubled for the SQL literal, so De 'Hoek'
                        // is written as De ''Hoek''.
                        vSql += " VALUES (" + vNewZoneId.ToString() + ", '" + vZoneName.Replace("'", "''") + "', " + mGekozen_Bos_Id.ToString() + ")";
                        Util_Library.DataUtil.Instance.ExecuteSimpleInsert(vSql);
                        Classes.DataSim4Tree.Instance.Load_Zone_DataTable_Full();
                    }
                    else
                    {
                        // With the existing-zone option, the zone id is the combo box's selected
                        // value.
                        vNewZoneId = Util_Library.Util.ComboBoxGetSelectedIntValue(vFrmBebossen.uxZoneBestaandComboBox);
                    }
                    Application.DoEvents();

                    //standinfo
                    vNewStandId = Util_Library.DataUtil.Instance.GetNewId(Classes.DataSim4Tree.Instance.Stand_DataTable_Full, "sta_id");
                    // A new stand is created in both cases, tied to the chosen forest and to the
                    // zone id found above.
                    vStandName = vFrmBebossen.uxBestandNieuwTextBox.Text.Trim();
                    vSql = "INSERT INTO stand" + Util_Library.Util.NL(1);
                    vSql += " (sta_id, sta_name, sta_forest_id, sta_zone_id)" + Util_Library.Util.NL(1);
                    vSql += " VALUES (" + vNewStandId.ToString() + ", '" + vStandName.Replace("'", "''") + "', " + mGekozen_Bos_Id.ToString() + ", " + vNewZoneId.ToString() + ")";
                    Util_Library.DataUtil.Instance.ExecuteSimpleInsert(vSql);
                    Classes.DataSim4Tree.Instance.Load_Stand_DataTable_Full();

                    // GeneratorN2 next gets the requested area, parsed from the dialog text with
                    // the current culture; text that does not parse throws and lands in the catch
                    // below. Its return value is the area actually planted, reported in hectares
                    // at the end.
                    Application.DoEvents();

                    //bebossing
                    double vWerkelijkGeplant = Classes.Bebossing.Instance.GeneratorN2(Convert.ToDouble(vFrmBebossen.uxOppervlakteTextBox.Text), mGekozen_Bos_Id, vNewZoneId, vNewStandId);
                    Application.DoEvents();
                    //Herladen
                    uxPixelsToonAllesRadioButton.Checked = true;
                    // The new ids are stored before ConfigureUI, so ToonZones and ToonBestanden
                    // make the new rows current and ToonBestaandeBossen keeps both ids while
                    // re-entering the forest.
                    mGekozen_Zone_Id = vNewZoneId;
                    mGekozen_Bestand_Id = vNewStandId;
                    ConfigureUI();
                    Application.DoEvents();
                    Cursor = Cursors.Default;
                    MessageBox.Show(vWerkelijkGeplant.ToString() + " hectaren bebossing gecreëerd.", "Sim4Tree");
                }

            }
            catch (Exception ex)
            {
                // The cursor is reset first, since the wait cursor may still be set when an
                // exception leaves the try block.
                Cursor = Cursors.Default;
                MessageBox.Show("Error: probleem bij de bebossing van N2-bos '" + mGekozen_Bos_Naam + "'." + Util_Library.Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Private Methods
         
    }
}
