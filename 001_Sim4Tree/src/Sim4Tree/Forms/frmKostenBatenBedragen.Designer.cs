namespace Sim4Tree.Forms
{
	partial class frmKostenBatenBedragen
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKostenBatenBedragen));
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox = new System.Windows.Forms.CheckBox();
			this.uxKostenJaarlijksDataGridView = new System.Windows.Forms.DataGridView();
			this.uxKostenJaarlijksLabel = new System.Windows.Forms.Label();
			this.uxKostenTechnischDataGridView = new System.Windows.Forms.DataGridView();
			this.uxKostenTechnischLabel1 = new System.Windows.Forms.Label();
			this.uxKostenTechnischSoortComboBox = new System.Windows.Forms.ComboBox();
			this.uxDisconteringsvoetNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.uxDisconteringsvoetLabel = new System.Windows.Forms.Label();
			this.uxKostenBatenTabControl = new System.Windows.Forms.TabControl();
			this.uxKostenTabPage = new System.Windows.Forms.TabPage();
			this.uxSpeciesDerivativeLabel1 = new System.Windows.Forms.Label();
			this.uxSpeciesDerivativeLabel2 = new System.Windows.Forms.Label();
			this.uxSpeciesDerivativeTextBox = new System.Windows.Forms.TextBox();
			this.uxKostenJaarlijksToolStrip = new System.Windows.Forms.ToolStrip();
			this.uxKostenJaarlijksToevoegenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.uxKostenJaarlijksVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.uxOpbrengstenTabPage = new System.Windows.Forms.TabPage();
			this.uxBatenStamhoutWaarschuwing2Label = new System.Windows.Forms.Label();
			this.uxBatenStamhoutWaarschuwing1Label = new System.Windows.Forms.Label();
			this.uxBatenStamhoutLabel2 = new System.Windows.Forms.Label();
			this.uxBatenSubsidieDataGridView = new System.Windows.Forms.DataGridView();
			this.uxBatenSubsidieLabel = new System.Windows.Forms.Label();
			this.uxBatenAndereDataGridView = new System.Windows.Forms.DataGridView();
			this.uxBatenStamhoutSoortComboBox = new System.Windows.Forms.ComboBox();
			this.uxBatenAndereLabel = new System.Windows.Forms.Label();
			this.uxBatenStamhoutLabel1 = new System.Windows.Forms.Label();
			this.uxBatenStamhoutDataGridView = new System.Windows.Forms.DataGridView();
			this.uxBatenAndereToolStrip = new System.Windows.Forms.ToolStrip();
			this.uxBatenAndereToevoegenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.uxBatenAnderePercentageToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.uxBatenAndereVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.uxBatenSubsidieToolStrip = new System.Windows.Forms.ToolStrip();
			this.uxBatenSubsidieWebpaginaToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.uxDisconteringsvoetTabPage = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.uxCopyTabelsButton = new System.Windows.Forms.Button();
			this.BewaarKostenBatenButton = new System.Windows.Forms.Button();
			this.LaadKostenBatenButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.uxKostenJaarlijksDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxKostenTechnischDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDisconteringsvoetNumericUpDown)).BeginInit();
			this.uxKostenBatenTabControl.SuspendLayout();
			this.uxKostenTabPage.SuspendLayout();
			this.uxKostenJaarlijksToolStrip.SuspendLayout();
			this.uxOpbrengstenTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxBatenSubsidieDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBatenAndereDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBatenStamhoutDataGridView)).BeginInit();
			this.uxBatenAndereToolStrip.SuspendLayout();
			this.uxBatenSubsidieToolStrip.SuspendLayout();
			this.uxDisconteringsvoetTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxKostenBatenBerekenTijdensSimulatieCheckBox
			// 
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.AutoSize = true;
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.Location = new System.Drawing.Point(10, 40);
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.Name = "uxKostenBatenBerekenTijdensSimulatieCheckBox";
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.Size = new System.Drawing.Size(276, 20);
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.TabIndex = 1;
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.Text = "Bereken kosten-baten tijdens de simulatie";
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.UseVisualStyleBackColor = true;
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.CheckedChanged += new System.EventHandler(this.uxKostenBatenBerekenTijdensSimulatieCheckBox_CheckedChanged);
			this.uxKostenBatenBerekenTijdensSimulatieCheckBox.Click += new System.EventHandler(this.uxKostenBatenBerekenTijdensSimulatieCheckBox_Click);
			// 
			// uxKostenJaarlijksDataGridView
			// 
			this.uxKostenJaarlijksDataGridView.AllowUserToAddRows = false;
			this.uxKostenJaarlijksDataGridView.AllowUserToDeleteRows = false;
			this.uxKostenJaarlijksDataGridView.AllowUserToResizeRows = false;
			this.uxKostenJaarlijksDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uxKostenJaarlijksDataGridView.Location = new System.Drawing.Point(13, 377);
			this.uxKostenJaarlijksDataGridView.Margin = new System.Windows.Forms.Padding(4);
			this.uxKostenJaarlijksDataGridView.MultiSelect = false;
			this.uxKostenJaarlijksDataGridView.Name = "uxKostenJaarlijksDataGridView";
			this.uxKostenJaarlijksDataGridView.RowHeadersVisible = false;
			this.uxKostenJaarlijksDataGridView.RowTemplate.Height = 24;
			this.uxKostenJaarlijksDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.uxKostenJaarlijksDataGridView.Size = new System.Drawing.Size(421, 208);
			this.uxKostenJaarlijksDataGridView.TabIndex = 18;
			this.uxKostenJaarlijksDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.uxKostenTechnischDataGridView_CellValidating);
			this.uxKostenJaarlijksDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.uxKostenTechnischDataGridView_DataError);
			this.uxKostenJaarlijksDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxKostenJaarlijksDataGridView_RowEnter);
			// 
			// uxKostenJaarlijksLabel
			// 
			this.uxKostenJaarlijksLabel.AutoSize = true;
			this.uxKostenJaarlijksLabel.Location = new System.Drawing.Point(10, 354);
			this.uxKostenJaarlijksLabel.Name = "uxKostenJaarlijksLabel";
			this.uxKostenJaarlijksLabel.Size = new System.Drawing.Size(246, 17);
			this.uxKostenJaarlijksLabel.TabIndex = 17;
			this.uxKostenJaarlijksLabel.Text = "Jaarlijkse kosten (soortonafhankelijk):";
			// 
			// uxKostenTechnischDataGridView
			// 
			this.uxKostenTechnischDataGridView.AllowUserToAddRows = false;
			this.uxKostenTechnischDataGridView.AllowUserToDeleteRows = false;
			this.uxKostenTechnischDataGridView.AllowUserToResizeRows = false;
			this.uxKostenTechnischDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uxKostenTechnischDataGridView.Location = new System.Drawing.Point(13, 48);
			this.uxKostenTechnischDataGridView.Margin = new System.Windows.Forms.Padding(4);
			this.uxKostenTechnischDataGridView.MultiSelect = false;
			this.uxKostenTechnischDataGridView.Name = "uxKostenTechnischDataGridView";
			this.uxKostenTechnischDataGridView.RowHeadersVisible = false;
			this.uxKostenTechnischDataGridView.RowTemplate.Height = 24;
			this.uxKostenTechnischDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.uxKostenTechnischDataGridView.Size = new System.Drawing.Size(880, 273);
			this.uxKostenTechnischDataGridView.TabIndex = 16;
			this.uxKostenTechnischDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.uxKostenTechnischDataGridView_CellValidating);
			this.uxKostenTechnischDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.uxKostenTechnischDataGridView_DataError);
			// 
			// uxKostenTechnischLabel1
			// 
			this.uxKostenTechnischLabel1.AutoSize = true;
			this.uxKostenTechnischLabel1.Location = new System.Drawing.Point(10, 24);
			this.uxKostenTechnischLabel1.Name = "uxKostenTechnischLabel1";
			this.uxKostenTechnischLabel1.Size = new System.Drawing.Size(227, 17);
			this.uxKostenTechnischLabel1.TabIndex = 0;
			this.uxKostenTechnischLabel1.Text = "Technische kosten per boomsoort:";
			// 
			// uxKostenTechnischSoortComboBox
			// 
			this.uxKostenTechnischSoortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uxKostenTechnischSoortComboBox.FormattingEnabled = true;
			this.uxKostenTechnischSoortComboBox.Location = new System.Drawing.Point(240, 21);
			this.uxKostenTechnischSoortComboBox.Name = "uxKostenTechnischSoortComboBox";
			this.uxKostenTechnischSoortComboBox.Size = new System.Drawing.Size(153, 25);
			this.uxKostenTechnischSoortComboBox.TabIndex = 4;
			this.uxKostenTechnischSoortComboBox.SelectedIndexChanged += new System.EventHandler(this.uxKostenTechnischSoortComboBox_SelectedIndexChanged);
			// 
			// uxDisconteringsvoetNumericUpDown
			// 
			this.uxDisconteringsvoetNumericUpDown.DecimalPlaces = 1;
			this.uxDisconteringsvoetNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.uxDisconteringsvoetNumericUpDown.Location = new System.Drawing.Point(141, 22);
			this.uxDisconteringsvoetNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.uxDisconteringsvoetNumericUpDown.Name = "uxDisconteringsvoetNumericUpDown";
			this.uxDisconteringsvoetNumericUpDown.Size = new System.Drawing.Size(49, 23);
			this.uxDisconteringsvoetNumericUpDown.TabIndex = 11;
			// 
			// uxDisconteringsvoetLabel
			// 
			this.uxDisconteringsvoetLabel.AutoSize = true;
			this.uxDisconteringsvoetLabel.Location = new System.Drawing.Point(16, 22);
			this.uxDisconteringsvoetLabel.Name = "uxDisconteringsvoetLabel";
			this.uxDisconteringsvoetLabel.Size = new System.Drawing.Size(125, 17);
			this.uxDisconteringsvoetLabel.TabIndex = 8;
			this.uxDisconteringsvoetLabel.Text = "Disconteringsvoet:";
			// 
			// uxKostenBatenTabControl
			// 
			this.uxKostenBatenTabControl.Controls.Add(this.uxKostenTabPage);
			this.uxKostenBatenTabControl.Controls.Add(this.uxOpbrengstenTabPage);
			this.uxKostenBatenTabControl.Controls.Add(this.uxDisconteringsvoetTabPage);
			this.uxKostenBatenTabControl.Location = new System.Drawing.Point(10, 77);
			this.uxKostenBatenTabControl.Name = "uxKostenBatenTabControl";
			this.uxKostenBatenTabControl.SelectedIndex = 0;
			this.uxKostenBatenTabControl.Size = new System.Drawing.Size(1324, 626);
			this.uxKostenBatenTabControl.TabIndex = 26;
			// 
			// uxKostenTabPage
			// 
			this.uxKostenTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.uxKostenTabPage.Controls.Add(this.uxSpeciesDerivativeLabel1);
			this.uxKostenTabPage.Controls.Add(this.uxSpeciesDerivativeLabel2);
			this.uxKostenTabPage.Controls.Add(this.uxSpeciesDerivativeTextBox);
			this.uxKostenTabPage.Controls.Add(this.uxKostenJaarlijksDataGridView);
			this.uxKostenTabPage.Controls.Add(this.uxKostenTechnischSoortComboBox);
			this.uxKostenTabPage.Controls.Add(this.uxKostenJaarlijksLabel);
			this.uxKostenTabPage.Controls.Add(this.uxKostenTechnischLabel1);
			this.uxKostenTabPage.Controls.Add(this.uxKostenTechnischDataGridView);
			this.uxKostenTabPage.Controls.Add(this.uxKostenJaarlijksToolStrip);
			this.uxKostenTabPage.Location = new System.Drawing.Point(4, 26);
			this.uxKostenTabPage.Name = "uxKostenTabPage";
			this.uxKostenTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.uxKostenTabPage.Size = new System.Drawing.Size(1316, 596);
			this.uxKostenTabPage.TabIndex = 0;
			this.uxKostenTabPage.Text = "Kosten";
			// 
			// uxSpeciesDerivativeLabel1
			// 
			this.uxSpeciesDerivativeLabel1.AutoSize = true;
			this.uxSpeciesDerivativeLabel1.Location = new System.Drawing.Point(937, 48);
			this.uxSpeciesDerivativeLabel1.Name = "uxSpeciesDerivativeLabel1";
			this.uxSpeciesDerivativeLabel1.Size = new System.Drawing.Size(159, 17);
			this.uxSpeciesDerivativeLabel1.TabIndex = 66;
			this.uxSpeciesDerivativeLabel1.Text = "Technische kosten voor";
			// 
			// uxSpeciesDerivativeLabel2
			// 
			this.uxSpeciesDerivativeLabel2.AutoSize = true;
			this.uxSpeciesDerivativeLabel2.Location = new System.Drawing.Point(937, 66);
			this.uxSpeciesDerivativeLabel2.Name = "uxSpeciesDerivativeLabel2";
			this.uxSpeciesDerivativeLabel2.Size = new System.Drawing.Size(109, 17);
			this.uxSpeciesDerivativeLabel2.TabIndex = 67;
			this.uxSpeciesDerivativeLabel2.Text = "ook geldig voor:";
			// 
			// uxSpeciesDerivativeTextBox
			// 
			this.uxSpeciesDerivativeTextBox.Location = new System.Drawing.Point(940, 94);
			this.uxSpeciesDerivativeTextBox.Multiline = true;
			this.uxSpeciesDerivativeTextBox.Name = "uxSpeciesDerivativeTextBox";
			this.uxSpeciesDerivativeTextBox.ReadOnly = true;
			this.uxSpeciesDerivativeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.uxSpeciesDerivativeTextBox.Size = new System.Drawing.Size(208, 227);
			this.uxSpeciesDerivativeTextBox.TabIndex = 65;
			// 
			// uxKostenJaarlijksToolStrip
			// 
			this.uxKostenJaarlijksToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.uxKostenJaarlijksToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.uxKostenJaarlijksToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.uxKostenJaarlijksToevoegenToolStripButton,
			this.uxKostenJaarlijksVerwijderToolStripButton});
			this.uxKostenJaarlijksToolStrip.Location = new System.Drawing.Point(385, 352);
			this.uxKostenJaarlijksToolStrip.Name = "uxKostenJaarlijksToolStrip";
			this.uxKostenJaarlijksToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.uxKostenJaarlijksToolStrip.Size = new System.Drawing.Size(49, 25);
			this.uxKostenJaarlijksToolStrip.TabIndex = 64;
			// 
			// uxKostenJaarlijksToevoegenToolStripButton
			// 
			this.uxKostenJaarlijksToevoegenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxKostenJaarlijksToevoegenToolStripButton.Image = global::Sim4Tree.Properties.Resources.money_euro_add;
			this.uxKostenJaarlijksToevoegenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxKostenJaarlijksToevoegenToolStripButton.Name = "uxKostenJaarlijksToevoegenToolStripButton";
			this.uxKostenJaarlijksToevoegenToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.uxKostenJaarlijksToevoegenToolStripButton.Text = "Jaarlijkse kost toevoegen";
			this.uxKostenJaarlijksToevoegenToolStripButton.Click += new System.EventHandler(this.uxKostenJaarlijksToevoegenToolStripButton_Click);
			// 
			// uxKostenJaarlijksVerwijderToolStripButton
			// 
			this.uxKostenJaarlijksVerwijderToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxKostenJaarlijksVerwijderToolStripButton.Enabled = false;
			this.uxKostenJaarlijksVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
			this.uxKostenJaarlijksVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxKostenJaarlijksVerwijderToolStripButton.Name = "uxKostenJaarlijksVerwijderToolStripButton";
			this.uxKostenJaarlijksVerwijderToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.uxKostenJaarlijksVerwijderToolStripButton.Text = "Jaarlijkse kost verwijderen";
			this.uxKostenJaarlijksVerwijderToolStripButton.Click += new System.EventHandler(this.uxKostenJaarlijksVerwijderToolStripButton_Click);
			// 
			// uxOpbrengstenTabPage
			// 
			this.uxOpbrengstenTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenStamhoutWaarschuwing2Label);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenStamhoutWaarschuwing1Label);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenStamhoutLabel2);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenSubsidieDataGridView);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenSubsidieLabel);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenAndereDataGridView);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenStamhoutSoortComboBox);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenAndereLabel);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenStamhoutLabel1);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenStamhoutDataGridView);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenAndereToolStrip);
			this.uxOpbrengstenTabPage.Controls.Add(this.uxBatenSubsidieToolStrip);
			this.uxOpbrengstenTabPage.Location = new System.Drawing.Point(4, 26);
			this.uxOpbrengstenTabPage.Name = "uxOpbrengstenTabPage";
			this.uxOpbrengstenTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.uxOpbrengstenTabPage.Size = new System.Drawing.Size(1316, 596);
			this.uxOpbrengstenTabPage.TabIndex = 1;
			this.uxOpbrengstenTabPage.Text = "Baten (opbrengsten)";
			// 
			// uxBatenStamhoutWaarschuwing2Label
			// 
			this.uxBatenStamhoutWaarschuwing2Label.AutoSize = true;
			this.uxBatenStamhoutWaarschuwing2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxBatenStamhoutWaarschuwing2Label.Location = new System.Drawing.Point(347, 58);
			this.uxBatenStamhoutWaarschuwing2Label.Name = "uxBatenStamhoutWaarschuwing2Label";
			this.uxBatenStamhoutWaarschuwing2Label.Size = new System.Drawing.Size(269, 12);
			this.uxBatenStamhoutWaarschuwing2Label.TabIndex = 71;
			this.uxBatenStamhoutWaarschuwing2Label.Text = "bv. bij \"Inlandse eik\" ook bedragen voor andere eiken aanpassen.";
			this.uxBatenStamhoutWaarschuwing2Label.Visible = false;
			// 
			// uxBatenStamhoutWaarschuwing1Label
			// 
			this.uxBatenStamhoutWaarschuwing1Label.AutoSize = true;
			this.uxBatenStamhoutWaarschuwing1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxBatenStamhoutWaarschuwing1Label.Location = new System.Drawing.Point(347, 43);
			this.uxBatenStamhoutWaarschuwing1Label.Name = "uxBatenStamhoutWaarschuwing1Label";
			this.uxBatenStamhoutWaarschuwing1Label.Size = new System.Drawing.Size(492, 12);
			this.uxBatenStamhoutWaarschuwing1Label.TabIndex = 70;
			this.uxBatenStamhoutWaarschuwing1Label.Text = "Waarschuwing bij het aanpassen van opbrengsten stamhout: ook bedragen voor gelijkaardige boomsoorten aanpassen,";
			this.uxBatenStamhoutWaarschuwing1Label.Visible = false;
			// 
			// uxBatenStamhoutLabel2
			// 
			this.uxBatenStamhoutLabel2.AutoSize = true;
			this.uxBatenStamhoutLabel2.Location = new System.Drawing.Point(17, 22);
			this.uxBatenStamhoutLabel2.Name = "uxBatenStamhoutLabel2";
			this.uxBatenStamhoutLabel2.Size = new System.Drawing.Size(104, 17);
			this.uxBatenStamhoutLabel2.TabIndex = 68;
			this.uxBatenStamhoutLabel2.Text = "per boomsoort:";
			// 
			// uxBatenSubsidieDataGridView
			// 
			this.uxBatenSubsidieDataGridView.AllowUserToAddRows = false;
			this.uxBatenSubsidieDataGridView.AllowUserToDeleteRows = false;
			this.uxBatenSubsidieDataGridView.AllowUserToResizeRows = false;
			this.uxBatenSubsidieDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.uxBatenSubsidieDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uxBatenSubsidieDataGridView.Location = new System.Drawing.Point(20, 440);
			this.uxBatenSubsidieDataGridView.Margin = new System.Windows.Forms.Padding(4);
			this.uxBatenSubsidieDataGridView.MultiSelect = false;
			this.uxBatenSubsidieDataGridView.Name = "uxBatenSubsidieDataGridView";
			this.uxBatenSubsidieDataGridView.RowHeadersVisible = false;
			this.uxBatenSubsidieDataGridView.RowTemplate.Height = 24;
			this.uxBatenSubsidieDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.uxBatenSubsidieDataGridView.Size = new System.Drawing.Size(886, 149);
			this.uxBatenSubsidieDataGridView.TabIndex = 22;
			this.uxBatenSubsidieDataGridView.Visible = false;
			// 
			// uxBatenSubsidieLabel
			// 
			this.uxBatenSubsidieLabel.AutoSize = true;
			this.uxBatenSubsidieLabel.Location = new System.Drawing.Point(16, 419);
			this.uxBatenSubsidieLabel.Name = "uxBatenSubsidieLabel";
			this.uxBatenSubsidieLabel.Size = new System.Drawing.Size(73, 17);
			this.uxBatenSubsidieLabel.TabIndex = 21;
			this.uxBatenSubsidieLabel.Text = "Subsidies:";
			this.uxBatenSubsidieLabel.Visible = false;
			// 
			// uxBatenAndereDataGridView
			// 
			this.uxBatenAndereDataGridView.AllowUserToAddRows = false;
			this.uxBatenAndereDataGridView.AllowUserToDeleteRows = false;
			this.uxBatenAndereDataGridView.AllowUserToResizeRows = false;
			this.uxBatenAndereDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uxBatenAndereDataGridView.Location = new System.Drawing.Point(20, 272);
			this.uxBatenAndereDataGridView.Margin = new System.Windows.Forms.Padding(4);
			this.uxBatenAndereDataGridView.MultiSelect = false;
			this.uxBatenAndereDataGridView.Name = "uxBatenAndereDataGridView";
			this.uxBatenAndereDataGridView.RowHeadersVisible = false;
			this.uxBatenAndereDataGridView.RowTemplate.Height = 24;
			this.uxBatenAndereDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.uxBatenAndereDataGridView.Size = new System.Drawing.Size(1050, 134);
			this.uxBatenAndereDataGridView.TabIndex = 20;
			this.uxBatenAndereDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.uxKostenTechnischDataGridView_CellValidating);
			this.uxBatenAndereDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.uxKostenTechnischDataGridView_DataError);
			this.uxBatenAndereDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxKostenJaarlijksDataGridView_RowEnter);
			// 
			// uxBatenStamhoutSoortComboBox
			// 
			this.uxBatenStamhoutSoortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uxBatenStamhoutSoortComboBox.FormattingEnabled = true;
			this.uxBatenStamhoutSoortComboBox.Location = new System.Drawing.Point(122, 12);
			this.uxBatenStamhoutSoortComboBox.Name = "uxBatenStamhoutSoortComboBox";
			this.uxBatenStamhoutSoortComboBox.Size = new System.Drawing.Size(197, 25);
			this.uxBatenStamhoutSoortComboBox.TabIndex = 19;
			this.uxBatenStamhoutSoortComboBox.SelectedIndexChanged += new System.EventHandler(this.uxKostenTechnischSoortComboBox_SelectedIndexChanged);
			// 
			// uxBatenAndereLabel
			// 
			this.uxBatenAndereLabel.AutoSize = true;
			this.uxBatenAndereLabel.Location = new System.Drawing.Point(17, 251);
			this.uxBatenAndereLabel.Name = "uxBatenAndereLabel";
			this.uxBatenAndereLabel.Size = new System.Drawing.Size(271, 17);
			this.uxBatenAndereLabel.TabIndex = 19;
			this.uxBatenAndereLabel.Text = "Andere opbrengsten (soortonafhankelijk):";
			// 
			// uxBatenStamhoutLabel1
			// 
			this.uxBatenStamhoutLabel1.AutoSize = true;
			this.uxBatenStamhoutLabel1.Location = new System.Drawing.Point(17, 6);
			this.uxBatenStamhoutLabel1.Name = "uxBatenStamhoutLabel1";
			this.uxBatenStamhoutLabel1.Size = new System.Drawing.Size(68, 17);
			this.uxBatenStamhoutLabel1.TabIndex = 17;
			this.uxBatenStamhoutLabel1.Text = "Stamhout";
			// 
			// uxBatenStamhoutDataGridView
			// 
			this.uxBatenStamhoutDataGridView.AllowUserToAddRows = false;
			this.uxBatenStamhoutDataGridView.AllowUserToDeleteRows = false;
			this.uxBatenStamhoutDataGridView.AllowUserToResizeRows = false;
			this.uxBatenStamhoutDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uxBatenStamhoutDataGridView.Location = new System.Drawing.Point(19, 43);
			this.uxBatenStamhoutDataGridView.Margin = new System.Windows.Forms.Padding(4);
			this.uxBatenStamhoutDataGridView.MultiSelect = false;
			this.uxBatenStamhoutDataGridView.Name = "uxBatenStamhoutDataGridView";
			this.uxBatenStamhoutDataGridView.RowHeadersVisible = false;
			this.uxBatenStamhoutDataGridView.RowTemplate.Height = 24;
			this.uxBatenStamhoutDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.uxBatenStamhoutDataGridView.Size = new System.Drawing.Size(300, 182);
			this.uxBatenStamhoutDataGridView.TabIndex = 18;
			this.uxBatenStamhoutDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.uxBatenStamhoutDataGridView_CellBeginEdit);
			this.uxBatenStamhoutDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.uxKostenTechnischDataGridView_CellValidating);
			this.uxBatenStamhoutDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.uxKostenTechnischDataGridView_DataError);
			// 
			// uxBatenAndereToolStrip
			// 
			this.uxBatenAndereToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.uxBatenAndereToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.uxBatenAndereToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.uxBatenAndereToevoegenToolStripButton,
			this.uxBatenAnderePercentageToolStripButton,
			this.uxBatenAndereVerwijderToolStripButton});
			this.uxBatenAndereToolStrip.Location = new System.Drawing.Point(998, 247);
			this.uxBatenAndereToolStrip.Name = "uxBatenAndereToolStrip";
			this.uxBatenAndereToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.uxBatenAndereToolStrip.Size = new System.Drawing.Size(72, 25);
			this.uxBatenAndereToolStrip.TabIndex = 65;
			// 
			// uxBatenAndereToevoegenToolStripButton
			// 
			this.uxBatenAndereToevoegenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxBatenAndereToevoegenToolStripButton.Image = global::Sim4Tree.Properties.Resources.money_euro_add;
			this.uxBatenAndereToevoegenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxBatenAndereToevoegenToolStripButton.Name = "uxBatenAndereToevoegenToolStripButton";
			this.uxBatenAndereToevoegenToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.uxBatenAndereToevoegenToolStripButton.Text = "Opbrengst toevoegen";
			this.uxBatenAndereToevoegenToolStripButton.Click += new System.EventHandler(this.uxBatenAndereToevoegenToolStripButton_Click);
			// 
			// uxBatenAnderePercentageToolStripButton
			// 
			this.uxBatenAnderePercentageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxBatenAnderePercentageToolStripButton.Enabled = false;
			this.uxBatenAnderePercentageToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxBatenAnderePercentageToolStripButton.Image")));
			this.uxBatenAnderePercentageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxBatenAnderePercentageToolStripButton.Name = "uxBatenAnderePercentageToolStripButton";
			this.uxBatenAnderePercentageToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.uxBatenAnderePercentageToolStripButton.Text = "Bepaal percentage";
			this.uxBatenAnderePercentageToolStripButton.Click += new System.EventHandler(this.uxBatenAnderePercentageToolStripButton_Click);
			// 
			// uxBatenAndereVerwijderToolStripButton
			// 
			this.uxBatenAndereVerwijderToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxBatenAndereVerwijderToolStripButton.Enabled = false;
			this.uxBatenAndereVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
			this.uxBatenAndereVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxBatenAndereVerwijderToolStripButton.Name = "uxBatenAndereVerwijderToolStripButton";
			this.uxBatenAndereVerwijderToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.uxBatenAndereVerwijderToolStripButton.Text = "Opbrenst verwijderen";
			this.uxBatenAndereVerwijderToolStripButton.Click += new System.EventHandler(this.uxKostenJaarlijksVerwijderToolStripButton_Click);
			// 
			// uxBatenSubsidieToolStrip
			// 
			this.uxBatenSubsidieToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.uxBatenSubsidieToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.uxBatenSubsidieToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.uxBatenSubsidieWebpaginaToolStripButton});
			this.uxBatenSubsidieToolStrip.Location = new System.Drawing.Point(880, 416);
			this.uxBatenSubsidieToolStrip.Name = "uxBatenSubsidieToolStrip";
			this.uxBatenSubsidieToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.uxBatenSubsidieToolStrip.Size = new System.Drawing.Size(102, 25);
			this.uxBatenSubsidieToolStrip.TabIndex = 69;
			// 
			// uxBatenSubsidieWebpaginaToolStripButton
			// 
			this.uxBatenSubsidieWebpaginaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxBatenSubsidieWebpaginaToolStripButton.Image = global::Sim4Tree.Properties.Resources.Web;
			this.uxBatenSubsidieWebpaginaToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxBatenSubsidieWebpaginaToolStripButton.Name = "uxBatenSubsidieWebpaginaToolStripButton";
			this.uxBatenSubsidieWebpaginaToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.uxBatenSubsidieWebpaginaToolStripButton.Text = "Toon webpagina";
			this.uxBatenSubsidieWebpaginaToolStripButton.Visible = false;
			this.uxBatenSubsidieWebpaginaToolStripButton.Click += new System.EventHandler(this.uxBatenSubsidieWebpaginaToolStripButton_Click);
			// 
			// uxDisconteringsvoetTabPage
			// 
			this.uxDisconteringsvoetTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.uxDisconteringsvoetTabPage.Controls.Add(this.uxDisconteringsvoetLabel);
			this.uxDisconteringsvoetTabPage.Controls.Add(this.uxDisconteringsvoetNumericUpDown);
			this.uxDisconteringsvoetTabPage.Controls.Add(this.label1);
			this.uxDisconteringsvoetTabPage.Location = new System.Drawing.Point(4, 26);
			this.uxDisconteringsvoetTabPage.Name = "uxDisconteringsvoetTabPage";
			this.uxDisconteringsvoetTabPage.Size = new System.Drawing.Size(1316, 596);
			this.uxDisconteringsvoetTabPage.TabIndex = 2;
			this.uxDisconteringsvoetTabPage.Text = "Disconteringsvoet";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(192, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 17);
			this.label1.TabIndex = 12;
			this.label1.Text = "%";
			// 
			// uxCopyTabelsButton
			// 
			this.uxCopyTabelsButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCopyTabelsButton.Image")));
			this.uxCopyTabelsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uxCopyTabelsButton.Location = new System.Drawing.Point(510, 35);
			this.uxCopyTabelsButton.Margin = new System.Windows.Forms.Padding(4);
			this.uxCopyTabelsButton.Name = "uxCopyTabelsButton";
			this.uxCopyTabelsButton.Size = new System.Drawing.Size(268, 28);
			this.uxCopyTabelsButton.TabIndex = 27;
			this.uxCopyTabelsButton.Text = "Alle tabellen kopiëren naar klembord";
			this.uxCopyTabelsButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.uxCopyTabelsButton.UseVisualStyleBackColor = true;
			this.uxCopyTabelsButton.Visible = false;
			this.uxCopyTabelsButton.Click += new System.EventHandler(this.uxCopyTabelsButton_Click);
			// 
			// BewaarKostenBatenButton
			// 
			this.BewaarKostenBatenButton.Image = global::Sim4Tree.Properties.Resources.sc_save;
			this.BewaarKostenBatenButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BewaarKostenBatenButton.Location = new System.Drawing.Point(786, 35);
			this.BewaarKostenBatenButton.Margin = new System.Windows.Forms.Padding(4);
			this.BewaarKostenBatenButton.Name = "BewaarKostenBatenButton";
			this.BewaarKostenBatenButton.Size = new System.Drawing.Size(268, 28);
			this.BewaarKostenBatenButton.TabIndex = 28;
			this.BewaarKostenBatenButton.Text = "Bewaar kosten baten instellingen";
			this.BewaarKostenBatenButton.UseVisualStyleBackColor = true;
			this.BewaarKostenBatenButton.Click += new System.EventHandler(this.BewaarKostenBatenButton_Click);
			// 
			// LaadKostenBatenButton
			// 
			this.LaadKostenBatenButton.Image = global::Sim4Tree.Properties.Resources.openHS;
			this.LaadKostenBatenButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LaadKostenBatenButton.Location = new System.Drawing.Point(1062, 35);
			this.LaadKostenBatenButton.Margin = new System.Windows.Forms.Padding(4);
			this.LaadKostenBatenButton.Name = "LaadKostenBatenButton";
			this.LaadKostenBatenButton.Size = new System.Drawing.Size(268, 28);
			this.LaadKostenBatenButton.TabIndex = 29;
			this.LaadKostenBatenButton.Text = "Laad kosten baten instellingen";
			this.LaadKostenBatenButton.UseVisualStyleBackColor = true;
			this.LaadKostenBatenButton.Click += new System.EventHandler(this.LaadKostenBatenButton_Click);
			// 
			// frmKostenBatenBedragen
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1346, 715);
			this.Controls.Add(this.LaadKostenBatenButton);
			this.Controls.Add(this.BewaarKostenBatenButton);
			this.Controls.Add(this.uxCopyTabelsButton);
			this.Controls.Add(this.uxKostenBatenTabControl);
			this.Controls.Add(this.uxKostenBatenBerekenTijdensSimulatieCheckBox);
			this.Name = "frmKostenBatenBedragen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKostenBatenBedragen_FormClosing);
			this.Controls.SetChildIndex(this.uxKostenBatenBerekenTijdensSimulatieCheckBox, 0);
			this.Controls.SetChildIndex(this.uxKostenBatenTabControl, 0);
			this.Controls.SetChildIndex(this.uxCopyTabelsButton, 0);
			this.Controls.SetChildIndex(this.BewaarKostenBatenButton, 0);
			this.Controls.SetChildIndex(this.LaadKostenBatenButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.uxKostenJaarlijksDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxKostenTechnischDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDisconteringsvoetNumericUpDown)).EndInit();
			this.uxKostenBatenTabControl.ResumeLayout(false);
			this.uxKostenTabPage.ResumeLayout(false);
			this.uxKostenTabPage.PerformLayout();
			this.uxKostenJaarlijksToolStrip.ResumeLayout(false);
			this.uxKostenJaarlijksToolStrip.PerformLayout();
			this.uxOpbrengstenTabPage.ResumeLayout(false);
			this.uxOpbrengstenTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxBatenSubsidieDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBatenAndereDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBatenStamhoutDataGridView)).EndInit();
			this.uxBatenAndereToolStrip.ResumeLayout(false);
			this.uxBatenAndereToolStrip.PerformLayout();
			this.uxBatenSubsidieToolStrip.ResumeLayout(false);
			this.uxBatenSubsidieToolStrip.PerformLayout();
			this.uxDisconteringsvoetTabPage.ResumeLayout(false);
			this.uxDisconteringsvoetTabPage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.CheckBox uxKostenBatenBerekenTijdensSimulatieCheckBox;
		private System.Windows.Forms.Label uxKostenTechnischLabel1;
		private System.Windows.Forms.ComboBox uxKostenTechnischSoortComboBox;
		private System.Windows.Forms.Label uxKostenJaarlijksLabel;
		private System.Windows.Forms.DataGridView uxKostenTechnischDataGridView;
		private System.Windows.Forms.DataGridView uxKostenJaarlijksDataGridView;
		private System.Windows.Forms.NumericUpDown uxDisconteringsvoetNumericUpDown;
		private System.Windows.Forms.Label uxDisconteringsvoetLabel;
		private System.Windows.Forms.TabControl uxKostenBatenTabControl;
		private System.Windows.Forms.TabPage uxKostenTabPage;
		private System.Windows.Forms.TabPage uxOpbrengstenTabPage;
		private System.Windows.Forms.DataGridView uxBatenAndereDataGridView;
		private System.Windows.Forms.ComboBox uxBatenStamhoutSoortComboBox;
		private System.Windows.Forms.Label uxBatenAndereLabel;
		private System.Windows.Forms.Label uxBatenStamhoutLabel1;
		private System.Windows.Forms.DataGridView uxBatenStamhoutDataGridView;
		private System.Windows.Forms.TabPage uxDisconteringsvoetTabPage;
		private System.Windows.Forms.ToolStrip uxKostenJaarlijksToolStrip;
		private System.Windows.Forms.ToolStripButton uxKostenJaarlijksToevoegenToolStripButton;
		private System.Windows.Forms.ToolStripButton uxKostenJaarlijksVerwijderToolStripButton;
		private System.Windows.Forms.ToolStrip uxBatenAndereToolStrip;
		private System.Windows.Forms.ToolStripButton uxBatenAndereToevoegenToolStripButton;
		private System.Windows.Forms.ToolStripButton uxBatenAndereVerwijderToolStripButton;
		private System.Windows.Forms.ToolStripButton uxBatenAnderePercentageToolStripButton;
		private System.Windows.Forms.Label uxBatenStamhoutLabel2;
		private System.Windows.Forms.Button uxCopyTabelsButton;
		private System.Windows.Forms.TextBox uxSpeciesDerivativeTextBox;
		private System.Windows.Forms.Label uxSpeciesDerivativeLabel2;
		private System.Windows.Forms.Label uxSpeciesDerivativeLabel1;
		private System.Windows.Forms.ToolStrip uxBatenSubsidieToolStrip;
		private System.Windows.Forms.Label uxBatenStamhoutWaarschuwing2Label;
		private System.Windows.Forms.Label uxBatenStamhoutWaarschuwing1Label;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.DataGridView uxBatenSubsidieDataGridView;
		public System.Windows.Forms.Label uxBatenSubsidieLabel;
		public System.Windows.Forms.ToolStripButton uxBatenSubsidieWebpaginaToolStripButton;
		private System.Windows.Forms.Button BewaarKostenBatenButton;
		private System.Windows.Forms.Button LaadKostenBatenButton;
	}
}
