/*
 * Displays a DataTable read-only in a grid, shows the row count in the group box caption, and lets
 * the user copy the grid to the clipboard or close the dialog. The constructor stores the table,
 * then ConfigureUI binds it and rewrites the column headers; the two toolbar buttons are the only
 * other entry points.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Sim4Tree.Classes;
using Util_Library;



namespace Sim4Tree.Forms
{
    public partial class frmInfoList : Form
    {
        private DataTable mDataTable;
        #region Form-level code
        // /////////////////////////////////////////////////////////////////////
        //
        // Form-level code
        //
        // /////////////////////////////////////////////////////////////////////
        public frmInfoList(string listname, DataTable dataTable)
        {
            InitializeComponent();
            mDataTable = dataTable;
            // The caption is the trimmed list name plus the row count, e.g. "  Bomen " with 12
            // rows gives "Bomen (12)"; a null name or table throws here.
            uxMainGroupBox.Text = listname.Trim() + " (" + dataTable.Rows.Count.ToString() + ")";

            Util.FontScaleSizeUsingDpiX(this, 120);
            ConfigureUI();

        }  //-- end-of frmInfoList ---------------------------------------------------


        private void ConfigureUI()
        {
            DataUtil.Instance.LoadDataGridView(uxInfoListDataGridView, mDataTable);
            foreach (DataGridViewColumn dataGridViewColumn in uxInfoListDataGridView.Columns)
            {
                dataGridViewColumn.HeaderText = Util.ColumnNameToHeader(dataGridViewColumn.HeaderText);

                dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;                
            }
            
            // Focus comes first, then row 0 is made current; an empty table has no row 0, so that
            // case is left to Util.DataGridViewSetCurrentRow.
            uxInfoListDataGridView.Focus();
            Util.DataGridViewSetCurrentRow(uxInfoListDataGridView, 0);

        }  //-- end-of ConfigureUI ---------------------------------------------------

        #endregion

        #region Ribbon Menu
        // /////////////////////////////////////////////////////////////////////
        //
        // RIBBON Menu
        //
        // /////////////////////////////////////////////////////////////////////


        #region uxCloseToolStripButton
        private void uxCloseToolStripButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog, and Cancel tells the
            // caller that nothing was chosen.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

        }  //-- end-of uxCloseToolStripButton_Click -------------------------------------
        #endregion


        #region uxCopyGridToClipboardToolStripButton
        private void uxCopyGridToClipboardToolStripButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor paint before the copy blocks the UI thread. The
            // designer sets the grid to include header text when it is copied.
            System.Windows.Forms.Application.DoEvents();

            Util.DataGridViewCopyToClipboard(uxInfoListDataGridView);

            System.Windows.Forms.Application.DoEvents();
            this.Cursor = Cursors.Default;

        }  //-- end-of uxCopyGridToClipboardToolStripButton_Click -------------------------------------
        #endregion


        #endregion


    }  //-- end-of public partial class frmInfoList : Form --
}  //-- end-of namespace Sim4Tree.Forms --
