namespace Sim4Tree.Forms
{
    partial class frmHow_SetCriteria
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

        private void InitializeComponent()
        {
            this.uxMainTabControl = new System.Windows.Forms.TabControl();
            this.uxCriteriaTabPage = new System.Windows.Forms.TabPage();
            this.uxCriteriaMinRadioButton = new System.Windows.Forms.RadioButton();
            this.uxCriteriaMaxRadioButton = new System.Windows.Forms.RadioButton();
            this.uxCriteriaVanToepassingOpValueComboBox = new System.Windows.Forms.ComboBox();
            this.uxCriteriaVanToepassingOpComboBox = new System.Windows.Forms.ComboBox();
            this.uxCriteriaVanToepassingOp1Label = new System.Windows.Forms.Label();
            this.uxCriteriaGroupBox = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uxCriteriaGewichtTotaalTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uxCriteriaToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxCriteriaVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxCriteriaCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxCriteriaDataGridView = new System.Windows.Forms.DataGridView();
            this.uxCriteriaGewichtNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.uxCriteriaVariabeleComboBox = new System.Windows.Forms.ComboBox();
            this.uxCriteriaToevoegButton = new System.Windows.Forms.Button();
            this.uxCriteriaVanToepassingOp2Label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxUitsluitingscriteriaTabPage = new System.Windows.Forms.TabPage();
            this.uxCDBGroupBox = new System.Windows.Forms.GroupBox();
            this.uxCDBGebiedsdekkendToegepastRadioButton = new System.Windows.Forms.RadioButton();
            this.uxCDBWettelijkToegepastRadioButton = new System.Windows.Forms.RadioButton();
            this.uxCDBNietToegepastRadioButton = new System.Windows.Forms.RadioButton();
            this.uxUitsluitingscriteriumVariabeleGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uxUitsluitingscriteriumTijdstapAlleRadioButton = new System.Windows.Forms.RadioButton();
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton = new System.Windows.Forms.RadioButton();
            this.uxUitsluitingscriteriumWaardeTextBox = new System.Windows.Forms.TextBox();
            this.uxUitsluitingscriteriumToevoegButton = new System.Windows.Forms.Button();
            this.uxUitsluitingscriteriumVergelijkingComboBox = new System.Windows.Forms.ComboBox();
            this.uxUitsluitingscriteriumVariabeleComboBox = new System.Windows.Forms.ComboBox();
            this.uxUitsluitingscriteriumEenheidLabel = new System.Windows.Forms.Label();
            this.uxUitsluitingscriteriumGroupBox = new System.Windows.Forms.GroupBox();
            this.uxUitsluitingscriteriaToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxUitsluitingscriteriumVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxUitsluitingscriteriumCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxUitsluitingscriteriaDataGridView = new System.Windows.Forms.DataGridView();
            this.uxOptiesTabPage = new System.Windows.Forms.TabPage();
            this.uxOptiesIGPGroupBox = new System.Windows.Forms.GroupBox();
            this.uxOptiesIGPUitleg2label = new System.Windows.Forms.Label();
            this.uxOptiesIGPUitleg1label = new System.Windows.Forms.Label();
            this.uxMaxNumberOfIterationsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.uxOptiesTijdstappenGroupBox = new System.Windows.Forms.GroupBox();
            this.uxOptiesTijdstappenUitleg2Label = new System.Windows.Forms.Label();
            this.uxOptiesTijdstappenUitleg1Label = new System.Windows.Forms.Label();
            this.uxOptiesOp1TijdstapComboBox = new System.Windows.Forms.ComboBox();
            this.uxOptiesOverAlleTijdstappenRadioButton = new System.Windows.Forms.RadioButton();
            this.uxOptiesOp1TijdstapRadioButton = new System.Windows.Forms.RadioButton();
            this.uxMainTabControl.SuspendLayout();
            this.uxCriteriaTabPage.SuspendLayout();
            this.uxCriteriaGroupBox.SuspendLayout();
            this.uxCriteriaToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCriteriaDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCriteriaGewichtNumericUpDown)).BeginInit();
            this.uxUitsluitingscriteriaTabPage.SuspendLayout();
            this.uxCDBGroupBox.SuspendLayout();
            this.uxUitsluitingscriteriumVariabeleGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.uxUitsluitingscriteriumGroupBox.SuspendLayout();
            this.uxUitsluitingscriteriaToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUitsluitingscriteriaDataGridView)).BeginInit();
            this.uxOptiesTabPage.SuspendLayout();
            this.uxOptiesIGPGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMaxNumberOfIterationsNumericUpDown)).BeginInit();
            this.uxOptiesTijdstappenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMainTabControl
            // 
            this.uxMainTabControl.Controls.Add(this.uxCriteriaTabPage);
            this.uxMainTabControl.Controls.Add(this.uxUitsluitingscriteriaTabPage);
            this.uxMainTabControl.Controls.Add(this.uxOptiesTabPage);
            this.uxMainTabControl.Location = new System.Drawing.Point(8, 32);
            this.uxMainTabControl.Name = "uxMainTabControl";
            this.uxMainTabControl.SelectedIndex = 0;
            this.uxMainTabControl.Size = new System.Drawing.Size(1331, 676);
            this.uxMainTabControl.TabIndex = 1;
            // 
            // uxCriteriaTabPage
            // 
            this.uxCriteriaTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaMinRadioButton);
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaMaxRadioButton);
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaVanToepassingOpValueComboBox);
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaVanToepassingOpComboBox);
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaVanToepassingOp1Label);
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaGroupBox);
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaGewichtNumericUpDown);
            this.uxCriteriaTabPage.Controls.Add(this.label2);
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaVariabeleComboBox);
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaToevoegButton);
            this.uxCriteriaTabPage.Controls.Add(this.uxCriteriaVanToepassingOp2Label);
            this.uxCriteriaTabPage.Controls.Add(this.label1);
            this.uxCriteriaTabPage.Location = new System.Drawing.Point(4, 26);
            this.uxCriteriaTabPage.Name = "uxCriteriaTabPage";
            this.uxCriteriaTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxCriteriaTabPage.Size = new System.Drawing.Size(1323, 646);
            this.uxCriteriaTabPage.TabIndex = 0;
            this.uxCriteriaTabPage.Text = "Scenario's rangschikken";
            // 
            // uxCriteriaMinRadioButton
            // 
            this.uxCriteriaMinRadioButton.AutoSize = true;
            this.uxCriteriaMinRadioButton.Location = new System.Drawing.Point(238, 82);
            this.uxCriteriaMinRadioButton.Name = "uxCriteriaMinRadioButton";
            this.uxCriteriaMinRadioButton.Size = new System.Drawing.Size(112, 21);
            this.uxCriteriaMinRadioButton.TabIndex = 71;
            this.uxCriteriaMinRadioButton.Text = "Minimaliseren";
            this.uxCriteriaMinRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxCriteriaMaxRadioButton
            // 
            this.uxCriteriaMaxRadioButton.AutoSize = true;
            this.uxCriteriaMaxRadioButton.Checked = true;
            this.uxCriteriaMaxRadioButton.Location = new System.Drawing.Point(101, 81);
            this.uxCriteriaMaxRadioButton.Name = "uxCriteriaMaxRadioButton";
            this.uxCriteriaMaxRadioButton.Size = new System.Drawing.Size(115, 21);
            this.uxCriteriaMaxRadioButton.TabIndex = 70;
            this.uxCriteriaMaxRadioButton.TabStop = true;
            this.uxCriteriaMaxRadioButton.Text = "Maximaliseren";
            this.uxCriteriaMaxRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxCriteriaVanToepassingOpValueComboBox
            // 
            this.uxCriteriaVanToepassingOpValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxCriteriaVanToepassingOpValueComboBox.FormattingEnabled = true;
            this.uxCriteriaVanToepassingOpValueComboBox.Location = new System.Drawing.Point(290, 111);
            this.uxCriteriaVanToepassingOpValueComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxCriteriaVanToepassingOpValueComboBox.Name = "uxCriteriaVanToepassingOpValueComboBox";
            this.uxCriteriaVanToepassingOpValueComboBox.Size = new System.Drawing.Size(181, 25);
            this.uxCriteriaVanToepassingOpValueComboBox.TabIndex = 69;
            this.uxCriteriaVanToepassingOpValueComboBox.Visible = false;
            // 
            // uxCriteriaVanToepassingOpComboBox
            // 
            this.uxCriteriaVanToepassingOpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxCriteriaVanToepassingOpComboBox.FormattingEnabled = true;
            this.uxCriteriaVanToepassingOpComboBox.Location = new System.Drawing.Point(101, 111);
            this.uxCriteriaVanToepassingOpComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxCriteriaVanToepassingOpComboBox.Name = "uxCriteriaVanToepassingOpComboBox";
            this.uxCriteriaVanToepassingOpComboBox.Size = new System.Drawing.Size(181, 25);
            this.uxCriteriaVanToepassingOpComboBox.TabIndex = 65;
            this.uxCriteriaVanToepassingOpComboBox.SelectedIndexChanged += new System.EventHandler(this.uxCriteriaVanToepassingOpComboBox_SelectedIndexChanged);
            // 
            // uxCriteriaVanToepassingOp1Label
            // 
            this.uxCriteriaVanToepassingOp1Label.AutoSize = true;
            this.uxCriteriaVanToepassingOp1Label.Location = new System.Drawing.Point(14, 111);
            this.uxCriteriaVanToepassingOp1Label.Name = "uxCriteriaVanToepassingOp1Label";
            this.uxCriteriaVanToepassingOp1Label.Size = new System.Drawing.Size(85, 17);
            this.uxCriteriaVanToepassingOp1Label.TabIndex = 66;
            this.uxCriteriaVanToepassingOp1Label.Text = "Van toepas-";
            // 
            // uxCriteriaGroupBox
            // 
            this.uxCriteriaGroupBox.Controls.Add(this.label5);
            this.uxCriteriaGroupBox.Controls.Add(this.uxCriteriaGewichtTotaalTextBox);
            this.uxCriteriaGroupBox.Controls.Add(this.label3);
            this.uxCriteriaGroupBox.Controls.Add(this.uxCriteriaToolStrip);
            this.uxCriteriaGroupBox.Controls.Add(this.uxCriteriaDataGridView);
            this.uxCriteriaGroupBox.Location = new System.Drawing.Point(12, 204);
            this.uxCriteriaGroupBox.Name = "uxCriteriaGroupBox";
            this.uxCriteriaGroupBox.Size = new System.Drawing.Size(684, 428);
            this.uxCriteriaGroupBox.TabIndex = 64;
            this.uxCriteriaGroupBox.TabStop = false;
            this.uxCriteriaGroupBox.Text = "Criteria";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(165, 399);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 17);
            this.label5.TabIndex = 74;
            this.label5.Text = "(moet 100 zijn)";
            // 
            // uxCriteriaGewichtTotaalTextBox
            // 
            this.uxCriteriaGewichtTotaalTextBox.Location = new System.Drawing.Point(118, 399);
            this.uxCriteriaGewichtTotaalTextBox.Name = "uxCriteriaGewichtTotaalTextBox";
            this.uxCriteriaGewichtTotaalTextBox.ReadOnly = true;
            this.uxCriteriaGewichtTotaalTextBox.Size = new System.Drawing.Size(38, 23);
            this.uxCriteriaGewichtTotaalTextBox.TabIndex = 73;
            this.uxCriteriaGewichtTotaalTextBox.Text = "0";
            this.uxCriteriaGewichtTotaalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 399);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 17);
            this.label3.TabIndex = 72;
            this.label3.Text = "Totaal gewicht:";
            // 
            // uxCriteriaToolStrip
            // 
            this.uxCriteriaToolStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.uxCriteriaToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxCriteriaToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxCriteriaVerwijderToolStripButton,
            this.uxCriteriaCopyGridToClipboardToolStripButton});
            this.uxCriteriaToolStrip.Location = new System.Drawing.Point(657, 19);
            this.uxCriteriaToolStrip.Name = "uxCriteriaToolStrip";
            this.uxCriteriaToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxCriteriaToolStrip.Size = new System.Drawing.Size(24, 406);
            this.uxCriteriaToolStrip.TabIndex = 63;
            // 
            // uxCriteriaVerwijderToolStripButton
            // 
            this.uxCriteriaVerwijderToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxCriteriaVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxCriteriaVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCriteriaVerwijderToolStripButton.Name = "uxCriteriaVerwijderToolStripButton";
            this.uxCriteriaVerwijderToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxCriteriaVerwijderToolStripButton.Text = "Verwijder criteria";
            this.uxCriteriaVerwijderToolStripButton.Click += new System.EventHandler(this.uxCriteriaVerwijderToolStripButton_Click);
            // 
            // uxCriteriaCopyGridToClipboardToolStripButton
            // 
            this.uxCriteriaCopyGridToClipboardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxCriteriaCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxCriteriaCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxCriteriaCopyGridToClipboardToolStripButton.Name = "uxCriteriaCopyGridToClipboardToolStripButton";
            this.uxCriteriaCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxCriteriaCopyGridToClipboardToolStripButton.Text = "Lijst criteria kopiëren naar klembord";
            this.uxCriteriaCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxCriteriaCopyGridToClipboardToolStripButton_Click);
            // 
            // uxCriteriaDataGridView
            // 
            this.uxCriteriaDataGridView.AllowUserToAddRows = false;
            this.uxCriteriaDataGridView.AllowUserToDeleteRows = false;
            this.uxCriteriaDataGridView.AllowUserToResizeRows = false;
            this.uxCriteriaDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.uxCriteriaDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxCriteriaDataGridView.Location = new System.Drawing.Point(13, 25);
            this.uxCriteriaDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxCriteriaDataGridView.MultiSelect = false;
            this.uxCriteriaDataGridView.Name = "uxCriteriaDataGridView";
            this.uxCriteriaDataGridView.ReadOnly = true;
            this.uxCriteriaDataGridView.RowHeadersVisible = false;
            this.uxCriteriaDataGridView.RowTemplate.Height = 24;
            this.uxCriteriaDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxCriteriaDataGridView.Size = new System.Drawing.Size(634, 368);
            this.uxCriteriaDataGridView.TabIndex = 62;
            // 
            // uxCriteriaGewichtNumericUpDown
            // 
            this.uxCriteriaGewichtNumericUpDown.Location = new System.Drawing.Point(101, 50);
            this.uxCriteriaGewichtNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uxCriteriaGewichtNumericUpDown.Name = "uxCriteriaGewichtNumericUpDown";
            this.uxCriteriaGewichtNumericUpDown.Size = new System.Drawing.Size(46, 23);
            this.uxCriteriaGewichtNumericUpDown.TabIndex = 63;
            this.uxCriteriaGewichtNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.uxCriteriaGewichtNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 17);
            this.label2.TabIndex = 62;
            this.label2.Text = "Gewicht:";
            // 
            // uxCriteriaVariabeleComboBox
            // 
            this.uxCriteriaVariabeleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxCriteriaVariabeleComboBox.FormattingEnabled = true;
            this.uxCriteriaVariabeleComboBox.Location = new System.Drawing.Point(101, 17);
            this.uxCriteriaVariabeleComboBox.Name = "uxCriteriaVariabeleComboBox";
            this.uxCriteriaVariabeleComboBox.Size = new System.Drawing.Size(260, 25);
            this.uxCriteriaVariabeleComboBox.TabIndex = 60;
            // 
            // uxCriteriaToevoegButton
            // 
            this.uxCriteriaToevoegButton.Image = global::Sim4Tree.Properties.Resources.add1;
            this.uxCriteriaToevoegButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCriteriaToevoegButton.Location = new System.Drawing.Point(14, 161);
            this.uxCriteriaToevoegButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCriteriaToevoegButton.Name = "uxCriteriaToevoegButton";
            this.uxCriteriaToevoegButton.Size = new System.Drawing.Size(163, 28);
            this.uxCriteriaToevoegButton.TabIndex = 59;
            this.uxCriteriaToevoegButton.Text = "Criterium toevoegen";
            this.uxCriteriaToevoegButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCriteriaToevoegButton.UseVisualStyleBackColor = true;
            this.uxCriteriaToevoegButton.Click += new System.EventHandler(this.uxCriteriaToevoegButton_Click);
            // 
            // uxCriteriaVanToepassingOp2Label
            // 
            this.uxCriteriaVanToepassingOp2Label.AutoSize = true;
            this.uxCriteriaVanToepassingOp2Label.Location = new System.Drawing.Point(14, 127);
            this.uxCriteriaVanToepassingOp2Label.Name = "uxCriteriaVanToepassingOp2Label";
            this.uxCriteriaVanToepassingOp2Label.Size = new System.Drawing.Size(58, 17);
            this.uxCriteriaVanToepassingOp2Label.TabIndex = 68;
            this.uxCriteriaVanToepassingOp2Label.Text = "sing op:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 61;
            this.label1.Text = "Criterium:";
            // 
            // uxUitsluitingscriteriaTabPage
            // 
            this.uxUitsluitingscriteriaTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxUitsluitingscriteriaTabPage.Controls.Add(this.uxCDBGroupBox);
            this.uxUitsluitingscriteriaTabPage.Controls.Add(this.uxUitsluitingscriteriumVariabeleGroupBox);
            this.uxUitsluitingscriteriaTabPage.Controls.Add(this.uxUitsluitingscriteriumGroupBox);
            this.uxUitsluitingscriteriaTabPage.Location = new System.Drawing.Point(4, 26);
            this.uxUitsluitingscriteriaTabPage.Name = "uxUitsluitingscriteriaTabPage";
            this.uxUitsluitingscriteriaTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxUitsluitingscriteriaTabPage.Size = new System.Drawing.Size(1323, 646);
            this.uxUitsluitingscriteriaTabPage.TabIndex = 1;
            this.uxUitsluitingscriteriaTabPage.Text = "Scenario's uitsluiten";
            // 
            // uxCDBGroupBox
            // 
            this.uxCDBGroupBox.Controls.Add(this.uxCDBGebiedsdekkendToegepastRadioButton);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBWettelijkToegepastRadioButton);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBNietToegepastRadioButton);
            this.uxCDBGroupBox.Location = new System.Drawing.Point(556, 9);
            this.uxCDBGroupBox.Name = "uxCDBGroupBox";
            this.uxCDBGroupBox.Size = new System.Drawing.Size(421, 189);
            this.uxCDBGroupBox.TabIndex = 76;
            this.uxCDBGroupBox.TabStop = false;
            this.uxCDBGroupBox.Text = "Scenario's uitsluiten o.b.v. Criteria Duurzaam Bosbeheer (CDB)";
            this.uxCDBGroupBox.Visible = false;
            // 
            // uxCDBGebiedsdekkendToegepastRadioButton
            // 
            this.uxCDBGebiedsdekkendToegepastRadioButton.Location = new System.Drawing.Point(14, 119);
            this.uxCDBGebiedsdekkendToegepastRadioButton.Name = "uxCDBGebiedsdekkendToegepastRadioButton";
            this.uxCDBGebiedsdekkendToegepastRadioButton.Size = new System.Drawing.Size(387, 45);
            this.uxCDBGebiedsdekkendToegepastRadioButton.TabIndex = 2;
            this.uxCDBGebiedsdekkendToegepastRadioButton.Text = "Scenario's uitsluiten indien de CDB - gebiedsdekkend toegepast - niet zijn voldaan";
            this.uxCDBGebiedsdekkendToegepastRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxCDBWettelijkToegepastRadioButton
            // 
            this.uxCDBWettelijkToegepastRadioButton.Location = new System.Drawing.Point(14, 72);
            this.uxCDBWettelijkToegepastRadioButton.Name = "uxCDBWettelijkToegepastRadioButton";
            this.uxCDBWettelijkToegepastRadioButton.Size = new System.Drawing.Size(387, 45);
            this.uxCDBWettelijkToegepastRadioButton.TabIndex = 1;
            this.uxCDBWettelijkToegepastRadioButton.Text = "Scenario's uitsluiten indien de CDB - toegepast binnen hun wettelijk toepassingsbereik - niet zijn voldaan";
            this.uxCDBWettelijkToegepastRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxCDBNietToegepastRadioButton
            // 
            this.uxCDBNietToegepastRadioButton.Checked = true;
            this.uxCDBNietToegepastRadioButton.Location = new System.Drawing.Point(14, 25);
            this.uxCDBNietToegepastRadioButton.Name = "uxCDBNietToegepastRadioButton";
            this.uxCDBNietToegepastRadioButton.Size = new System.Drawing.Size(387, 45);
            this.uxCDBNietToegepastRadioButton.TabIndex = 0;
            this.uxCDBNietToegepastRadioButton.TabStop = true;
            this.uxCDBNietToegepastRadioButton.Text = "De CDB worden niet toegepast, alle scenario’s worden doorgestuurd naar de optimalisatie";
            this.uxCDBNietToegepastRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxUitsluitingscriteriumVariabeleGroupBox
            // 
            this.uxUitsluitingscriteriumVariabeleGroupBox.Controls.Add(this.groupBox1);
            this.uxUitsluitingscriteriumVariabeleGroupBox.Controls.Add(this.uxUitsluitingscriteriumWaardeTextBox);
            this.uxUitsluitingscriteriumVariabeleGroupBox.Controls.Add(this.uxUitsluitingscriteriumToevoegButton);
            this.uxUitsluitingscriteriumVariabeleGroupBox.Controls.Add(this.uxUitsluitingscriteriumVergelijkingComboBox);
            this.uxUitsluitingscriteriumVariabeleGroupBox.Controls.Add(this.uxUitsluitingscriteriumVariabeleComboBox);
            this.uxUitsluitingscriteriumVariabeleGroupBox.Controls.Add(this.uxUitsluitingscriteriumEenheidLabel);
            this.uxUitsluitingscriteriumVariabeleGroupBox.Location = new System.Drawing.Point(13, 9);
            this.uxUitsluitingscriteriumVariabeleGroupBox.Name = "uxUitsluitingscriteriumVariabeleGroupBox";
            this.uxUitsluitingscriteriumVariabeleGroupBox.Size = new System.Drawing.Size(528, 189);
            this.uxUitsluitingscriteriumVariabeleGroupBox.TabIndex = 75;
            this.uxUitsluitingscriteriumVariabeleGroupBox.TabStop = false;
            this.uxUitsluitingscriteriumVariabeleGroupBox.Text = "Scenario's UITSLUITEN die voldoen aan volgende voorwaarde";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.uxUitsluitingscriteriumTijdstapAlleRadioButton);
            this.groupBox1.Controls.Add(this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(13, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 81);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Welke tijdstap?";
            // 
            // uxUitsluitingscriteriumTijdstapAlleRadioButton
            // 
            this.uxUitsluitingscriteriumTijdstapAlleRadioButton.AutoSize = true;
            this.uxUitsluitingscriteriumTijdstapAlleRadioButton.Location = new System.Drawing.Point(14, 51);
            this.uxUitsluitingscriteriumTijdstapAlleRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxUitsluitingscriteriumTijdstapAlleRadioButton.Name = "uxUitsluitingscriteriumTijdstapAlleRadioButton";
            this.uxUitsluitingscriteriumTijdstapAlleRadioButton.Size = new System.Drawing.Size(193, 21);
            this.uxUitsluitingscriteriumTijdstapAlleRadioButton.TabIndex = 51;
            this.uxUitsluitingscriteriumTijdstapAlleRadioButton.Text = "Op één van de tijdstappen";
            this.uxUitsluitingscriteriumTijdstapAlleRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton
            // 
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.AutoSize = true;
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.Checked = true;
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.Location = new System.Drawing.Point(14, 26);
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.Name = "uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton";
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.Size = new System.Drawing.Size(131, 21);
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.TabIndex = 50;
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.TabStop = true;
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.Text = "Op eindresultaat";
            this.uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxUitsluitingscriteriumWaardeTextBox
            // 
            this.uxUitsluitingscriteriumWaardeTextBox.Location = new System.Drawing.Point(340, 29);
            this.uxUitsluitingscriteriumWaardeTextBox.Name = "uxUitsluitingscriteriumWaardeTextBox";
            this.uxUitsluitingscriteriumWaardeTextBox.Size = new System.Drawing.Size(87, 23);
            this.uxUitsluitingscriteriumWaardeTextBox.TabIndex = 71;
            // 
            // uxUitsluitingscriteriumToevoegButton
            // 
            this.uxUitsluitingscriteriumToevoegButton.Image = global::Sim4Tree.Properties.Resources.add1;
            this.uxUitsluitingscriteriumToevoegButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxUitsluitingscriteriumToevoegButton.Location = new System.Drawing.Point(13, 152);
            this.uxUitsluitingscriteriumToevoegButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxUitsluitingscriteriumToevoegButton.Name = "uxUitsluitingscriteriumToevoegButton";
            this.uxUitsluitingscriteriumToevoegButton.Size = new System.Drawing.Size(227, 28);
            this.uxUitsluitingscriteriumToevoegButton.TabIndex = 72;
            this.uxUitsluitingscriteriumToevoegButton.Text = "Uitsluitingscriterium toevoegen";
            this.uxUitsluitingscriteriumToevoegButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxUitsluitingscriteriumToevoegButton.UseVisualStyleBackColor = true;
            this.uxUitsluitingscriteriumToevoegButton.Click += new System.EventHandler(this.uxUitsluitingscriteriumToevoegButton_Click);
            // 
            // uxUitsluitingscriteriumVergelijkingComboBox
            // 
            this.uxUitsluitingscriteriumVergelijkingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxUitsluitingscriteriumVergelijkingComboBox.FormattingEnabled = true;
            this.uxUitsluitingscriteriumVergelijkingComboBox.Items.AddRange(new object[] {
            "<",
            ">",
            "<=",
            ">=",
            "=",
            "niet ="});
            this.uxUitsluitingscriteriumVergelijkingComboBox.Location = new System.Drawing.Point(279, 29);
            this.uxUitsluitingscriteriumVergelijkingComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxUitsluitingscriteriumVergelijkingComboBox.Name = "uxUitsluitingscriteriumVergelijkingComboBox";
            this.uxUitsluitingscriteriumVergelijkingComboBox.Size = new System.Drawing.Size(57, 25);
            this.uxUitsluitingscriteriumVergelijkingComboBox.TabIndex = 69;
            // 
            // uxUitsluitingscriteriumVariabeleComboBox
            // 
            this.uxUitsluitingscriteriumVariabeleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxUitsluitingscriteriumVariabeleComboBox.FormattingEnabled = true;
            this.uxUitsluitingscriteriumVariabeleComboBox.Location = new System.Drawing.Point(12, 29);
            this.uxUitsluitingscriteriumVariabeleComboBox.Name = "uxUitsluitingscriteriumVariabeleComboBox";
            this.uxUitsluitingscriteriumVariabeleComboBox.Size = new System.Drawing.Size(263, 25);
            this.uxUitsluitingscriteriumVariabeleComboBox.TabIndex = 67;
            this.uxUitsluitingscriteriumVariabeleComboBox.SelectedIndexChanged += new System.EventHandler(this.uxUitsluitingscriteriumVariabeleComboBox_SelectedIndexChanged);
            // 
            // uxUitsluitingscriteriumEenheidLabel
            // 
            this.uxUitsluitingscriteriumEenheidLabel.AutoSize = true;
            this.uxUitsluitingscriteriumEenheidLabel.Location = new System.Drawing.Point(428, 29);
            this.uxUitsluitingscriteriumEenheidLabel.Name = "uxUitsluitingscriteriumEenheidLabel";
            this.uxUitsluitingscriteriumEenheidLabel.Size = new System.Drawing.Size(59, 17);
            this.uxUitsluitingscriteriumEenheidLabel.TabIndex = 70;
            this.uxUitsluitingscriteriumEenheidLabel.Text = "eenheid";
            // 
            // uxUitsluitingscriteriumGroupBox
            // 
            this.uxUitsluitingscriteriumGroupBox.Controls.Add(this.uxUitsluitingscriteriaToolStrip);
            this.uxUitsluitingscriteriumGroupBox.Controls.Add(this.uxUitsluitingscriteriaDataGridView);
            this.uxUitsluitingscriteriumGroupBox.Location = new System.Drawing.Point(13, 219);
            this.uxUitsluitingscriteriumGroupBox.Name = "uxUitsluitingscriteriumGroupBox";
            this.uxUitsluitingscriteriumGroupBox.Size = new System.Drawing.Size(964, 378);
            this.uxUitsluitingscriteriumGroupBox.TabIndex = 73;
            this.uxUitsluitingscriteriumGroupBox.TabStop = false;
            this.uxUitsluitingscriteriumGroupBox.Text = "Uitsluitingscriteria";
            // 
            // uxUitsluitingscriteriaToolStrip
            // 
            this.uxUitsluitingscriteriaToolStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.uxUitsluitingscriteriaToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxUitsluitingscriteriaToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxUitsluitingscriteriumVerwijderToolStripButton,
            this.uxUitsluitingscriteriumCopyGridToClipboardToolStripButton});
            this.uxUitsluitingscriteriaToolStrip.Location = new System.Drawing.Point(937, 19);
            this.uxUitsluitingscriteriaToolStrip.Name = "uxUitsluitingscriteriaToolStrip";
            this.uxUitsluitingscriteriaToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxUitsluitingscriteriaToolStrip.Size = new System.Drawing.Size(24, 356);
            this.uxUitsluitingscriteriaToolStrip.TabIndex = 63;
            // 
            // uxUitsluitingscriteriumVerwijderToolStripButton
            // 
            this.uxUitsluitingscriteriumVerwijderToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxUitsluitingscriteriumVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxUitsluitingscriteriumVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxUitsluitingscriteriumVerwijderToolStripButton.Name = "uxUitsluitingscriteriumVerwijderToolStripButton";
            this.uxUitsluitingscriteriumVerwijderToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxUitsluitingscriteriumVerwijderToolStripButton.Text = "Verwijder criteria";
            this.uxUitsluitingscriteriumVerwijderToolStripButton.Click += new System.EventHandler(this.uxCriteriaVerwijderToolStripButton_Click);
            // 
            // uxUitsluitingscriteriumCopyGridToClipboardToolStripButton
            // 
            this.uxUitsluitingscriteriumCopyGridToClipboardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxUitsluitingscriteriumCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxUitsluitingscriteriumCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxUitsluitingscriteriumCopyGridToClipboardToolStripButton.Name = "uxUitsluitingscriteriumCopyGridToClipboardToolStripButton";
            this.uxUitsluitingscriteriumCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(21, 20);
            this.uxUitsluitingscriteriumCopyGridToClipboardToolStripButton.Text = "Lijst criteria kopiëren naar klembord";
            this.uxUitsluitingscriteriumCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxCriteriaCopyGridToClipboardToolStripButton_Click);
            // 
            // uxUitsluitingscriteriaDataGridView
            // 
            this.uxUitsluitingscriteriaDataGridView.AllowUserToAddRows = false;
            this.uxUitsluitingscriteriaDataGridView.AllowUserToDeleteRows = false;
            this.uxUitsluitingscriteriaDataGridView.AllowUserToResizeRows = false;
            this.uxUitsluitingscriteriaDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.uxUitsluitingscriteriaDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxUitsluitingscriteriaDataGridView.Location = new System.Drawing.Point(13, 23);
            this.uxUitsluitingscriteriaDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxUitsluitingscriteriaDataGridView.MultiSelect = false;
            this.uxUitsluitingscriteriaDataGridView.Name = "uxUitsluitingscriteriaDataGridView";
            this.uxUitsluitingscriteriaDataGridView.ReadOnly = true;
            this.uxUitsluitingscriteriaDataGridView.RowHeadersVisible = false;
            this.uxUitsluitingscriteriaDataGridView.RowTemplate.Height = 24;
            this.uxUitsluitingscriteriaDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxUitsluitingscriteriaDataGridView.Size = new System.Drawing.Size(913, 343);
            this.uxUitsluitingscriteriaDataGridView.TabIndex = 62;
            // 
            // uxOptiesTabPage
            // 
            this.uxOptiesTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxOptiesTabPage.Controls.Add(this.uxOptiesIGPGroupBox);
            this.uxOptiesTabPage.Controls.Add(this.uxOptiesTijdstappenGroupBox);
            this.uxOptiesTabPage.Location = new System.Drawing.Point(4, 26);
            this.uxOptiesTabPage.Name = "uxOptiesTabPage";
            this.uxOptiesTabPage.Size = new System.Drawing.Size(1323, 646);
            this.uxOptiesTabPage.TabIndex = 2;
            this.uxOptiesTabPage.Text = "Opties";
            // 
            // uxOptiesIGPGroupBox
            // 
            this.uxOptiesIGPGroupBox.Controls.Add(this.uxOptiesIGPUitleg2label);
            this.uxOptiesIGPGroupBox.Controls.Add(this.uxOptiesIGPUitleg1label);
            this.uxOptiesIGPGroupBox.Controls.Add(this.uxMaxNumberOfIterationsNumericUpDown);
            this.uxOptiesIGPGroupBox.Controls.Add(this.label6);
            this.uxOptiesIGPGroupBox.Location = new System.Drawing.Point(14, 161);
            this.uxOptiesIGPGroupBox.Name = "uxOptiesIGPGroupBox";
            this.uxOptiesIGPGroupBox.Size = new System.Drawing.Size(286, 87);
            this.uxOptiesIGPGroupBox.TabIndex = 1;
            this.uxOptiesIGPGroupBox.TabStop = false;
            this.uxOptiesIGPGroupBox.Text = "Optimalisatie";
            // 
            // uxOptiesIGPUitleg2label
            // 
            this.uxOptiesIGPUitleg2label.AutoSize = true;
            this.uxOptiesIGPUitleg2label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxOptiesIGPUitleg2label.Location = new System.Drawing.Point(14, 64);
            this.uxOptiesIGPUitleg2label.Name = "uxOptiesIGPUitleg2label";
            this.uxOptiesIGPUitleg2label.Size = new System.Drawing.Size(156, 13);
            this.uxOptiesIGPUitleg2label.TabIndex = 68;
            this.uxOptiesIGPUitleg2label.Text = "in scores van 1 tot dit maximum)";
            // 
            // uxOptiesIGPUitleg1label
            // 
            this.uxOptiesIGPUitleg1label.AutoSize = true;
            this.uxOptiesIGPUitleg1label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxOptiesIGPUitleg1label.Location = new System.Drawing.Point(14, 49);
            this.uxOptiesIGPUitleg1label.Name = "uxOptiesIGPUitleg1label";
            this.uxOptiesIGPUitleg1label.Size = new System.Drawing.Size(175, 13);
            this.uxOptiesIGPUitleg1label.TabIndex = 67;
            this.uxOptiesIGPUitleg1label.Text = "(Scenario's worden hierbij ingedeeld";
            // 
            // uxMaxNumberOfIterationsNumericUpDown
            // 
            this.uxMaxNumberOfIterationsNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.uxMaxNumberOfIterationsNumericUpDown.Location = new System.Drawing.Point(231, 27);
            this.uxMaxNumberOfIterationsNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.uxMaxNumberOfIterationsNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.uxMaxNumberOfIterationsNumericUpDown.Name = "uxMaxNumberOfIterationsNumericUpDown";
            this.uxMaxNumberOfIterationsNumericUpDown.Size = new System.Drawing.Size(42, 23);
            this.uxMaxNumberOfIterationsNumericUpDown.TabIndex = 65;
            this.uxMaxNumberOfIterationsNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.uxMaxNumberOfIterationsNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(217, 17);
            this.label6.TabIndex = 64;
            this.label6.Text = "Max. aantal optimalisatiestappen:";
            // 
            // uxOptiesTijdstappenGroupBox
            // 
            this.uxOptiesTijdstappenGroupBox.Controls.Add(this.uxOptiesTijdstappenUitleg2Label);
            this.uxOptiesTijdstappenGroupBox.Controls.Add(this.uxOptiesTijdstappenUitleg1Label);
            this.uxOptiesTijdstappenGroupBox.Controls.Add(this.uxOptiesOp1TijdstapComboBox);
            this.uxOptiesTijdstappenGroupBox.Controls.Add(this.uxOptiesOverAlleTijdstappenRadioButton);
            this.uxOptiesTijdstappenGroupBox.Controls.Add(this.uxOptiesOp1TijdstapRadioButton);
            this.uxOptiesTijdstappenGroupBox.Location = new System.Drawing.Point(14, 15);
            this.uxOptiesTijdstappenGroupBox.Name = "uxOptiesTijdstappenGroupBox";
            this.uxOptiesTijdstappenGroupBox.Size = new System.Drawing.Size(286, 123);
            this.uxOptiesTijdstappenGroupBox.TabIndex = 0;
            this.uxOptiesTijdstappenGroupBox.TabStop = false;
            this.uxOptiesTijdstappenGroupBox.Text = "Welke tijdstap?";
            // 
            // uxOptiesTijdstappenUitleg2Label
            // 
            this.uxOptiesTijdstappenUitleg2Label.AutoSize = true;
            this.uxOptiesTijdstappenUitleg2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxOptiesTijdstappenUitleg2Label.Location = new System.Drawing.Point(8, 97);
            this.uxOptiesTijdstappenUitleg2Label.Name = "uxOptiesTijdstappenUitleg2Label";
            this.uxOptiesTijdstappenUitleg2Label.Size = new System.Drawing.Size(231, 13);
            this.uxOptiesTijdstappenUitleg2Label.TabIndex = 70;
            this.uxOptiesTijdstappenUitleg2Label.Text = "cumulatieve variabele(n) als criteria gekozen zijn";
            this.uxOptiesTijdstappenUitleg2Label.Visible = false;
            // 
            // uxOptiesTijdstappenUitleg1Label
            // 
            this.uxOptiesTijdstappenUitleg1Label.AutoSize = true;
            this.uxOptiesTijdstappenUitleg1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxOptiesTijdstappenUitleg1Label.Location = new System.Drawing.Point(7, 82);
            this.uxOptiesTijdstappenUitleg1Label.Name = "uxOptiesTijdstappenUitleg1Label";
            this.uxOptiesTijdstappenUitleg1Label.Size = new System.Drawing.Size(237, 13);
            this.uxOptiesTijdstappenUitleg1Label.TabIndex = 69;
            this.uxOptiesTijdstappenUitleg1Label.Text = "Over alle tijdstappen heen niet mogelijk omdat er ";
            this.uxOptiesTijdstappenUitleg1Label.Visible = false;
            // 
            // uxOptiesOp1TijdstapComboBox
            // 
            this.uxOptiesOp1TijdstapComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxOptiesOp1TijdstapComboBox.FormattingEnabled = true;
            this.uxOptiesOp1TijdstapComboBox.Location = new System.Drawing.Point(116, 28);
            this.uxOptiesOp1TijdstapComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxOptiesOp1TijdstapComboBox.Name = "uxOptiesOp1TijdstapComboBox";
            this.uxOptiesOp1TijdstapComboBox.Size = new System.Drawing.Size(88, 25);
            this.uxOptiesOp1TijdstapComboBox.TabIndex = 68;
            // 
            // uxOptiesOverAlleTijdstappenRadioButton
            // 
            this.uxOptiesOverAlleTijdstappenRadioButton.AutoSize = true;
            this.uxOptiesOverAlleTijdstappenRadioButton.Location = new System.Drawing.Point(14, 58);
            this.uxOptiesOverAlleTijdstappenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOptiesOverAlleTijdstappenRadioButton.Name = "uxOptiesOverAlleTijdstappenRadioButton";
            this.uxOptiesOverAlleTijdstappenRadioButton.Size = new System.Drawing.Size(192, 21);
            this.uxOptiesOverAlleTijdstappenRadioButton.TabIndex = 51;
            this.uxOptiesOverAlleTijdstappenRadioButton.Text = "Over alle tijdstappen heen";
            this.uxOptiesOverAlleTijdstappenRadioButton.UseVisualStyleBackColor = true;
            this.uxOptiesOverAlleTijdstappenRadioButton.Click += new System.EventHandler(this.uxOptiesOp1TijdstapRadioButton_Click);
            // 
            // uxOptiesOp1TijdstapRadioButton
            // 
            this.uxOptiesOp1TijdstapRadioButton.AutoSize = true;
            this.uxOptiesOp1TijdstapRadioButton.Checked = true;
            this.uxOptiesOp1TijdstapRadioButton.Location = new System.Drawing.Point(14, 27);
            this.uxOptiesOp1TijdstapRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOptiesOp1TijdstapRadioButton.Name = "uxOptiesOp1TijdstapRadioButton";
            this.uxOptiesOp1TijdstapRadioButton.Size = new System.Drawing.Size(98, 21);
            this.uxOptiesOp1TijdstapRadioButton.TabIndex = 50;
            this.uxOptiesOp1TijdstapRadioButton.TabStop = true;
            this.uxOptiesOp1TijdstapRadioButton.Text = "Op tijdstap:";
            this.uxOptiesOp1TijdstapRadioButton.UseVisualStyleBackColor = true;
            this.uxOptiesOp1TijdstapRadioButton.Click += new System.EventHandler(this.uxOptiesOp1TijdstapRadioButton_Click);
            // 
            // frmHow_SetCriteria
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1346, 715);
            this.Controls.Add(this.uxMainTabControl);
            this.Name = "frmHow_SetCriteria";
            this.Controls.SetChildIndex(this.uxMainTabControl, 0);
            this.uxMainTabControl.ResumeLayout(false);
            this.uxCriteriaTabPage.ResumeLayout(false);
            this.uxCriteriaTabPage.PerformLayout();
            this.uxCriteriaGroupBox.ResumeLayout(false);
            this.uxCriteriaGroupBox.PerformLayout();
            this.uxCriteriaToolStrip.ResumeLayout(false);
            this.uxCriteriaToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCriteriaDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCriteriaGewichtNumericUpDown)).EndInit();
            this.uxUitsluitingscriteriaTabPage.ResumeLayout(false);
            this.uxCDBGroupBox.ResumeLayout(false);
            this.uxUitsluitingscriteriumVariabeleGroupBox.ResumeLayout(false);
            this.uxUitsluitingscriteriumVariabeleGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.uxUitsluitingscriteriumGroupBox.ResumeLayout(false);
            this.uxUitsluitingscriteriumGroupBox.PerformLayout();
            this.uxUitsluitingscriteriaToolStrip.ResumeLayout(false);
            this.uxUitsluitingscriteriaToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUitsluitingscriteriaDataGridView)).EndInit();
            this.uxOptiesTabPage.ResumeLayout(false);
            this.uxOptiesIGPGroupBox.ResumeLayout(false);
            this.uxOptiesIGPGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMaxNumberOfIterationsNumericUpDown)).EndInit();
            this.uxOptiesTijdstappenGroupBox.ResumeLayout(false);
            this.uxOptiesTijdstappenGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl uxMainTabControl;
        private System.Windows.Forms.TabPage uxCriteriaTabPage;
        private System.Windows.Forms.TabPage uxUitsluitingscriteriaTabPage;
        private System.Windows.Forms.TabPage uxOptiesTabPage;
        private System.Windows.Forms.NumericUpDown uxCriteriaGewichtNumericUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox uxCriteriaVariabeleComboBox;
        private System.Windows.Forms.Button uxCriteriaToevoegButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox uxCriteriaGroupBox;
        private System.Windows.Forms.ToolStrip uxCriteriaToolStrip;
        private System.Windows.Forms.ToolStripButton uxCriteriaVerwijderToolStripButton;
        private System.Windows.Forms.ToolStripButton uxCriteriaCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.DataGridView uxCriteriaDataGridView;
        private System.Windows.Forms.ComboBox uxCriteriaVanToepassingOpComboBox;
        private System.Windows.Forms.Label uxCriteriaVanToepassingOp1Label;
        private System.Windows.Forms.ComboBox uxUitsluitingscriteriumVergelijkingComboBox;
        private System.Windows.Forms.Label uxUitsluitingscriteriumEenheidLabel;
        private System.Windows.Forms.ComboBox uxUitsluitingscriteriumVariabeleComboBox;
        private System.Windows.Forms.TextBox uxUitsluitingscriteriumWaardeTextBox;
        private System.Windows.Forms.Label uxCriteriaVanToepassingOp2Label;
        private System.Windows.Forms.ComboBox uxCriteriaVanToepassingOpValueComboBox;
        private System.Windows.Forms.GroupBox uxUitsluitingscriteriumGroupBox;
        private System.Windows.Forms.ToolStrip uxUitsluitingscriteriaToolStrip;
        private System.Windows.Forms.ToolStripButton uxUitsluitingscriteriumVerwijderToolStripButton;
        private System.Windows.Forms.ToolStripButton uxUitsluitingscriteriumCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.DataGridView uxUitsluitingscriteriaDataGridView;
        private System.Windows.Forms.Button uxUitsluitingscriteriumToevoegButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox uxCriteriaGewichtTotaalTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox uxOptiesTijdstappenGroupBox;
        private System.Windows.Forms.RadioButton uxOptiesOverAlleTijdstappenRadioButton;
        private System.Windows.Forms.RadioButton uxOptiesOp1TijdstapRadioButton;
        private System.Windows.Forms.RadioButton uxCriteriaMinRadioButton;
        private System.Windows.Forms.RadioButton uxCriteriaMaxRadioButton;
        private System.Windows.Forms.GroupBox uxOptiesIGPGroupBox;
        private System.Windows.Forms.NumericUpDown uxMaxNumberOfIterationsNumericUpDown;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox uxOptiesOp1TijdstapComboBox;
        private System.Windows.Forms.Label uxOptiesIGPUitleg2label;
        private System.Windows.Forms.Label uxOptiesIGPUitleg1label;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton uxUitsluitingscriteriumTijdstapAlleRadioButton;
        private System.Windows.Forms.RadioButton uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton;
        private System.Windows.Forms.GroupBox uxCDBGroupBox;
        private System.Windows.Forms.RadioButton uxCDBGebiedsdekkendToegepastRadioButton;
        private System.Windows.Forms.RadioButton uxCDBWettelijkToegepastRadioButton;
        private System.Windows.Forms.RadioButton uxCDBNietToegepastRadioButton;
        private System.Windows.Forms.GroupBox uxUitsluitingscriteriumVariabeleGroupBox;
        private System.Windows.Forms.Label uxOptiesTijdstappenUitleg2Label;
        private System.Windows.Forms.Label uxOptiesTijdstappenUitleg1Label;
    }
}
