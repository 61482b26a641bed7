namespace Sim4Tree.Forms
{
    partial class frmN2Change
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.uxZonesGroupBox = new System.Windows.Forms.GroupBox();
            this.uxZonesToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxZonesWijzigNaamToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxZonesCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxZonesDataGridView = new System.Windows.Forms.DataGridView();
            this.uxBestaandeBossenGroupBox = new System.Windows.Forms.GroupBox();
            this.uxBestaandeBossenToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxBestaandeBossenWijzigNaamToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBestaandeBossenBebossingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxBestaandeBossenVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBestaandeBossenDataGridView = new System.Windows.Forms.DataGridView();
            this.uxBestandenGroupBox = new System.Windows.Forms.GroupBox();
            this.uxBestandenToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxBestandenWijzigNaamToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBestandenCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBestandenDataGridView = new System.Windows.Forms.DataGridView();
            this.uxPixelsGroupBox = new System.Windows.Forms.GroupBox();
            this.uxPixelsTopPanel = new System.Windows.Forms.Panel();
            this.uxPixelsToon1BestandRadioButton = new System.Windows.Forms.RadioButton();
            this.uxPixelsToon1ZoneRadioButton = new System.Windows.Forms.RadioButton();
            this.uxPixelsToonAllesRadioButton = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.uxPixelsCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxPixelsDataGridView = new System.Windows.Forms.DataGridView();
            this.uxPixelAreaLevel2Label = new System.Windows.Forms.Label();
            this.uxZonesVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBestandenVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxZonesGroupBox.SuspendLayout();
            this.uxZonesToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxZonesDataGridView)).BeginInit();
            this.uxBestaandeBossenGroupBox.SuspendLayout();
            this.uxBestaandeBossenToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBestaandeBossenDataGridView)).BeginInit();
            this.uxBestandenGroupBox.SuspendLayout();
            this.uxBestandenToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBestandenDataGridView)).BeginInit();
            this.uxPixelsGroupBox.SuspendLayout();
            this.uxPixelsTopPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPixelsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = global::Sim4Tree.Properties.Resources.door_in;
            this.uxCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCancelButton.Location = new System.Drawing.Point(522, 656);
            this.uxCancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(150, 30);
            this.uxCancelButton.TabIndex = 40;
            this.uxCancelButton.Text = "Dit scherm sluiten";
            this.uxCancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCancelButton.UseVisualStyleBackColor = true;
            // 
            // uxZonesGroupBox
            // 
            this.uxZonesGroupBox.Controls.Add(this.uxZonesToolStrip);
            this.uxZonesGroupBox.Controls.Add(this.uxZonesDataGridView);
            this.uxZonesGroupBox.Location = new System.Drawing.Point(503, 12);
            this.uxZonesGroupBox.Name = "uxZonesGroupBox";
            this.uxZonesGroupBox.Size = new System.Drawing.Size(320, 178);
            this.uxZonesGroupBox.TabIndex = 41;
            this.uxZonesGroupBox.TabStop = false;
            this.uxZonesGroupBox.Text = "Zones";
            // 
            // uxZonesToolStrip
            // 
            this.uxZonesToolStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.uxZonesToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxZonesToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxZonesWijzigNaamToolStripButton,
            this.uxZonesVerwijderToolStripButton,
            this.uxZonesCopyGridToClipboardToolStripButton});
            this.uxZonesToolStrip.Location = new System.Drawing.Point(293, 18);
            this.uxZonesToolStrip.Name = "uxZonesToolStrip";
            this.uxZonesToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxZonesToolStrip.Size = new System.Drawing.Size(24, 157);
            this.uxZonesToolStrip.TabIndex = 38;
            // 
            // uxZonesWijzigNaamToolStripButton
            // 
            this.uxZonesWijzigNaamToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxZonesWijzigNaamToolStripButton.Image = global::Sim4Tree.Properties.Resources.sc_editdoc;
            this.uxZonesWijzigNaamToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxZonesWijzigNaamToolStripButton.Name = "uxZonesWijzigNaamToolStripButton";
            this.uxZonesWijzigNaamToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxZonesWijzigNaamToolStripButton.Text = "Wijzig naam";
            this.uxZonesWijzigNaamToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenWijzigNaamToolStripButton_Click);
            // 
            // uxZonesCopyGridToClipboardToolStripButton
            // 
            this.uxZonesCopyGridToClipboardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxZonesCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxZonesCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxZonesCopyGridToClipboardToolStripButton.Name = "uxZonesCopyGridToClipboardToolStripButton";
            this.uxZonesCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxZonesCopyGridToClipboardToolStripButton.Text = "Lijst zones kopiëren naar klembord";
            this.uxZonesCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenCopyGridToClipboardToolStripButton_Click);
            // 
            // uxZonesDataGridView
            // 
            this.uxZonesDataGridView.AllowUserToAddRows = false;
            this.uxZonesDataGridView.AllowUserToDeleteRows = false;
            this.uxZonesDataGridView.AllowUserToResizeRows = false;
            this.uxZonesDataGridView.CausesValidation = false;
            this.uxZonesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxZonesDataGridView.Location = new System.Drawing.Point(12, 24);
            this.uxZonesDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxZonesDataGridView.MultiSelect = false;
            this.uxZonesDataGridView.Name = "uxZonesDataGridView";
            this.uxZonesDataGridView.ReadOnly = true;
            this.uxZonesDataGridView.RowHeadersVisible = false;
            this.uxZonesDataGridView.RowTemplate.Height = 24;
            this.uxZonesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxZonesDataGridView.Size = new System.Drawing.Size(270, 146);
            this.uxZonesDataGridView.TabIndex = 37;
            this.uxZonesDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxBestaandeBossenDataGridView_RowEnter);
            // 
            // uxBestaandeBossenGroupBox
            // 
            this.uxBestaandeBossenGroupBox.Controls.Add(this.uxBestaandeBossenToolStrip);
            this.uxBestaandeBossenGroupBox.Controls.Add(this.uxBestaandeBossenDataGridView);
            this.uxBestaandeBossenGroupBox.Location = new System.Drawing.Point(12, 12);
            this.uxBestaandeBossenGroupBox.Name = "uxBestaandeBossenGroupBox";
            this.uxBestaandeBossenGroupBox.Size = new System.Drawing.Size(468, 178);
            this.uxBestaandeBossenGroupBox.TabIndex = 42;
            this.uxBestaandeBossenGroupBox.TabStop = false;
            this.uxBestaandeBossenGroupBox.Text = "Bossen (klik er één)";
            // 
            // uxBestaandeBossenToolStrip
            // 
            this.uxBestaandeBossenToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxBestaandeBossenToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxBestaandeBossenWijzigNaamToolStripButton,
            this.uxBestaandeBossenBebossingToolStripButton,
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.uxBestaandeBossenVerwijderToolStripButton});
            this.uxBestaandeBossenToolStrip.Location = new System.Drawing.Point(3, 18);
            this.uxBestaandeBossenToolStrip.Name = "uxBestaandeBossenToolStrip";
            this.uxBestaandeBossenToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxBestaandeBossenToolStrip.Size = new System.Drawing.Size(462, 27);
            this.uxBestaandeBossenToolStrip.TabIndex = 63;
            // 
            // uxBestaandeBossenWijzigNaamToolStripButton
            // 
            this.uxBestaandeBossenWijzigNaamToolStripButton.Image = global::Sim4Tree.Properties.Resources.sc_editdoc;
            this.uxBestaandeBossenWijzigNaamToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBestaandeBossenWijzigNaamToolStripButton.Name = "uxBestaandeBossenWijzigNaamToolStripButton";
            this.uxBestaandeBossenWijzigNaamToolStripButton.Size = new System.Drawing.Size(136, 24);
            this.uxBestaandeBossenWijzigNaamToolStripButton.Text = "Wijzig bosnaam";
            this.uxBestaandeBossenWijzigNaamToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenWijzigNaamToolStripButton_Click);
            // 
            // uxBestaandeBossenBebossingToolStripButton
            // 
            this.uxBestaandeBossenBebossingToolStripButton.Image = global::Sim4Tree.Properties.Resources.tree;
            this.uxBestaandeBossenBebossingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBestaandeBossenBebossingToolStripButton.Name = "uxBestaandeBossenBebossingToolStripButton";
            this.uxBestaandeBossenBebossingToolStripButton.Size = new System.Drawing.Size(97, 24);
            this.uxBestaandeBossenBebossingToolStripButton.Text = "Bebossing";
            this.uxBestaandeBossenBebossingToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenBebossingToolStripButton_Click);
            // 
            // uxBestaandeBossenCopyGridToClipboardToolStripButton
            // 
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton.Name = "uxBestaandeBossenCopyGridToClipboardToolStripButton";
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(23, 24);
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton.Text = "Lijst bossen kopiëren naar klembord";
            this.uxBestaandeBossenCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenCopyGridToClipboardToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // uxBestaandeBossenVerwijderToolStripButton
            // 
            this.uxBestaandeBossenVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxBestaandeBossenVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBestaandeBossenVerwijderToolStripButton.Name = "uxBestaandeBossenVerwijderToolStripButton";
            this.uxBestaandeBossenVerwijderToolStripButton.Size = new System.Drawing.Size(120, 24);
            this.uxBestaandeBossenVerwijderToolStripButton.Text = "Verwijder bos";
            this.uxBestaandeBossenVerwijderToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenVerwijderToolStripButton_Click);
            // 
            // uxBestaandeBossenDataGridView
            // 
            this.uxBestaandeBossenDataGridView.AllowUserToAddRows = false;
            this.uxBestaandeBossenDataGridView.AllowUserToDeleteRows = false;
            this.uxBestaandeBossenDataGridView.AllowUserToResizeRows = false;
            this.uxBestaandeBossenDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.uxBestaandeBossenDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxBestaandeBossenDataGridView.Location = new System.Drawing.Point(10, 49);
            this.uxBestaandeBossenDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxBestaandeBossenDataGridView.MultiSelect = false;
            this.uxBestaandeBossenDataGridView.Name = "uxBestaandeBossenDataGridView";
            this.uxBestaandeBossenDataGridView.ReadOnly = true;
            this.uxBestaandeBossenDataGridView.RowHeadersVisible = false;
            this.uxBestaandeBossenDataGridView.RowTemplate.Height = 24;
            this.uxBestaandeBossenDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxBestaandeBossenDataGridView.Size = new System.Drawing.Size(448, 119);
            this.uxBestaandeBossenDataGridView.TabIndex = 62;
            this.uxBestaandeBossenDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxBestaandeBossenDataGridView_RowEnter);
            // 
            // uxBestandenGroupBox
            // 
            this.uxBestandenGroupBox.Controls.Add(this.uxBestandenToolStrip);
            this.uxBestandenGroupBox.Controls.Add(this.uxBestandenDataGridView);
            this.uxBestandenGroupBox.Location = new System.Drawing.Point(846, 12);
            this.uxBestandenGroupBox.Name = "uxBestandenGroupBox";
            this.uxBestandenGroupBox.Size = new System.Drawing.Size(320, 178);
            this.uxBestandenGroupBox.TabIndex = 43;
            this.uxBestandenGroupBox.TabStop = false;
            this.uxBestandenGroupBox.Text = "Bestanden";
            // 
            // uxBestandenToolStrip
            // 
            this.uxBestandenToolStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.uxBestandenToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxBestandenToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxBestandenWijzigNaamToolStripButton,
            this.uxBestandenVerwijderToolStripButton,
            this.uxBestandenCopyGridToClipboardToolStripButton});
            this.uxBestandenToolStrip.Location = new System.Drawing.Point(285, 18);
            this.uxBestandenToolStrip.Name = "uxBestandenToolStrip";
            this.uxBestandenToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxBestandenToolStrip.Size = new System.Drawing.Size(32, 157);
            this.uxBestandenToolStrip.TabIndex = 39;
            // 
            // uxBestandenWijzigNaamToolStripButton
            // 
            this.uxBestandenWijzigNaamToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxBestandenWijzigNaamToolStripButton.Image = global::Sim4Tree.Properties.Resources.sc_editdoc;
            this.uxBestandenWijzigNaamToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBestandenWijzigNaamToolStripButton.Name = "uxBestandenWijzigNaamToolStripButton";
            this.uxBestandenWijzigNaamToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxBestandenWijzigNaamToolStripButton.Text = "Wijzig naam";
            this.uxBestandenWijzigNaamToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenWijzigNaamToolStripButton_Click);
            // 
            // uxBestandenCopyGridToClipboardToolStripButton
            // 
            this.uxBestandenCopyGridToClipboardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxBestandenCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxBestandenCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBestandenCopyGridToClipboardToolStripButton.Name = "uxBestandenCopyGridToClipboardToolStripButton";
            this.uxBestandenCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxBestandenCopyGridToClipboardToolStripButton.Text = "Lijst bestanden kopiëren naar klembord";
            this.uxBestandenCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenCopyGridToClipboardToolStripButton_Click);
            // 
            // uxBestandenDataGridView
            // 
            this.uxBestandenDataGridView.AllowUserToAddRows = false;
            this.uxBestandenDataGridView.AllowUserToDeleteRows = false;
            this.uxBestandenDataGridView.AllowUserToResizeRows = false;
            this.uxBestandenDataGridView.CausesValidation = false;
            this.uxBestandenDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxBestandenDataGridView.Location = new System.Drawing.Point(12, 24);
            this.uxBestandenDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxBestandenDataGridView.MultiSelect = false;
            this.uxBestandenDataGridView.Name = "uxBestandenDataGridView";
            this.uxBestandenDataGridView.ReadOnly = true;
            this.uxBestandenDataGridView.RowHeadersVisible = false;
            this.uxBestandenDataGridView.RowTemplate.Height = 24;
            this.uxBestandenDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxBestandenDataGridView.Size = new System.Drawing.Size(270, 146);
            this.uxBestandenDataGridView.TabIndex = 37;
            this.uxBestandenDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxBestaandeBossenDataGridView_RowEnter);
            // 
            // uxPixelsGroupBox
            // 
            this.uxPixelsGroupBox.Controls.Add(this.uxPixelsTopPanel);
            this.uxPixelsGroupBox.Controls.Add(this.uxPixelsDataGridView);
            this.uxPixelsGroupBox.Location = new System.Drawing.Point(12, 210);
            this.uxPixelsGroupBox.Name = "uxPixelsGroupBox";
            this.uxPixelsGroupBox.Size = new System.Drawing.Size(1158, 435);
            this.uxPixelsGroupBox.TabIndex = 44;
            this.uxPixelsGroupBox.TabStop = false;
            this.uxPixelsGroupBox.Text = "Pixels";
            // 
            // uxPixelsTopPanel
            // 
            this.uxPixelsTopPanel.Controls.Add(this.uxPixelsToon1BestandRadioButton);
            this.uxPixelsTopPanel.Controls.Add(this.uxPixelsToon1ZoneRadioButton);
            this.uxPixelsTopPanel.Controls.Add(this.uxPixelsToonAllesRadioButton);
            this.uxPixelsTopPanel.Controls.Add(this.toolStrip1);
            this.uxPixelsTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxPixelsTopPanel.Location = new System.Drawing.Point(3, 18);
            this.uxPixelsTopPanel.Name = "uxPixelsTopPanel";
            this.uxPixelsTopPanel.Size = new System.Drawing.Size(1152, 32);
            this.uxPixelsTopPanel.TabIndex = 40;
            // 
            // uxPixelsToon1BestandRadioButton
            // 
            this.uxPixelsToon1BestandRadioButton.AutoSize = true;
            this.uxPixelsToon1BestandRadioButton.Location = new System.Drawing.Point(430, 7);
            this.uxPixelsToon1BestandRadioButton.Name = "uxPixelsToon1BestandRadioButton";
            this.uxPixelsToon1BestandRadioButton.Size = new System.Drawing.Size(229, 21);
            this.uxPixelsToon1BestandRadioButton.TabIndex = 42;
            this.uxPixelsToon1BestandRadioButton.Text = "Filter op geselecteerde bestand";
            this.uxPixelsToon1BestandRadioButton.UseVisualStyleBackColor = true;
            this.uxPixelsToon1BestandRadioButton.Click += new System.EventHandler(this.uxPixelsToonAllesRadioButton_Click);
            // 
            // uxPixelsToon1ZoneRadioButton
            // 
            this.uxPixelsToon1ZoneRadioButton.AutoSize = true;
            this.uxPixelsToon1ZoneRadioButton.Location = new System.Drawing.Point(179, 7);
            this.uxPixelsToon1ZoneRadioButton.Name = "uxPixelsToon1ZoneRadioButton";
            this.uxPixelsToon1ZoneRadioButton.Size = new System.Drawing.Size(209, 21);
            this.uxPixelsToon1ZoneRadioButton.TabIndex = 41;
            this.uxPixelsToon1ZoneRadioButton.Text = "Filter op geselecteerde zone";
            this.uxPixelsToon1ZoneRadioButton.UseVisualStyleBackColor = true;
            this.uxPixelsToon1ZoneRadioButton.Click += new System.EventHandler(this.uxPixelsToonAllesRadioButton_Click);
            // 
            // uxPixelsToonAllesRadioButton
            // 
            this.uxPixelsToonAllesRadioButton.AutoSize = true;
            this.uxPixelsToonAllesRadioButton.Checked = true;
            this.uxPixelsToonAllesRadioButton.Location = new System.Drawing.Point(10, 7);
            this.uxPixelsToonAllesRadioButton.Name = "uxPixelsToonAllesRadioButton";
            this.uxPixelsToonAllesRadioButton.Size = new System.Drawing.Size(127, 21);
            this.uxPixelsToonAllesRadioButton.TabIndex = 40;
            this.uxPixelsToonAllesRadioButton.TabStop = true;
            this.uxPixelsToonAllesRadioButton.Text = "Toon alle pixels";
            this.uxPixelsToonAllesRadioButton.UseVisualStyleBackColor = true;
            this.uxPixelsToonAllesRadioButton.Click += new System.EventHandler(this.uxPixelsToonAllesRadioButton_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxPixelsCopyGridToClipboardToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(1128, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(24, 32);
            this.toolStrip1.TabIndex = 39;
            // 
            // uxPixelsCopyGridToClipboardToolStripButton
            // 
            this.uxPixelsCopyGridToClipboardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxPixelsCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxPixelsCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxPixelsCopyGridToClipboardToolStripButton.Name = "uxPixelsCopyGridToClipboardToolStripButton";
            this.uxPixelsCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxPixelsCopyGridToClipboardToolStripButton.Text = "Lijst zones kopiëren naar klembord";
            this.uxPixelsCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenCopyGridToClipboardToolStripButton_Click);
            // 
            // uxPixelsDataGridView
            // 
            this.uxPixelsDataGridView.AllowUserToAddRows = false;
            this.uxPixelsDataGridView.AllowUserToDeleteRows = false;
            this.uxPixelsDataGridView.AllowUserToResizeRows = false;
            this.uxPixelsDataGridView.CausesValidation = false;
            this.uxPixelsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxPixelsDataGridView.Location = new System.Drawing.Point(13, 56);
            this.uxPixelsDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxPixelsDataGridView.MultiSelect = false;
            this.uxPixelsDataGridView.Name = "uxPixelsDataGridView";
            this.uxPixelsDataGridView.ReadOnly = true;
            this.uxPixelsDataGridView.RowHeadersVisible = false;
            this.uxPixelsDataGridView.RowTemplate.Height = 24;
            this.uxPixelsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxPixelsDataGridView.Size = new System.Drawing.Size(1138, 370);
            this.uxPixelsDataGridView.TabIndex = 37;
            // 
            // uxPixelAreaLevel2Label
            // 
            this.uxPixelAreaLevel2Label.AutoSize = true;
            this.uxPixelAreaLevel2Label.Location = new System.Drawing.Point(22, 651);
            this.uxPixelAreaLevel2Label.Name = "uxPixelAreaLevel2Label";
            this.uxPixelAreaLevel2Label.Size = new System.Drawing.Size(132, 17);
            this.uxPixelAreaLevel2Label.TabIndex = 45;
            this.uxPixelAreaLevel2Label.Text = "(elke pixel = 0.1 ha)";
            // 
            // uxZonesVerwijderToolStripButton
            // 
            this.uxZonesVerwijderToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxZonesVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxZonesVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxZonesVerwijderToolStripButton.Name = "uxZonesVerwijderToolStripButton";
            this.uxZonesVerwijderToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxZonesVerwijderToolStripButton.Text = "Verwijder zone";
            this.uxZonesVerwijderToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenVerwijderToolStripButton_Click);
            // 
            // uxBestandenVerwijderToolStripButton
            // 
            this.uxBestandenVerwijderToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxBestandenVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxBestandenVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBestandenVerwijderToolStripButton.Name = "uxBestandenVerwijderToolStripButton";
            this.uxBestandenVerwijderToolStripButton.Size = new System.Drawing.Size(29, 20);
            this.uxBestandenVerwijderToolStripButton.Text = "Verwijder bestand";
            this.uxBestandenVerwijderToolStripButton.Click += new System.EventHandler(this.uxBestaandeBossenVerwijderToolStripButton_Click);
            // 
            // frmN2Change
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1194, 691);
            this.Controls.Add(this.uxPixelAreaLevel2Label);
            this.Controls.Add(this.uxPixelsGroupBox);
            this.Controls.Add(this.uxBestandenGroupBox);
            this.Controls.Add(this.uxBestaandeBossenGroupBox);
            this.Controls.Add(this.uxZonesGroupBox);
            this.Controls.Add(this.uxCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmN2Change";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bosgegevens (N2) bekijken / aanpassen";
            this.uxZonesGroupBox.ResumeLayout(false);
            this.uxZonesGroupBox.PerformLayout();
            this.uxZonesToolStrip.ResumeLayout(false);
            this.uxZonesToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxZonesDataGridView)).EndInit();
            this.uxBestaandeBossenGroupBox.ResumeLayout(false);
            this.uxBestaandeBossenGroupBox.PerformLayout();
            this.uxBestaandeBossenToolStrip.ResumeLayout(false);
            this.uxBestaandeBossenToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBestaandeBossenDataGridView)).EndInit();
            this.uxBestandenGroupBox.ResumeLayout(false);
            this.uxBestandenGroupBox.PerformLayout();
            this.uxBestandenToolStrip.ResumeLayout(false);
            this.uxBestandenToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBestandenDataGridView)).EndInit();
            this.uxPixelsGroupBox.ResumeLayout(false);
            this.uxPixelsTopPanel.ResumeLayout(false);
            this.uxPixelsTopPanel.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPixelsDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button uxCancelButton;
        private System.Windows.Forms.GroupBox uxZonesGroupBox;
        private System.Windows.Forms.DataGridView uxZonesDataGridView;
        private System.Windows.Forms.GroupBox uxBestaandeBossenGroupBox;
        private System.Windows.Forms.DataGridView uxBestaandeBossenDataGridView;
        private System.Windows.Forms.GroupBox uxBestandenGroupBox;
        private System.Windows.Forms.DataGridView uxBestandenDataGridView;
        private System.Windows.Forms.ToolStrip uxZonesToolStrip;
        private System.Windows.Forms.ToolStripButton uxZonesWijzigNaamToolStripButton;
        private System.Windows.Forms.ToolStripButton uxZonesCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.ToolStrip uxBestaandeBossenToolStrip;
        private System.Windows.Forms.ToolStripButton uxBestaandeBossenWijzigNaamToolStripButton;
        private System.Windows.Forms.ToolStripButton uxBestaandeBossenVerwijderToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton uxBestaandeBossenCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.ToolStrip uxBestandenToolStrip;
        private System.Windows.Forms.ToolStripButton uxBestandenWijzigNaamToolStripButton;
        private System.Windows.Forms.ToolStripButton uxBestandenCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.GroupBox uxPixelsGroupBox;
        private System.Windows.Forms.DataGridView uxPixelsDataGridView;
        private System.Windows.Forms.Panel uxPixelsTopPanel;
        private System.Windows.Forms.RadioButton uxPixelsToon1BestandRadioButton;
        private System.Windows.Forms.RadioButton uxPixelsToon1ZoneRadioButton;
        private System.Windows.Forms.RadioButton uxPixelsToonAllesRadioButton;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton uxPixelsCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.Label uxPixelAreaLevel2Label;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton uxBestaandeBossenBebossingToolStripButton;
        private System.Windows.Forms.ToolStripButton uxZonesVerwijderToolStripButton;
        private System.Windows.Forms.ToolStripButton uxBestandenVerwijderToolStripButton;
    }
}
