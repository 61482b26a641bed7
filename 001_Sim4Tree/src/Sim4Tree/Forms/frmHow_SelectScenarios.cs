/*
 * A wizard step for the "how" question where the user picks scenarios to compare in a grid.
 * ConfigureUI loads the scenarios for the current Beslissingsniveau from the database, shows them
 * with a selection column, and builds the text stating which properties the chosen scenarios must
 * share. CheckForm copies the grid's ticks back into Parameters.Scenarios, then requires at least
 * two compatible scenarios. The toolbar handlers select or deselect everything, reload the list,
 * copy the grid to the clipboard, or open the results of the current row. All of them act on the
 * shared Parameters.Scenarios object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Forms
{
  public class frmHow_SelectScenarios : frmWizard
  {
    private IContainer components;
    private GroupBox uxScenariosSelecterenGroupBox;
    public DataGridView uxScenarioDataGridView;
    private ToolStrip uxScenarioToolStrip;
    private ToolStripButton uxCopyGridToClipboardToolStripButton;
    private ToolStripButton uxRefreshToolStripButton;
    private ToolStripButton uxSelectAllToolStripButton;
    private ToolStripButton uxUnselectAllToolStripButton;
    private ToolStripSeparator toolStripSeparator1;
    private Label uxSelectieConditieLabel;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton uxToonResultatenToolStripButton;

    /// <summary>
    /// Built once in ConfigureUI. The same text fills the label and is appended to the
    /// incompatibility warning, so the form and the error always state the same rule.
    /// </summary>
    private string mSelectieConditieTekst = "";

    public frmHow_SelectScenarios()
    {
      InitializeComponent();
      // ConfigureUI writes to controls, so it must run after InitializeComponent has created them.
      ConfigureUI();      
    }

    private void ConfigureUI()
    {
      uxStapTitelToolStripTextBox.Text = "Hoe-vraag stap 2: selecteer scenario's";
      this.Size = Parameters.FormSize;
      this.Location = Parameters.FormLocation;    

      bool isHowQuestion = true;
      Parameters.Scenarios.LoadScenariosFromDatabase(Parameters.Beslissingsniveau, isHowQuestion);
      Parameters.Scenarios.ShowScenariosInDataGrid(uxScenarioDataGridView, true);

      mSelectieConditieTekst = "De geselecteerd scenario's dienen ";
      // Beslissingsniveau 1 gets the first wording. Every other value, including 0, gets the
      // second.
      if (Parameters.Beslissingsniveau == 1) {
        mSelectieConditieTekst += "dezelfde regio, ";
      } else {
        mSelectieConditieTekst += "hetzelfde bos, ";
      }
      mSelectieConditieTekst += "statuutselectie, model, simulatieduur en klimaatscenario te hebben.";
      uxSelectieConditieLabel.Text = mSelectieConditieTekst;
    }

    /// <summary>
    /// The grid must be saved before SelectionList is read, or the count would not include the
    /// user's latest ticks. Compatibility is only checked once at least two are selected. With one
    /// tick the count message is shown; with three incompatible ticks the second message, followed
    /// by the condition text, is shown.
    /// </summary>
    protected override bool CheckForm()
    {
      bool isOk = true;
      string warningMessage = "";

      // Check reflected data in scenario class on user selection
      Parameters.Scenarios.SaveScenariosFromDataGrid();

      if (Parameters.Scenarios.SelectionList.Count < 2) {
        isOk = false;
        warningMessage = "U moet minimum 2 scenario's selecteren om verder te gaan met de hoe-vraag.";
      } else if (!Parameters.Scenarios.CheckCompatibilityScenarioList()) {
        isOk = false;
        warningMessage = "Error: u heeft scenario's geselecteerd die niet met elkaar vergeleken kunnen worden."
                         + Util.NL(2) + mSelectieConditieTekst;
      }

      // Show the error message in case of error
      if (!isOk) {
        // Resets the cursor so the error dialog does not appear under a wait cursor.
        this.Cursor = Cursors.Default;
        MessageBox.Show(warningMessage, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return isOk;
    }

    private void uxCopyGridToClipboardToolStripButton_Click(object sender, EventArgs e)
    {
      ZetWaitCursor();
      Util.DataGridViewCopyToClipboard(uxScenarioDataGridView);
      ZetDefaultCursor();
    }

    private void uxRefreshToolStripButton_Click(object sender, EventArgs e)
    {
      ZetWaitCursor();
      // Mono leaves the cell a tick left current (and in edit) in the reloaded rows, which lack the selection column: none first.
      uxScenarioDataGridView.CurrentCell = null;
      Parameters.Scenarios.RefreshScenariosFromDatabase();
      // Mono keeps no column of a grid whose new table is bound with AutoGenerateColumns off, so
      // the reloaded table is shown again (with its selection column), as ConfigureUI does.
      Parameters.Scenarios.ShowScenariosInDataGrid(uxScenarioDataGridView, true);
      ZetDefaultCursor();
    }

    private void uxToonResultatenToolStripButton_Click(object sender, EventArgs e)
    {
      ZetWaitCursor();
      // A negative index means there is no current row. The cursor is restored before the early
      // return.
      int selectedIndex = Util.DataGridViewCurrentRow(uxScenarioDataGridView);
      if (selectedIndex < 0) {
        ZetDefaultCursor();
        return;
      }
      int sce_id = Convert.ToInt32(uxScenarioDataGridView.Rows[selectedIndex].Cells["sce_id"].Value);

      // Load the active data
      Scenario selectedScenario = DataSim4Tree.Instance.Scenario_Load(sce_id, null);
      selectedScenario.ScenarioToParameters();
      DataSim4Tree.Instance.Scenario_Move_Output_Derived_Data_Save_To_Active(selectedScenario);

      // Show the result form
      Util.ApplicationCloseFormIfExists("frmResultsTable");
      Application.DoEvents();
      new frmResultsTable().ShowDialog();
      // ShowDialog blocks, so the cursor resets only after the results form is closed.
      ZetDefaultCursor();
    }

    private void uxSelectAllToolStripButton_Click(object sender, EventArgs e)
    {
      // On an empty grid the button does nothing, not even a cursor change.
      if (uxScenarioDataGridView.RowCount > 0) {
        ZetWaitCursor();
        Parameters.Scenarios.SelectAllScenariosInDataGrid();
        ZetDefaultCursor();
      }
    }

    private void uxUnselectAllToolStripButton_Click(object sender, EventArgs e)
    {
      if (uxScenarioDataGridView.RowCount > 0) {
        ZetWaitCursor();
        Parameters.Scenarios.DeSelectAllScenariosInDataGrid();
        ZetDefaultCursor();
      }
    }

    private void ZetWaitCursor()
    {
      this.Cursor = Cursors.WaitCursor;
      // DoEvents lets the wait cursor paint before the work that follows blocks the UI thread.
      Application.DoEvents();
    }

    private void ZetDefaultCursor()
    {
      // Pending messages are handled before the cursor returns to normal.
      Application.DoEvents();
      this.Cursor = Cursors.Default;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The grid is read-only with single full-row selection. Its current row is what the results
    /// button uses.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(frmHow_SelectScenarios));
      this.uxScenariosSelecterenGroupBox = new GroupBox();
      this.uxSelectieConditieLabel = new Label();
      this.uxScenarioToolStrip = new ToolStrip();
      this.uxSelectAllToolStripButton = new ToolStripButton();
      this.uxUnselectAllToolStripButton = new ToolStripButton();
      this.toolStripSeparator2 = new ToolStripSeparator();
      this.uxRefreshToolStripButton = new ToolStripButton();
      this.uxToonResultatenToolStripButton = new ToolStripButton();
      this.toolStripSeparator1 = new ToolStripSeparator();
      this.uxCopyGridToClipboardToolStripButton = new ToolStripButton();
      this.uxScenarioDataGridView = new DataGridView();
      this.uxScenariosSelecterenGroupBox.SuspendLayout();
      this.uxScenarioToolStrip.SuspendLayout();
      ((ISupportInitialize)(this.uxScenarioDataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // uxScenariosSelecterenGroupBox
      // 
      this.uxScenariosSelecterenGroupBox.Controls.Add(this.uxSelectieConditieLabel);
      this.uxScenariosSelecterenGroupBox.Controls.Add(this.uxScenarioToolStrip);
      this.uxScenariosSelecterenGroupBox.Controls.Add(this.uxScenarioDataGridView);
      this.uxScenariosSelecterenGroupBox.Location = new System.Drawing.Point(8, 39);
      this.uxScenariosSelecterenGroupBox.Margin = new Padding(4);
      this.uxScenariosSelecterenGroupBox.Name = "uxScenariosSelecterenGroupBox";
      this.uxScenariosSelecterenGroupBox.Padding = new Padding(4);
      this.uxScenariosSelecterenGroupBox.Size = new System.Drawing.Size(1330, 663);
      this.uxScenariosSelecterenGroupBox.TabIndex = 42;
      this.uxScenariosSelecterenGroupBox.TabStop = false;
      this.uxScenariosSelecterenGroupBox.Text = "Selecteer de te vergelijken scenario's";
      // 
      // uxSelectieConditieLabel
      // 
      this.uxSelectieConditieLabel.AutoSize = true;
      this.uxSelectieConditieLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.uxSelectieConditieLabel.Location = new System.Drawing.Point(11, 52);
      this.uxSelectieConditieLabel.Name = "uxSelectieConditieLabel";
      this.uxSelectieConditieLabel.Size = new System.Drawing.Size(94, 15);
      this.uxSelectieConditieLabel.TabIndex = 65;
      this.uxSelectieConditieLabel.Text = "Selectieconditie";
      // 
      // uxScenarioToolStrip
      // 
      this.uxScenarioToolStrip.GripStyle = ToolStripGripStyle.Hidden;
      this.uxScenarioToolStrip.Items.AddRange(new ToolStripItem[] {
        this.uxSelectAllToolStripButton,
        this.uxUnselectAllToolStripButton,
        this.toolStripSeparator2,
        this.uxRefreshToolStripButton,
        this.uxToonResultatenToolStripButton,
        this.toolStripSeparator1,
        this.uxCopyGridToClipboardToolStripButton});
      this.uxScenarioToolStrip.Location = new System.Drawing.Point(4, 19);
      this.uxScenarioToolStrip.Name = "uxScenarioToolStrip";
      this.uxScenarioToolStrip.RenderMode = ToolStripRenderMode.System;
      this.uxScenarioToolStrip.Size = new System.Drawing.Size(1322, 27);
      this.uxScenarioToolStrip.TabIndex = 64;
      // 
      // uxSelectAllToolStripButton
      // 
      this.uxSelectAllToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxSelectAllToolStripButton.Image")));
      this.uxSelectAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.uxSelectAllToolStripButton.Name = "uxSelectAllToolStripButton";
      this.uxSelectAllToolStripButton.Size = new System.Drawing.Size(186, 24);
      this.uxSelectAllToolStripButton.Text = "Selecteer alle scenario's";
      this.uxSelectAllToolStripButton.Click += new EventHandler(this.uxSelectAllToolStripButton_Click);
      // 
      // uxUnselectAllToolStripButton
      // 
      this.uxUnselectAllToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxUnselectAllToolStripButton.Image")));
      this.uxUnselectAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.uxUnselectAllToolStripButton.Name = "uxUnselectAllToolStripButton";
      this.uxUnselectAllToolStripButton.Size = new System.Drawing.Size(141, 24);
      this.uxUnselectAllToolStripButton.Text = "Deselecteer alles";
      this.uxUnselectAllToolStripButton.Click += new EventHandler(this.uxUnselectAllToolStripButton_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
      // 
      // uxRefreshToolStripButton
      // 
      this.uxRefreshToolStripButton.Alignment = ToolStripItemAlignment.Right;
      this.uxRefreshToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.uxRefreshToolStripButton.Image = global::Sim4Tree.Properties.Resources.arrow_refresh;
      this.uxRefreshToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.uxRefreshToolStripButton.Name = "uxRefreshToolStripButton";
      this.uxRefreshToolStripButton.Size = new System.Drawing.Size(23, 24);
      this.uxRefreshToolStripButton.Text = "Scenario's herladen";
      this.uxRefreshToolStripButton.Click += new EventHandler(this.uxRefreshToolStripButton_Click);
      // 
      // uxToonResultatenToolStripButton
      // 
      this.uxToonResultatenToolStripButton.Image = global::Sim4Tree.Properties.Resources.openHS;
      this.uxToonResultatenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.uxToonResultatenToolStripButton.Name = "uxToonResultatenToolStripButton";
      this.uxToonResultatenToolStripButton.Size = new System.Drawing.Size(278, 24);
      this.uxToonResultatenToolStripButton.Text = "Toon resultaten van gekozen scenario";
      this.uxToonResultatenToolStripButton.Click += new EventHandler(this.uxToonResultatenToolStripButton_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
      // 
      // uxCopyGridToClipboardToolStripButton
      // 
      this.uxCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
      this.uxCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.uxCopyGridToClipboardToolStripButton.Name = "uxCopyGridToClipboardToolStripButton";
      this.uxCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(218, 24);
      this.uxCopyGridToClipboardToolStripButton.Text = "Lijst kopiëren naar klembord";
      this.uxCopyGridToClipboardToolStripButton.Click += new EventHandler(this.uxCopyGridToClipboardToolStripButton_Click);
      // 
      // uxScenarioDataGridView
      // 
      this.uxScenarioDataGridView.AllowUserToAddRows = false;
      this.uxScenarioDataGridView.AllowUserToDeleteRows = false;
      this.uxScenarioDataGridView.AllowUserToOrderColumns = true;
      this.uxScenarioDataGridView.CausesValidation = false;
      this.uxScenarioDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.uxScenarioDataGridView.Location = new System.Drawing.Point(11, 74);
      this.uxScenarioDataGridView.Margin = new Padding(4);
      this.uxScenarioDataGridView.MultiSelect = false;
      this.uxScenarioDataGridView.Name = "uxScenarioDataGridView";
      this.uxScenarioDataGridView.ReadOnly = true;
      this.uxScenarioDataGridView.RowHeadersVisible = false;
      this.uxScenarioDataGridView.RowTemplate.Height = 72;
      this.uxScenarioDataGridView.RowTemplate.Resizable = DataGridViewTriState.True;
      this.uxScenarioDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.uxScenarioDataGridView.Size = new System.Drawing.Size(1308, 579);
      this.uxScenarioDataGridView.TabIndex = 13;
      // 
      // frmHow_SelectScenarios
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(1346, 715);
      this.Controls.Add(this.uxScenariosSelecterenGroupBox);
      this.Location = new System.Drawing.Point(0, 0);
      this.Name = "frmHow_SelectScenarios";
      this.Controls.SetChildIndex(this.uxScenariosSelecterenGroupBox, 0);
      this.uxScenariosSelecterenGroupBox.ResumeLayout(false);
      this.uxScenariosSelecterenGroupBox.PerformLayout();
      this.uxScenarioToolStrip.ResumeLayout(false);
      this.uxScenarioToolStrip.PerformLayout();
      ((ISupportInitialize)(this.uxScenarioDataGridView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
