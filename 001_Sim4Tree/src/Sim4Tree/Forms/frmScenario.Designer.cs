namespace Sim4Tree.Forms
{
	partial class frmScenario
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScenario));
            this.uxScenarioGroupBox = new System.Windows.Forms.GroupBox();
            this.uxMainTabControl = new System.Windows.Forms.TabControl();
            this.uxN1TabPage = new System.Windows.Forms.TabPage();
            this.pnlImportScenario = new System.Windows.Forms.Panel();
            this.barImportScenario = new System.Windows.Forms.ProgressBar();
            this.lblVoortgang = new System.Windows.Forms.Label();
            this.uxScenarioN1DataGridView = new System.Windows.Forms.DataGridView();
            this.uxN2TabPage = new System.Windows.Forms.TabPage();
            this.uxScenarioN2DataGridView = new System.Windows.Forms.DataGridView();
            this.uxScenarioToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxOKToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxCloseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxWijzigNaamToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxWijzigBeschrijvingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxImporteer = new System.Windows.Forms.ToolStripButton();
            this.uxCopyToClipboardButton = new System.Windows.Forms.Button();
            this.uxScenarioGroupBox.SuspendLayout();
            this.uxMainTabControl.SuspendLayout();
            this.uxN1TabPage.SuspendLayout();
            this.pnlImportScenario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxScenarioN1DataGridView)).BeginInit();
            this.uxN2TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxScenarioN2DataGridView)).BeginInit();
            this.uxScenarioToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxScenarioGroupBox
            // 
            this.uxScenarioGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxScenarioGroupBox.Controls.Add(this.uxMainTabControl);
            this.uxScenarioGroupBox.Controls.Add(this.uxScenarioToolStrip);
            this.uxScenarioGroupBox.Controls.Add(this.uxCopyToClipboardButton);
            this.uxScenarioGroupBox.Location = new System.Drawing.Point(10, 3);
            this.uxScenarioGroupBox.Name = "uxScenarioGroupBox";
            this.uxScenarioGroupBox.Size = new System.Drawing.Size(1326, 708);
            this.uxScenarioGroupBox.TabIndex = 7;
            this.uxScenarioGroupBox.TabStop = false;
            // 
            // uxMainTabControl
            // 
            this.uxMainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxMainTabControl.Controls.Add(this.uxN1TabPage);
            this.uxMainTabControl.Controls.Add(this.uxN2TabPage);
            this.uxMainTabControl.Location = new System.Drawing.Point(12, 55);
            this.uxMainTabControl.Name = "uxMainTabControl";
            this.uxMainTabControl.SelectedIndex = 0;
            this.uxMainTabControl.Size = new System.Drawing.Size(1307, 645);
            this.uxMainTabControl.TabIndex = 29;
            this.uxMainTabControl.SelectedIndexChanged += new System.EventHandler(this.uxMainTabControl_SelectedIndexChanged);
            // 
            // uxN1TabPage
            // 
            this.uxN1TabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxN1TabPage.Controls.Add(this.pnlImportScenario);
            this.uxN1TabPage.Controls.Add(this.uxScenarioN1DataGridView);
            this.uxN1TabPage.Location = new System.Drawing.Point(4, 29);
            this.uxN1TabPage.Name = "uxN1TabPage";
            this.uxN1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxN1TabPage.Size = new System.Drawing.Size(1299, 612);
            this.uxN1TabPage.TabIndex = 0;
            this.uxN1TabPage.Text = "N1";
            // 
            // pnlImportScenario
            // 
            this.pnlImportScenario.Controls.Add(this.barImportScenario);
            this.pnlImportScenario.Controls.Add(this.lblVoortgang);
            this.pnlImportScenario.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlImportScenario.Location = new System.Drawing.Point(3, 556);
            this.pnlImportScenario.Name = "pnlImportScenario";
            this.pnlImportScenario.Size = new System.Drawing.Size(1293, 53);
            this.pnlImportScenario.TabIndex = 13;
            // 
            // barImportScenario
            // 
            this.barImportScenario.Location = new System.Drawing.Point(160, 22);
            this.barImportScenario.Name = "barImportScenario";
            this.barImportScenario.Size = new System.Drawing.Size(323, 23);
            this.barImportScenario.TabIndex = 1;
            // 
            // lblVoortgang
            // 
            this.lblVoortgang.AutoSize = true;
            this.lblVoortgang.Location = new System.Drawing.Point(12, 22);
            this.lblVoortgang.Name = "lblVoortgang";
            this.lblVoortgang.Size = new System.Drawing.Size(136, 20);
            this.lblVoortgang.TabIndex = 0;
            this.lblVoortgang.Text = "Voortgang import:";
            // 
            // uxScenarioN1DataGridView
            // 
            this.uxScenarioN1DataGridView.AllowUserToAddRows = false;
            this.uxScenarioN1DataGridView.AllowUserToDeleteRows = false;
            this.uxScenarioN1DataGridView.AllowUserToOrderColumns = true;
            this.uxScenarioN1DataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxScenarioN1DataGridView.CausesValidation = false;
            this.uxScenarioN1DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxScenarioN1DataGridView.Location = new System.Drawing.Point(3, 3);
            this.uxScenarioN1DataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxScenarioN1DataGridView.MultiSelect = false;
            this.uxScenarioN1DataGridView.Name = "uxScenarioN1DataGridView";
            this.uxScenarioN1DataGridView.ReadOnly = true;
            this.uxScenarioN1DataGridView.RowHeadersVisible = false;
            this.uxScenarioN1DataGridView.RowHeadersWidth = 62;
            this.uxScenarioN1DataGridView.RowTemplate.Height = 72;
            this.uxScenarioN1DataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uxScenarioN1DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxScenarioN1DataGridView.Size = new System.Drawing.Size(1293, 559);
            this.uxScenarioN1DataGridView.TabIndex = 12;
            this.uxScenarioN1DataGridView.DoubleClick += new System.EventHandler(this.uxScenarioN1DataGridView_DoubleClick);
            // 
            // uxN2TabPage
            // 
            this.uxN2TabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxN2TabPage.Controls.Add(this.uxScenarioN2DataGridView);
            this.uxN2TabPage.Location = new System.Drawing.Point(4, 29);
            this.uxN2TabPage.Name = "uxN2TabPage";
            this.uxN2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxN2TabPage.Size = new System.Drawing.Size(1299, 612);
            this.uxN2TabPage.TabIndex = 1;
            this.uxN2TabPage.Text = "N2";
            // 
            // uxScenarioN2DataGridView
            // 
            this.uxScenarioN2DataGridView.AllowUserToAddRows = false;
            this.uxScenarioN2DataGridView.AllowUserToDeleteRows = false;
            this.uxScenarioN2DataGridView.AllowUserToOrderColumns = true;
            this.uxScenarioN2DataGridView.CausesValidation = false;
            this.uxScenarioN2DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxScenarioN2DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxScenarioN2DataGridView.Location = new System.Drawing.Point(3, 3);
            this.uxScenarioN2DataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxScenarioN2DataGridView.MultiSelect = false;
            this.uxScenarioN2DataGridView.Name = "uxScenarioN2DataGridView";
            this.uxScenarioN2DataGridView.ReadOnly = true;
            this.uxScenarioN2DataGridView.RowHeadersVisible = false;
            this.uxScenarioN2DataGridView.RowHeadersWidth = 62;
            this.uxScenarioN2DataGridView.RowTemplate.Height = 72;
            this.uxScenarioN2DataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uxScenarioN2DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxScenarioN2DataGridView.Size = new System.Drawing.Size(1293, 606);
            this.uxScenarioN2DataGridView.TabIndex = 13;
            this.uxScenarioN2DataGridView.DoubleClick += new System.EventHandler(this.uxScenarioN2DataGridView_DoubleClick);
            // 
            // uxScenarioToolStrip
            // 
            this.uxScenarioToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxScenarioToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.uxScenarioToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxOKToolStripButton,
            this.uxCloseToolStripButton,
            this.uxToolStripSeparator1,
            this.uxWijzigNaamToolStripButton,
            this.uxWijzigBeschrijvingToolStripButton,
            this.uxToolStripSeparator2,
            this.uxVerwijderToolStripButton,
            this.uxCopyGridToClipboardToolStripButton,
            this.uxImporteer});
            this.uxScenarioToolStrip.Location = new System.Drawing.Point(3, 22);
            this.uxScenarioToolStrip.Name = "uxScenarioToolStrip";
            this.uxScenarioToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxScenarioToolStrip.Size = new System.Drawing.Size(1320, 34);
            this.uxScenarioToolStrip.TabIndex = 28;
            // 
            // uxOKToolStripButton
            // 
            this.uxOKToolStripButton.Image = global::Sim4Tree.Properties.Resources.tick_ok_green_24;
            this.uxOKToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxOKToolStripButton.Name = "uxOKToolStripButton";
            this.uxOKToolStripButton.Size = new System.Drawing.Size(306, 29);
            this.uxOKToolStripButton.Text = "Selecteer gekozen beheerscenario";
            this.uxOKToolStripButton.Click += new System.EventHandler(this.uxOKToolStripButton_Click);
            // 
            // uxCloseToolStripButton
            // 
            this.uxCloseToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxCloseToolStripButton.Image = global::Sim4Tree.Properties.Resources.door_in;
            this.uxCloseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCloseToolStripButton.Name = "uxCloseToolStripButton";
            this.uxCloseToolStripButton.Size = new System.Drawing.Size(273, 29);
            this.uxCloseToolStripButton.Text = "Dit scherm sluiten (annuleren)";
            this.uxCloseToolStripButton.Click += new System.EventHandler(this.uxCloseToolStripButton_Click);
            // 
            // uxToolStripSeparator1
            // 
            this.uxToolStripSeparator1.Name = "uxToolStripSeparator1";
            this.uxToolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // uxWijzigNaamToolStripButton
            // 
            this.uxWijzigNaamToolStripButton.Image = global::Sim4Tree.Properties.Resources.sc_editdoc;
            this.uxWijzigNaamToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxWijzigNaamToolStripButton.Name = "uxWijzigNaamToolStripButton";
            this.uxWijzigNaamToolStripButton.Size = new System.Drawing.Size(137, 29);
            this.uxWijzigNaamToolStripButton.Text = "Wijzig naam";
            this.uxWijzigNaamToolStripButton.Click += new System.EventHandler(this.uxWijzigNaamToolStripButton_Click);
            // 
            // uxWijzigBeschrijvingToolStripButton
            // 
            this.uxWijzigBeschrijvingToolStripButton.Image = global::Sim4Tree.Properties.Resources.sc_editdoc;
            this.uxWijzigBeschrijvingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxWijzigBeschrijvingToolStripButton.Name = "uxWijzigBeschrijvingToolStripButton";
            this.uxWijzigBeschrijvingToolStripButton.Size = new System.Drawing.Size(187, 29);
            this.uxWijzigBeschrijvingToolStripButton.Text = "Wijzig beschrijving";
            this.uxWijzigBeschrijvingToolStripButton.Click += new System.EventHandler(this.uxWijzigBeschrijvingToolStripButton_Click);
            // 
            // uxToolStripSeparator2
            // 
            this.uxToolStripSeparator2.Name = "uxToolStripSeparator2";
            this.uxToolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // uxVerwijderToolStripButton
            // 
            this.uxVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxVerwijderToolStripButton.Name = "uxVerwijderToolStripButton";
            this.uxVerwijderToolStripButton.Size = new System.Drawing.Size(112, 29);
            this.uxVerwijderToolStripButton.Text = "Verwijder";
            this.uxVerwijderToolStripButton.Click += new System.EventHandler(this.uxVerwijderToolStripButton_Click);
            // 
            // uxCopyGridToClipboardToolStripButton
            // 
            this.uxCopyGridToClipboardToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCopyGridToClipboardToolStripButton.Name = "uxCopyGridToClipboardToolStripButton";
            this.uxCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(265, 29);
            this.uxCopyGridToClipboardToolStripButton.Text = "Lijst kopiëren naar klembord";
            this.uxCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxCopyGridToClipboardToolStripButton_Click);
            // 
            // uxImporteer
            // 
            this.uxImporteer.Image = global::Sim4Tree.Properties.Resources.openHS;
            this.uxImporteer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxImporteer.Name = "uxImporteer";
            this.uxImporteer.Size = new System.Drawing.Size(189, 29);
            this.uxImporteer.Text = "Importeer scenario";
            this.uxImporteer.Click += new System.EventHandler(this.uxImporteer_Click);
            // 
            // uxCopyToClipboardButton
            // 
            this.uxCopyToClipboardButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCopyToClipboardButton.Image")));
            this.uxCopyToClipboardButton.Location = new System.Drawing.Point(304, 18);
            this.uxCopyToClipboardButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCopyToClipboardButton.Name = "uxCopyToClipboardButton";
            this.uxCopyToClipboardButton.Size = new System.Drawing.Size(28, 28);
            this.uxCopyToClipboardButton.TabIndex = 14;
            this.uxCopyToClipboardButton.TabStop = false;
            this.uxCopyToClipboardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCopyToClipboardButton.UseVisualStyleBackColor = true;
            // 
            // frmScenario
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1346, 720);
            this.ControlBox = false;
            this.Controls.Add(this.uxScenarioGroupBox);
            this.Name = "frmScenario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Beheerscenario\'s";
            this.uxScenarioGroupBox.ResumeLayout(false);
            this.uxScenarioGroupBox.PerformLayout();
            this.uxMainTabControl.ResumeLayout(false);
            this.uxN1TabPage.ResumeLayout(false);
            this.pnlImportScenario.ResumeLayout(false);
            this.pnlImportScenario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxScenarioN1DataGridView)).EndInit();
            this.uxN2TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxScenarioN2DataGridView)).EndInit();
            this.uxScenarioToolStrip.ResumeLayout(false);
            this.uxScenarioToolStrip.PerformLayout();
            this.ResumeLayout(false);

		}
        public System.Windows.Forms.ToolStripButton uxOKToolStripButton;
        private System.Windows.Forms.GroupBox uxScenarioGroupBox;
        private System.Windows.Forms.Button uxCopyToClipboardButton;
        private System.Windows.Forms.ToolStrip uxScenarioToolStrip;
        private System.Windows.Forms.ToolStripButton uxVerwijderToolStripButton;
        private System.Windows.Forms.ToolStripSeparator uxToolStripSeparator2;
        private System.Windows.Forms.ToolStripButton uxCopyGridToClipboardToolStripButton;
        public System.Windows.Forms.ToolStripSeparator uxToolStripSeparator1;
		private System.Windows.Forms.TabPage uxN1TabPage;
		private System.Windows.Forms.TabPage uxN2TabPage;
        private System.Windows.Forms.ToolStripButton uxImporteer;
        private System.Windows.Forms.Panel pnlImportScenario;
        private System.Windows.Forms.ProgressBar barImportScenario;
        private System.Windows.Forms.Label lblVoortgang;
        public System.Windows.Forms.ToolStripButton uxWijzigNaamToolStripButton;
        public System.Windows.Forms.ToolStripButton uxWijzigBeschrijvingToolStripButton;
		public System.Windows.Forms.TabControl uxMainTabControl;
		public System.Windows.Forms.DataGridView uxScenarioN1DataGridView;
		public System.Windows.Forms.DataGridView uxScenarioN2DataGridView;
		public System.Windows.Forms.ToolStripButton uxCloseToolStripButton;

		#endregion

	}
}
