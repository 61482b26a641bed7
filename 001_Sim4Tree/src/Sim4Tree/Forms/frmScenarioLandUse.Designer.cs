namespace Sim4Tree.Forms
{
    public partial class frmScenarioLandUse
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScenarioLandUse));
            this.uxScenarioGroupBox = new System.Windows.Forms.GroupBox();
            this.uxMainTabControl = new System.Windows.Forms.TabControl();
            this.uxLandUseTabPage = new System.Windows.Forms.TabPage();
            this.pnlImportScenario = new System.Windows.Forms.Panel();
            this.barImportScenario = new System.Windows.Forms.ProgressBar();
            this.lblVoortgang = new System.Windows.Forms.Label();
            this.uxScenarioLandUseDataGridView = new System.Windows.Forms.DataGridView();
            this.uxScenarioToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxOKToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxCloseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxImporteer = new System.Windows.Forms.ToolStripButton();
            this.uxWijzigNaamToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxWijzigBeschrijvingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxCopyToClipboardButton = new System.Windows.Forms.Button();
            this.uxScenarioGroupBox.SuspendLayout();
            this.uxMainTabControl.SuspendLayout();
            this.uxLandUseTabPage.SuspendLayout();
            this.pnlImportScenario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.uxScenarioLandUseDataGridView).BeginInit();
            this.uxScenarioToolStrip.SuspendLayout();
            this.SuspendLayout();

            // uxScenarioGroupBox
            this.uxScenarioGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uxScenarioGroupBox.Controls.Add(this.uxMainTabControl);
            this.uxScenarioGroupBox.Controls.Add(this.uxScenarioToolStrip);
            this.uxScenarioGroupBox.Controls.Add(this.uxCopyToClipboardButton);
            this.uxScenarioGroupBox.Location = new System.Drawing.Point(10, 3);
            this.uxScenarioGroupBox.Name = "uxScenarioGroupBox";
            this.uxScenarioGroupBox.Size = new System.Drawing.Size(1326, 708);
            this.uxScenarioGroupBox.TabIndex = 7;
            this.uxScenarioGroupBox.TabStop = false;

            // uxMainTabControl
            this.uxMainTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uxMainTabControl.Controls.Add(this.uxLandUseTabPage);
            this.uxMainTabControl.Location = new System.Drawing.Point(12, 55);
            this.uxMainTabControl.Name = "uxMainTabControl";
            this.uxMainTabControl.SelectedIndex = 0;
            this.uxMainTabControl.Size = new System.Drawing.Size(1307, 645);
            this.uxMainTabControl.TabIndex = 29;
            this.uxMainTabControl.SelectedIndexChanged += new System.EventHandler(this.uxMainTabControl_SelectedIndexChanged);

            // uxLandUseTabPage
            this.uxLandUseTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxLandUseTabPage.Controls.Add(this.pnlImportScenario);
            this.uxLandUseTabPage.Controls.Add(this.uxScenarioLandUseDataGridView);
            this.uxLandUseTabPage.Location = new System.Drawing.Point(4, 29);
            this.uxLandUseTabPage.Name = "uxLandUseTabPage";
            this.uxLandUseTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxLandUseTabPage.Size = new System.Drawing.Size(1299, 612);
            this.uxLandUseTabPage.TabIndex = 0;
            this.uxLandUseTabPage.Text = "Scenario's voor landgebruik";

            // pnlImportScenario
            this.pnlImportScenario.Controls.Add(this.barImportScenario);
            this.pnlImportScenario.Controls.Add(this.lblVoortgang);
            this.pnlImportScenario.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlImportScenario.Location = new System.Drawing.Point(3, 556);
            this.pnlImportScenario.Name = "pnlImportScenario";
            this.pnlImportScenario.Size = new System.Drawing.Size(1293, 53);
            this.pnlImportScenario.TabIndex = 13;

            // barImportScenario
            this.barImportScenario.Location = new System.Drawing.Point(160, 22);
            this.barImportScenario.Name = "barImportScenario";
            this.barImportScenario.Size = new System.Drawing.Size(323, 23);
            this.barImportScenario.TabIndex = 1;

            // lblVoortgang
            this.lblVoortgang.AutoSize = true;
            this.lblVoortgang.Location = new System.Drawing.Point(12, 22);
            this.lblVoortgang.Name = "lblVoortgang";
            this.lblVoortgang.Size = new System.Drawing.Size(136, 20);
            this.lblVoortgang.TabIndex = 0;
            this.lblVoortgang.Text = "Voortgang import:";

            // uxScenarioLandUseDataGridView
            this.uxScenarioLandUseDataGridView.AllowUserToAddRows = false;
            this.uxScenarioLandUseDataGridView.AllowUserToDeleteRows = false;
            this.uxScenarioLandUseDataGridView.AllowUserToOrderColumns = true;
            this.uxScenarioLandUseDataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uxScenarioLandUseDataGridView.CausesValidation = false;
            this.uxScenarioLandUseDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxScenarioLandUseDataGridView.Location = new System.Drawing.Point(3, 3);
            this.uxScenarioLandUseDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxScenarioLandUseDataGridView.MultiSelect = false;
            this.uxScenarioLandUseDataGridView.Name = "uxScenarioLandUseDataGridView";
            this.uxScenarioLandUseDataGridView.ReadOnly = true;
            this.uxScenarioLandUseDataGridView.RowHeadersVisible = false;
            this.uxScenarioLandUseDataGridView.RowHeadersWidth = 62;
            this.uxScenarioLandUseDataGridView.RowTemplate.Height = 72;
            this.uxScenarioLandUseDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uxScenarioLandUseDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxScenarioLandUseDataGridView.Size = new System.Drawing.Size(1293, 559);
            this.uxScenarioLandUseDataGridView.TabIndex = 12;
            this.uxScenarioLandUseDataGridView.DoubleClick += new System.EventHandler(this.uxScenarioN1DataGridView_DoubleClick);
            this.uxScenarioLandUseDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxScenarioLandUseDataGridView_CellContentClick);

            // uxScenarioToolStrip
            this.uxScenarioToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxScenarioToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.uxScenarioToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.uxOKToolStripButton,
                this.uxCloseToolStripButton,
                this.uxToolStripSeparator1,
                this.uxToolStripSeparator2,
                this.uxImporteer,
                this.uxWijzigNaamToolStripButton,
                this.uxWijzigBeschrijvingToolStripButton,
                this.uxVerwijderToolStripButton,
                this.uxCopyGridToClipboardToolStripButton
            });
            this.uxScenarioToolStrip.Location = new System.Drawing.Point(3, 22);
            this.uxScenarioToolStrip.Name = "uxScenarioToolStrip";
            this.uxScenarioToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxScenarioToolStrip.Size = new System.Drawing.Size(1320, 38);
            this.uxScenarioToolStrip.TabIndex = 28;

            // uxOKToolStripButton
            this.uxOKToolStripButton.Image = Sim4Tree.Properties.Resources.tick_ok_green_24;
            this.uxOKToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxOKToolStripButton.Name = "uxOKToolStripButton";
            this.uxOKToolStripButton.Size = new System.Drawing.Size(393, 33);
            this.uxOKToolStripButton.Text = "Selecteer gekozen scenario voor landgebruik";
            this.uxOKToolStripButton.Click += new System.EventHandler(this.uxOKToolStripButton_Click);

            // uxCloseToolStripButton
            this.uxCloseToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxCloseToolStripButton.Image = Sim4Tree.Properties.Resources.door_in;
            this.uxCloseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCloseToolStripButton.Name = "uxCloseToolStripButton";
            this.uxCloseToolStripButton.Size = new System.Drawing.Size(273, 33);
            this.uxCloseToolStripButton.Text = "Dit scherm sluiten (annuleren)";
            this.uxCloseToolStripButton.Click += new System.EventHandler(this.uxCloseToolStripButton_Click);

            // uxToolStripSeparator1
            this.uxToolStripSeparator1.Name = "uxToolStripSeparator1";
            this.uxToolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            this.uxToolStripSeparator1.Visible = false;

            // uxToolStripSeparator2
            this.uxToolStripSeparator2.Name = "uxToolStripSeparator2";
            this.uxToolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            this.uxToolStripSeparator2.Visible = false;

            // uxImporteer
            this.uxImporteer.Image = Sim4Tree.Properties.Resources.openHS;
            this.uxImporteer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxImporteer.Name = "uxImporteer";
            this.uxImporteer.Size = new System.Drawing.Size(189, 29);
            this.uxImporteer.Text = "Importeer scenario";
            this.uxImporteer.Visible = false;

            // uxWijzigNaamToolStripButton
            this.uxWijzigNaamToolStripButton.Image = Sim4Tree.Properties.Resources.sc_editdoc;
            this.uxWijzigNaamToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxWijzigNaamToolStripButton.Name = "uxWijzigNaamToolStripButton";
            this.uxWijzigNaamToolStripButton.Size = new System.Drawing.Size(137, 29);
            this.uxWijzigNaamToolStripButton.Text = "Wijzig naam";
            this.uxWijzigNaamToolStripButton.Visible = false;

            // uxWijzigBeschrijvingToolStripButton
            this.uxWijzigBeschrijvingToolStripButton.Image = Sim4Tree.Properties.Resources.sc_editdoc;
            this.uxWijzigBeschrijvingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxWijzigBeschrijvingToolStripButton.Name = "uxWijzigBeschrijvingToolStripButton";
            this.uxWijzigBeschrijvingToolStripButton.Size = new System.Drawing.Size(187, 29);
            this.uxWijzigBeschrijvingToolStripButton.Text = "Wijzig beschrijving";
            this.uxWijzigBeschrijvingToolStripButton.Visible = false;

            // uxVerwijderToolStripButton
            this.uxVerwijderToolStripButton.Image = Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxVerwijderToolStripButton.Name = "uxVerwijderToolStripButton";
            this.uxVerwijderToolStripButton.Size = new System.Drawing.Size(112, 29);
            this.uxVerwijderToolStripButton.Text = "Verwijder";
            this.uxVerwijderToolStripButton.Visible = false;

            // uxCopyGridToClipboardToolStripButton
            this.uxCopyGridToClipboardToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxCopyGridToClipboardToolStripButton.Image = Sim4Tree.Properties.Resources.CopyHS;
            this.uxCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCopyGridToClipboardToolStripButton.Name = "uxCopyGridToClipboardToolStripButton";
            this.uxCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(265, 33);
            this.uxCopyGridToClipboardToolStripButton.Text = "Lijst kopiëren naar klembord";
            this.uxCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxCopyGridToClipboardToolStripButton_Click);

            // uxCopyToClipboardButton
            this.uxCopyToClipboardButton.Image = (System.Drawing.Image)resources.GetObject("uxCopyToClipboardButton.Image");
            this.uxCopyToClipboardButton.Location = new System.Drawing.Point(304, 18);
            this.uxCopyToClipboardButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCopyToClipboardButton.Name = "uxCopyToClipboardButton";
            this.uxCopyToClipboardButton.Size = new System.Drawing.Size(28, 28);
            this.uxCopyToClipboardButton.TabIndex = 14;
            this.uxCopyToClipboardButton.TabStop = false;
            this.uxCopyToClipboardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCopyToClipboardButton.UseVisualStyleBackColor = true;

            // frmScenarioLandUse
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1346, 720);
            this.ControlBox = false;
            this.Controls.Add(this.uxScenarioGroupBox);
            this.Name = "frmScenarioLandUse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scenario's voor landgebruik";
            this.uxScenarioGroupBox.ResumeLayout(false);
            this.uxScenarioGroupBox.PerformLayout();
            this.uxMainTabControl.ResumeLayout(false);
            this.uxLandUseTabPage.ResumeLayout(false);
            this.pnlImportScenario.ResumeLayout(false);
            this.pnlImportScenario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.uxScenarioLandUseDataGridView).EndInit();
            this.uxScenarioToolStrip.ResumeLayout(false);
            this.uxScenarioToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox uxScenarioGroupBox;
        private System.Windows.Forms.Button uxCopyToClipboardButton;
        private System.Windows.Forms.ToolStrip uxScenarioToolStrip;
        private System.Windows.Forms.ToolStripButton uxVerwijderToolStripButton;
        private System.Windows.Forms.ToolStripSeparator uxToolStripSeparator2;
        private System.Windows.Forms.ToolStripButton uxCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.TabPage uxLandUseTabPage;
        public System.Windows.Forms.ToolStripButton uxOKToolStripButton;
        public System.Windows.Forms.ToolStripSeparator uxToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton uxImporteer;
        private System.Windows.Forms.Panel pnlImportScenario;
        private System.Windows.Forms.ProgressBar barImportScenario;
        private System.Windows.Forms.Label lblVoortgang;
        public System.Windows.Forms.ToolStripButton uxWijzigNaamToolStripButton;
        public System.Windows.Forms.ToolStripButton uxWijzigBeschrijvingToolStripButton;
        public System.Windows.Forms.TabControl uxMainTabControl;
        public System.Windows.Forms.DataGridView uxScenarioLandUseDataGridView;
        public System.Windows.Forms.ToolStripButton uxCloseToolStripButton;
    }
}
