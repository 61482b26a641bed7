namespace Sim4Tree.Forms
{
    partial class frmBeheerInit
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

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBeheerInit));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uxMaxGroupBox = new System.Windows.Forms.GroupBox();
            this.uxGrensHaPerJaarLabel = new System.Windows.Forms.Label();
            this.uxMaxGekapteOppervlakteRadioButton = new System.Windows.Forms.RadioButton();
            this.uxGeenGrensRadioButton = new System.Windows.Forms.RadioButton();
            this.uxMaxGekapteOppervlakteTextBox = new System.Windows.Forms.TextBox();
            this.uxGekozenInVorigeStapGroupBox = new System.Windows.Forms.GroupBox();
            this.uxTotaalOppEchtBosUitleg = new System.Windows.Forms.Label();
            this.uxTotaalOppEchtBosLabel2 = new System.Windows.Forms.Label();
            this.uxTotaalOppEchtBosTextBox = new System.Windows.Forms.TextBox();
            this.uxTotaalOppEchtBosLabel = new System.Windows.Forms.Label();
            this.uxStatutenLabel = new System.Windows.Forms.Label();
            this.uxVolumePerHectareLabel2 = new System.Windows.Forms.Label();
            this.uxVolumePerHectareTextBox = new System.Windows.Forms.TextBox();
            this.uxVolumePerHectareLabel = new System.Windows.Forms.Label();
            this.uxTotaalOppLabel2 = new System.Windows.Forms.Label();
            this.uxTotaalOppTextBox = new System.Windows.Forms.TextBox();
            this.uxTotaalOppLabel = new System.Windows.Forms.Label();
            this.uxRegiosLabel = new System.Windows.Forms.Label();
            this.uxRegiosStatutenTextBox = new System.Windows.Forms.TextBox();
            this.uxMainTabControl = new System.Windows.Forms.TabControl();
            this.uxMaxGekapteOppervlakteTabPage = new System.Windows.Forms.TabPage();
            this.uxMaxInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.uxLeeftijdsverdelingCopyToClipboardButton = new System.Windows.Forms.Button();
            this.uxLeeftijdsverdelingTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uxLeeftijdsverdelingChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uxOppervlaktePerLeeftijdDataGridView = new System.Windows.Forms.DataGridView();
            this.uxTheoretischTeKappenOppLabel2 = new System.Windows.Forms.Label();
            this.uxTheoretischTeKappenOppTextBox = new System.Windows.Forms.TextBox();
            this.uxTheoretischTeKappenOppLabel = new System.Windows.Forms.Label();
            this.uxKapregimeVerjongingTabPage = new System.Windows.Forms.TabPage();
            this.uxKapregimeVerjongingToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxKapregimeVerjongingDetaillerenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxKapregimeVerjongingToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxKapregimeVerjongingWijzigToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxKapregimeVerjongingVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxKapregimeVerjongingToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxKapregimeVerjongingMoveUpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxKapregimeVerjongingMoveDownToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxKapregimeVerjongingVernieuwenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxKapregimeVerjongingBebossingToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.uxKapregimeVerjongingBebossingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxKapregimeVerjongingDataGridView = new System.Windows.Forms.DataGridView();
            this.uxKapregimeVerjongingRegelindexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingRegelRestStandaardColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingSpeciesNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingSubregioColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingSubstatuutColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingBoniteitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingProcentSelectieColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingAantalHectarenColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingBeheerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingBedrijfstijdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxKapregimeVerjongingVerjongingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstTabPage = new System.Windows.Forms.TabPage();
            this.uxBeheerToekomstDataGridView = new System.Windows.Forms.DataGridView();
            this.uxBeheerToekomstRegelindexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstRegelRestStandaardColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstSpeciesNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstSubregioColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstSubstatuutColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstBoniteitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstProcentSelectieColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstBeheerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstBedrijfstijdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxBeheerToekomstToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxBeheerToekomstDetaillerenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBeheerToekomstToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxBeheerToekomstWijzigToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBeheerToekomstVerwijderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBeheerToekomstVernieuwenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBeheerToekomstToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxBeheerToekomstMoveUpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxBeheerToekomstMoveDownToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.uxMaxGroupBox.SuspendLayout();
            this.uxGekozenInVorigeStapGroupBox.SuspendLayout();
            this.uxMainTabControl.SuspendLayout();
            this.uxMaxGekapteOppervlakteTabPage.SuspendLayout();
            this.uxMaxInfoGroupBox.SuspendLayout();
            this.uxLeeftijdsverdelingTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeeftijdsverdelingChart)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOppervlaktePerLeeftijdDataGridView)).BeginInit();
            this.uxKapregimeVerjongingTabPage.SuspendLayout();
            this.uxKapregimeVerjongingToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxKapregimeVerjongingDataGridView)).BeginInit();
            this.uxBeheerToekomstTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBeheerToekomstDataGridView)).BeginInit();
            this.uxBeheerToekomstToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMaxGroupBox
            // 
            this.uxMaxGroupBox.Controls.Add(this.uxGrensHaPerJaarLabel);
            this.uxMaxGroupBox.Controls.Add(this.uxMaxGekapteOppervlakteRadioButton);
            this.uxMaxGroupBox.Controls.Add(this.uxGeenGrensRadioButton);
            this.uxMaxGroupBox.Controls.Add(this.uxMaxGekapteOppervlakteTextBox);
            this.uxMaxGroupBox.Location = new System.Drawing.Point(16, 8);
            this.uxMaxGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxMaxGroupBox.Name = "uxMaxGroupBox";
            this.uxMaxGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxMaxGroupBox.Size = new System.Drawing.Size(477, 80);
            this.uxMaxGroupBox.TabIndex = 13;
            this.uxMaxGroupBox.TabStop = false;
            this.uxMaxGroupBox.Text = "Grens";
            // 
            // uxGrensHaPerJaarLabel
            // 
            this.uxGrensHaPerJaarLabel.AutoSize = true;
            this.uxGrensHaPerJaarLabel.Location = new System.Drawing.Point(393, 50);
            this.uxGrensHaPerJaarLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxGrensHaPerJaarLabel.Name = "uxGrensHaPerJaarLabel";
            this.uxGrensHaPerJaarLabel.Size = new System.Drawing.Size(52, 17);
            this.uxGrensHaPerJaarLabel.TabIndex = 23;
            this.uxGrensHaPerJaarLabel.Text = "ha/jaar";
            // 
            // uxMaxGekapteOppervlakteRadioButton
            // 
            this.uxMaxGekapteOppervlakteRadioButton.AutoSize = true;
            this.uxMaxGekapteOppervlakteRadioButton.Location = new System.Drawing.Point(13, 50);
            this.uxMaxGekapteOppervlakteRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxMaxGekapteOppervlakteRadioButton.Name = "uxMaxGekapteOppervlakteRadioButton";
            this.uxMaxGekapteOppervlakteRadioButton.Size = new System.Drawing.Size(297, 21);
            this.uxMaxGekapteOppervlakteRadioButton.TabIndex = 22;
            this.uxMaxGekapteOppervlakteRadioButton.Text = "Maximale periodisch gekapte oppervlakte:";
            this.uxMaxGekapteOppervlakteRadioButton.UseVisualStyleBackColor = true;
            this.uxMaxGekapteOppervlakteRadioButton.CheckedChanged += new System.EventHandler(this.uxGeenGrensRadioButton_CheckedChanged);
            // 
            // uxGeenGrensRadioButton
            // 
            this.uxGeenGrensRadioButton.AutoSize = true;
            this.uxGeenGrensRadioButton.Checked = true;
            this.uxGeenGrensRadioButton.Location = new System.Drawing.Point(13, 26);
            this.uxGeenGrensRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxGeenGrensRadioButton.Name = "uxGeenGrensRadioButton";
            this.uxGeenGrensRadioButton.Size = new System.Drawing.Size(294, 21);
            this.uxGeenGrensRadioButton.TabIndex = 21;
            this.uxGeenGrensRadioButton.TabStop = true;
            this.uxGeenGrensRadioButton.Text = "Geen grens op max. gekapte oppervlakte";
            this.uxGeenGrensRadioButton.UseVisualStyleBackColor = true;
            this.uxGeenGrensRadioButton.CheckedChanged += new System.EventHandler(this.uxGeenGrensRadioButton_CheckedChanged);
            // 
            // uxMaxGekapteOppervlakteTextBox
            // 
            this.uxMaxGekapteOppervlakteTextBox.Enabled = false;
            this.uxMaxGekapteOppervlakteTextBox.Location = new System.Drawing.Point(308, 50);
            this.uxMaxGekapteOppervlakteTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxMaxGekapteOppervlakteTextBox.Name = "uxMaxGekapteOppervlakteTextBox";
            this.uxMaxGekapteOppervlakteTextBox.Size = new System.Drawing.Size(82, 23);
            this.uxMaxGekapteOppervlakteTextBox.TabIndex = 2;
            this.uxMaxGekapteOppervlakteTextBox.TextChanged += new System.EventHandler(this.uxMaxGekapteOppervlakteTextBox_TextChanged);
            // 
            // uxGekozenInVorigeStapGroupBox
            // 
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppEchtBosUitleg);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppEchtBosLabel2);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppEchtBosTextBox);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppEchtBosLabel);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxStatutenLabel);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxVolumePerHectareLabel2);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxVolumePerHectareTextBox);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxVolumePerHectareLabel);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppLabel2);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppTextBox);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxTotaalOppLabel);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxRegiosLabel);
            this.uxGekozenInVorigeStapGroupBox.Controls.Add(this.uxRegiosStatutenTextBox);
            this.uxGekozenInVorigeStapGroupBox.Location = new System.Drawing.Point(11, 32);
            this.uxGekozenInVorigeStapGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGekozenInVorigeStapGroupBox.Name = "uxGekozenInVorigeStapGroupBox";
            this.uxGekozenInVorigeStapGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxGekozenInVorigeStapGroupBox.Size = new System.Drawing.Size(1325, 105);
            this.uxGekozenInVorigeStapGroupBox.TabIndex = 15;
            this.uxGekozenInVorigeStapGroupBox.TabStop = false;
            this.uxGekozenInVorigeStapGroupBox.Text = "Gekozen in vorige stap";
            // 
            // uxTotaalOppEchtBosUitleg
            // 
            this.uxTotaalOppEchtBosUitleg.AutoSize = true;
            this.uxTotaalOppEchtBosUitleg.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxTotaalOppEchtBosUitleg.Location = new System.Drawing.Point(1107, 43);
            this.uxTotaalOppEchtBosUitleg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppEchtBosUitleg.Name = "uxTotaalOppEchtBosUitleg";
            this.uxTotaalOppEchtBosUitleg.Size = new System.Drawing.Size(243, 15);
            this.uxTotaalOppEchtBosUitleg.TabIndex = 16;
            this.uxTotaalOppEchtBosUitleg.Text = "(waters, open plekken... niet meegerekend)";
            // 
            // uxTotaalOppEchtBosLabel2
            // 
            this.uxTotaalOppEchtBosLabel2.AutoSize = true;
            this.uxTotaalOppEchtBosLabel2.Location = new System.Drawing.Point(1080, 41);
            this.uxTotaalOppEchtBosLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppEchtBosLabel2.Name = "uxTotaalOppEchtBosLabel2";
            this.uxTotaalOppEchtBosLabel2.Size = new System.Drawing.Size(24, 17);
            this.uxTotaalOppEchtBosLabel2.TabIndex = 15;
            this.uxTotaalOppEchtBosLabel2.Text = "ha";
            // 
            // uxTotaalOppEchtBosTextBox
            // 
            this.uxTotaalOppEchtBosTextBox.Location = new System.Drawing.Point(1000, 41);
            this.uxTotaalOppEchtBosTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTotaalOppEchtBosTextBox.Name = "uxTotaalOppEchtBosTextBox";
            this.uxTotaalOppEchtBosTextBox.ReadOnly = true;
            this.uxTotaalOppEchtBosTextBox.Size = new System.Drawing.Size(75, 23);
            this.uxTotaalOppEchtBosTextBox.TabIndex = 14;
            this.uxTotaalOppEchtBosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxTotaalOppEchtBosLabel
            // 
            this.uxTotaalOppEchtBosLabel.AutoSize = true;
            this.uxTotaalOppEchtBosLabel.Location = new System.Drawing.Point(823, 41);
            this.uxTotaalOppEchtBosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppEchtBosLabel.Name = "uxTotaalOppEchtBosLabel";
            this.uxTotaalOppEchtBosLabel.Size = new System.Drawing.Size(174, 17);
            this.uxTotaalOppEchtBosLabel.TabIndex = 13;
            this.uxTotaalOppEchtBosLabel.Text = "Totaal aantal hectare bos:";
            // 
            // uxStatutenLabel
            // 
            this.uxStatutenLabel.AutoSize = true;
            this.uxStatutenLabel.Location = new System.Drawing.Point(12, 39);
            this.uxStatutenLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxStatutenLabel.Name = "uxStatutenLabel";
            this.uxStatutenLabel.Size = new System.Drawing.Size(76, 17);
            this.uxStatutenLabel.TabIndex = 12;
            this.uxStatutenLabel.Text = "&& statuten:";
            // 
            // uxVolumePerHectareLabel2
            // 
            this.uxVolumePerHectareLabel2.AutoSize = true;
            this.uxVolumePerHectareLabel2.Location = new System.Drawing.Point(1080, 68);
            this.uxVolumePerHectareLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxVolumePerHectareLabel2.Name = "uxVolumePerHectareLabel2";
            this.uxVolumePerHectareLabel2.Size = new System.Drawing.Size(44, 17);
            this.uxVolumePerHectareLabel2.TabIndex = 11;
            this.uxVolumePerHectareLabel2.Text = "m³/ha";
            // 
            // uxVolumePerHectareTextBox
            // 
            this.uxVolumePerHectareTextBox.Location = new System.Drawing.Point(1000, 68);
            this.uxVolumePerHectareTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVolumePerHectareTextBox.Name = "uxVolumePerHectareTextBox";
            this.uxVolumePerHectareTextBox.ReadOnly = true;
            this.uxVolumePerHectareTextBox.Size = new System.Drawing.Size(75, 23);
            this.uxVolumePerHectareTextBox.TabIndex = 10;
            this.uxVolumePerHectareTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxVolumePerHectareLabel
            // 
            this.uxVolumePerHectareLabel.AutoSize = true;
            this.uxVolumePerHectareLabel.Location = new System.Drawing.Point(799, 68);
            this.uxVolumePerHectareLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxVolumePerHectareLabel.Name = "uxVolumePerHectareLabel";
            this.uxVolumePerHectareLabel.Size = new System.Drawing.Size(214, 17);
            this.uxVolumePerHectareLabel.TabIndex = 9;
            this.uxVolumePerHectareLabel.Text = "Volume per hectare (in ref. jaar):";
            // 
            // uxTotaalOppLabel2
            // 
            this.uxTotaalOppLabel2.AutoSize = true;
            this.uxTotaalOppLabel2.Location = new System.Drawing.Point(1080, 14);
            this.uxTotaalOppLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppLabel2.Name = "uxTotaalOppLabel2";
            this.uxTotaalOppLabel2.Size = new System.Drawing.Size(24, 17);
            this.uxTotaalOppLabel2.TabIndex = 8;
            this.uxTotaalOppLabel2.Text = "ha";
            // 
            // uxTotaalOppTextBox
            // 
            this.uxTotaalOppTextBox.Location = new System.Drawing.Point(1000, 14);
            this.uxTotaalOppTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTotaalOppTextBox.Name = "uxTotaalOppTextBox";
            this.uxTotaalOppTextBox.ReadOnly = true;
            this.uxTotaalOppTextBox.Size = new System.Drawing.Size(75, 23);
            this.uxTotaalOppTextBox.TabIndex = 7;
            this.uxTotaalOppTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxTotaalOppLabel
            // 
            this.uxTotaalOppLabel.AutoSize = true;
            this.uxTotaalOppLabel.Location = new System.Drawing.Point(850, 14);
            this.uxTotaalOppLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppLabel.Name = "uxTotaalOppLabel";
            this.uxTotaalOppLabel.Size = new System.Drawing.Size(147, 17);
            this.uxTotaalOppLabel.TabIndex = 6;
            this.uxTotaalOppLabel.Text = "Totaal aantal hectare:";
            // 
            // uxRegiosLabel
            // 
            this.uxRegiosLabel.AutoSize = true;
            this.uxRegiosLabel.Location = new System.Drawing.Point(12, 22);
            this.uxRegiosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxRegiosLabel.Name = "uxRegiosLabel";
            this.uxRegiosLabel.Size = new System.Drawing.Size(65, 17);
            this.uxRegiosLabel.TabIndex = 1;
            this.uxRegiosLabel.Text = "Regio(\'s)";
            // 
            // uxRegiosStatutenTextBox
            // 
            this.uxRegiosStatutenTextBox.Location = new System.Drawing.Point(96, 22);
            this.uxRegiosStatutenTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxRegiosStatutenTextBox.Multiline = true;
            this.uxRegiosStatutenTextBox.Name = "uxRegiosStatutenTextBox";
            this.uxRegiosStatutenTextBox.ReadOnly = true;
            this.uxRegiosStatutenTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxRegiosStatutenTextBox.Size = new System.Drawing.Size(674, 78);
            this.uxRegiosStatutenTextBox.TabIndex = 0;
            // 
            // uxMainTabControl
            // 
            this.uxMainTabControl.Controls.Add(this.uxMaxGekapteOppervlakteTabPage);
            this.uxMainTabControl.Controls.Add(this.uxKapregimeVerjongingTabPage);
            this.uxMainTabControl.Controls.Add(this.uxBeheerToekomstTabPage);
            this.uxMainTabControl.Location = new System.Drawing.Point(11, 140);
            this.uxMainTabControl.Margin = new System.Windows.Forms.Padding(4);
            this.uxMainTabControl.Name = "uxMainTabControl";
            this.uxMainTabControl.SelectedIndex = 0;
            this.uxMainTabControl.Size = new System.Drawing.Size(1325, 568);
            this.uxMainTabControl.TabIndex = 16;
            this.uxMainTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.uxMainTabControl_Selected);
            // 
            // uxMaxGekapteOppervlakteTabPage
            // 
            this.uxMaxGekapteOppervlakteTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxMaxGekapteOppervlakteTabPage.Controls.Add(this.uxMaxInfoGroupBox);
            this.uxMaxGekapteOppervlakteTabPage.Controls.Add(this.uxMaxGroupBox);
            this.uxMaxGekapteOppervlakteTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxMaxGekapteOppervlakteTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.uxMaxGekapteOppervlakteTabPage.Name = "uxMaxGekapteOppervlakteTabPage";
            this.uxMaxGekapteOppervlakteTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.uxMaxGekapteOppervlakteTabPage.Size = new System.Drawing.Size(1317, 539);
            this.uxMaxGekapteOppervlakteTabPage.TabIndex = 3;
            this.uxMaxGekapteOppervlakteTabPage.Text = "Maximaal periodisch gekapte oppervlakte";
            // 
            // uxMaxInfoGroupBox
            // 
            this.uxMaxInfoGroupBox.Controls.Add(this.uxLeeftijdsverdelingCopyToClipboardButton);
            this.uxMaxInfoGroupBox.Controls.Add(this.uxLeeftijdsverdelingTabControl);
            this.uxMaxInfoGroupBox.Controls.Add(this.uxTheoretischTeKappenOppLabel2);
            this.uxMaxInfoGroupBox.Controls.Add(this.uxTheoretischTeKappenOppTextBox);
            this.uxMaxInfoGroupBox.Controls.Add(this.uxTheoretischTeKappenOppLabel);
            this.uxMaxInfoGroupBox.Location = new System.Drawing.Point(16, 99);
            this.uxMaxInfoGroupBox.Name = "uxMaxInfoGroupBox";
            this.uxMaxInfoGroupBox.Size = new System.Drawing.Size(750, 433);
            this.uxMaxInfoGroupBox.TabIndex = 14;
            this.uxMaxInfoGroupBox.TabStop = false;
            this.uxMaxInfoGroupBox.Text = "Info";
            // 
            // uxLeeftijdsverdelingCopyToClipboardButton
            // 
            this.uxLeeftijdsverdelingCopyToClipboardButton.Image = ((System.Drawing.Image) (resources.GetObject("uxLeeftijdsverdelingCopyToClipboardButton.Image")));
            this.uxLeeftijdsverdelingCopyToClipboardButton.Location = new System.Drawing.Point(713, 49);
            this.uxLeeftijdsverdelingCopyToClipboardButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxLeeftijdsverdelingCopyToClipboardButton.Name = "uxLeeftijdsverdelingCopyToClipboardButton";
            this.uxLeeftijdsverdelingCopyToClipboardButton.Size = new System.Drawing.Size(27, 27);
            this.uxLeeftijdsverdelingCopyToClipboardButton.TabIndex = 26;
            this.uxLeeftijdsverdelingCopyToClipboardButton.TabStop = false;
            this.uxLeeftijdsverdelingCopyToClipboardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxLeeftijdsverdelingCopyToClipboardButton.UseVisualStyleBackColor = true;
            this.uxLeeftijdsverdelingCopyToClipboardButton.Click += new System.EventHandler(this.uxLeeftijdsverdelingCopyToClipboardButton_Click);
            // 
            // uxLeeftijdsverdelingTabControl
            // 
            this.uxLeeftijdsverdelingTabControl.Controls.Add(this.tabPage1);
            this.uxLeeftijdsverdelingTabControl.Controls.Add(this.tabPage2);
            this.uxLeeftijdsverdelingTabControl.Location = new System.Drawing.Point(13, 56);
            this.uxLeeftijdsverdelingTabControl.Name = "uxLeeftijdsverdelingTabControl";
            this.uxLeeftijdsverdelingTabControl.SelectedIndex = 0;
            this.uxLeeftijdsverdelingTabControl.Size = new System.Drawing.Size(727, 370);
            this.uxLeeftijdsverdelingTabControl.TabIndex = 27;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uxLeeftijdsverdelingChart);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(719, 341);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Leeftijdsverdeling grafiek";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uxLeeftijdsverdelingChart
            // 
            this.uxLeeftijdsverdelingChart.BackColor = System.Drawing.SystemColors.Control;
            this.uxLeeftijdsverdelingChart.BorderlineColor = System.Drawing.Color.Black;
            this.uxLeeftijdsverdelingChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.Title = "Leeftijd";
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Opp (ha)";
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            this.uxLeeftijdsverdelingChart.ChartAreas.Add(chartArea1);
            this.uxLeeftijdsverdelingChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.uxLeeftijdsverdelingChart.Legends.Add(legend1);
            this.uxLeeftijdsverdelingChart.Location = new System.Drawing.Point(3, 3);
            this.uxLeeftijdsverdelingChart.Name = "uxLeeftijdsverdelingChart";
            this.uxLeeftijdsverdelingChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SeaGreen;
            series1.ChartArea = "ChartArea1";
            series1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            series1.Label = "#PERCENT{P1}";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.uxLeeftijdsverdelingChart.Series.Add(series1);
            this.uxLeeftijdsverdelingChart.Size = new System.Drawing.Size(713, 335);
            this.uxLeeftijdsverdelingChart.TabIndex = 26;
            this.uxLeeftijdsverdelingChart.Text = "Leeftijdsverdeling";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            title1.Name = "Title1";
            title1.Text = "Leeftijdsverdeling (alle soorten samen):";
            this.uxLeeftijdsverdelingChart.Titles.Add(title1);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.uxOppervlaktePerLeeftijdDataGridView);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(719, 337);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabel";
            // 
            // uxOppervlaktePerLeeftijdDataGridView
            // 
            this.uxOppervlaktePerLeeftijdDataGridView.AllowUserToAddRows = false;
            this.uxOppervlaktePerLeeftijdDataGridView.AllowUserToDeleteRows = false;
            this.uxOppervlaktePerLeeftijdDataGridView.AllowUserToResizeRows = false;
            this.uxOppervlaktePerLeeftijdDataGridView.CausesValidation = false;
            this.uxOppervlaktePerLeeftijdDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxOppervlaktePerLeeftijdDataGridView.Location = new System.Drawing.Point(6, 7);
            this.uxOppervlaktePerLeeftijdDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxOppervlaktePerLeeftijdDataGridView.MultiSelect = false;
            this.uxOppervlaktePerLeeftijdDataGridView.Name = "uxOppervlaktePerLeeftijdDataGridView";
            this.uxOppervlaktePerLeeftijdDataGridView.ReadOnly = true;
            this.uxOppervlaktePerLeeftijdDataGridView.RowHeadersVisible = false;
            this.uxOppervlaktePerLeeftijdDataGridView.RowHeadersWidth = 62;
            this.uxOppervlaktePerLeeftijdDataGridView.RowTemplate.Height = 24;
            this.uxOppervlaktePerLeeftijdDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxOppervlaktePerLeeftijdDataGridView.Size = new System.Drawing.Size(202, 330);
            this.uxOppervlaktePerLeeftijdDataGridView.TabIndex = 15;
            // 
            // uxTheoretischTeKappenOppLabel2
            // 
            this.uxTheoretischTeKappenOppLabel2.AutoSize = true;
            this.uxTheoretischTeKappenOppLabel2.Location = new System.Drawing.Point(327, 27);
            this.uxTheoretischTeKappenOppLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTheoretischTeKappenOppLabel2.Name = "uxTheoretischTeKappenOppLabel2";
            this.uxTheoretischTeKappenOppLabel2.Size = new System.Drawing.Size(52, 17);
            this.uxTheoretischTeKappenOppLabel2.TabIndex = 22;
            this.uxTheoretischTeKappenOppLabel2.Text = "ha/jaar";
            // 
            // uxTheoretischTeKappenOppTextBox
            // 
            this.uxTheoretischTeKappenOppTextBox.Location = new System.Drawing.Point(248, 27);
            this.uxTheoretischTeKappenOppTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTheoretischTeKappenOppTextBox.Name = "uxTheoretischTeKappenOppTextBox";
            this.uxTheoretischTeKappenOppTextBox.ReadOnly = true;
            this.uxTheoretischTeKappenOppTextBox.Size = new System.Drawing.Size(75, 23);
            this.uxTheoretischTeKappenOppTextBox.TabIndex = 21;
            this.uxTheoretischTeKappenOppTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxTheoretischTeKappenOppLabel
            // 
            this.uxTheoretischTeKappenOppLabel.AutoSize = true;
            this.uxTheoretischTeKappenOppLabel.Location = new System.Drawing.Point(13, 26);
            this.uxTheoretischTeKappenOppLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTheoretischTeKappenOppLabel.Name = "uxTheoretischTeKappenOppLabel";
            this.uxTheoretischTeKappenOppLabel.Size = new System.Drawing.Size(232, 17);
            this.uxTheoretischTeKappenOppLabel.TabIndex = 20;
            this.uxTheoretischTeKappenOppLabel.Text = "Theoretisch te kappen oppervlakte:";
            // 
            // uxKapregimeVerjongingTabPage
            // 
            this.uxKapregimeVerjongingTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxKapregimeVerjongingTabPage.Controls.Add(this.uxKapregimeVerjongingToolStrip);
            this.uxKapregimeVerjongingTabPage.Controls.Add(this.uxKapregimeVerjongingDataGridView);
            this.uxKapregimeVerjongingTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxKapregimeVerjongingTabPage.Name = "uxKapregimeVerjongingTabPage";
            this.uxKapregimeVerjongingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxKapregimeVerjongingTabPage.Size = new System.Drawing.Size(1317, 539);
            this.uxKapregimeVerjongingTabPage.TabIndex = 4;
            this.uxKapregimeVerjongingTabPage.Text = "Kapregime && verjonging";
            // 
            // uxKapregimeVerjongingToolStrip
            // 
            this.uxKapregimeVerjongingToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxKapregimeVerjongingToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.uxKapregimeVerjongingToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxKapregimeVerjongingDetaillerenToolStripButton,
            this.uxKapregimeVerjongingToolStripSeparator1,
            this.uxKapregimeVerjongingWijzigToolStripButton,
            this.uxKapregimeVerjongingVerwijderToolStripButton,
            this.uxKapregimeVerjongingToolStripSeparator2,
            this.uxKapregimeVerjongingMoveUpToolStripButton,
            this.uxKapregimeVerjongingMoveDownToolStripButton,
            this.uxKapregimeVerjongingVernieuwenToolStripButton,
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton,
            this.uxKapregimeVerjongingBebossingToolStripSeparator,
            this.uxKapregimeVerjongingBebossingToolStripButton});
            this.uxKapregimeVerjongingToolStrip.Location = new System.Drawing.Point(3, 3);
            this.uxKapregimeVerjongingToolStrip.Name = "uxKapregimeVerjongingToolStrip";
            this.uxKapregimeVerjongingToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxKapregimeVerjongingToolStrip.Size = new System.Drawing.Size(1311, 34);
            this.uxKapregimeVerjongingToolStrip.TabIndex = 27;
            // 
            // uxKapregimeVerjongingDetaillerenToolStripButton
            // 
            this.uxKapregimeVerjongingDetaillerenToolStripButton.Image = global::Sim4Tree.Properties.Resources.compare_add;
            this.uxKapregimeVerjongingDetaillerenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxKapregimeVerjongingDetaillerenToolStripButton.Name = "uxKapregimeVerjongingDetaillerenToolStripButton";
            this.uxKapregimeVerjongingDetaillerenToolStripButton.Size = new System.Drawing.Size(123, 29);
            this.uxKapregimeVerjongingDetaillerenToolStripButton.Text = "Detailleren";
            this.uxKapregimeVerjongingDetaillerenToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingDetaillerenToolStripButton_Click);
            // 
            // uxKapregimeVerjongingToolStripSeparator1
            // 
            this.uxKapregimeVerjongingToolStripSeparator1.Name = "uxKapregimeVerjongingToolStripSeparator1";
            this.uxKapregimeVerjongingToolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // uxKapregimeVerjongingWijzigToolStripButton
            // 
            this.uxKapregimeVerjongingWijzigToolStripButton.Image = global::Sim4Tree.Properties.Resources.sc_editdoc;
            this.uxKapregimeVerjongingWijzigToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxKapregimeVerjongingWijzigToolStripButton.Name = "uxKapregimeVerjongingWijzigToolStripButton";
            this.uxKapregimeVerjongingWijzigToolStripButton.Size = new System.Drawing.Size(140, 29);
            this.uxKapregimeVerjongingWijzigToolStripButton.Text = "Toon / wijzig";
            this.uxKapregimeVerjongingWijzigToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingDetaillerenToolStripButton_Click);
            // 
            // uxKapregimeVerjongingVerwijderToolStripButton
            // 
            this.uxKapregimeVerjongingVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxKapregimeVerjongingVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxKapregimeVerjongingVerwijderToolStripButton.Name = "uxKapregimeVerjongingVerwijderToolStripButton";
            this.uxKapregimeVerjongingVerwijderToolStripButton.Size = new System.Drawing.Size(112, 29);
            this.uxKapregimeVerjongingVerwijderToolStripButton.Text = "Verwijder";
            this.uxKapregimeVerjongingVerwijderToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingVerwijderToolStripButton_Click);
            // 
            // uxKapregimeVerjongingToolStripSeparator2
            // 
            this.uxKapregimeVerjongingToolStripSeparator2.Name = "uxKapregimeVerjongingToolStripSeparator2";
            this.uxKapregimeVerjongingToolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // uxKapregimeVerjongingMoveUpToolStripButton
            // 
            this.uxKapregimeVerjongingMoveUpToolStripButton.Image = global::Sim4Tree.Properties.Resources.moveup;
            this.uxKapregimeVerjongingMoveUpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxKapregimeVerjongingMoveUpToolStripButton.Name = "uxKapregimeVerjongingMoveUpToolStripButton";
            this.uxKapregimeVerjongingMoveUpToolStripButton.Size = new System.Drawing.Size(185, 29);
            this.uxKapregimeVerjongingMoveUpToolStripButton.Text = "Verhoog volgorde";
            this.uxKapregimeVerjongingMoveUpToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingMoveUpToolStripButton_Click);
            // 
            // uxKapregimeVerjongingMoveDownToolStripButton
            // 
            this.uxKapregimeVerjongingMoveDownToolStripButton.Image = global::Sim4Tree.Properties.Resources.movedown;
            this.uxKapregimeVerjongingMoveDownToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxKapregimeVerjongingMoveDownToolStripButton.Name = "uxKapregimeVerjongingMoveDownToolStripButton";
            this.uxKapregimeVerjongingMoveDownToolStripButton.Size = new System.Drawing.Size(175, 29);
            this.uxKapregimeVerjongingMoveDownToolStripButton.Text = "Verlaag volgorde";
            this.uxKapregimeVerjongingMoveDownToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingMoveDownToolStripButton_Click);
            // 
            // uxKapregimeVerjongingVernieuwenToolStripButton
            // 
            this.uxKapregimeVerjongingVernieuwenToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxKapregimeVerjongingVernieuwenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxKapregimeVerjongingVernieuwenToolStripButton.Image = global::Sim4Tree.Properties.Resources.arrow_refresh;
            this.uxKapregimeVerjongingVernieuwenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxKapregimeVerjongingVernieuwenToolStripButton.Name = "uxKapregimeVerjongingVernieuwenToolStripButton";
            this.uxKapregimeVerjongingVernieuwenToolStripButton.Size = new System.Drawing.Size(34, 29);
            this.uxKapregimeVerjongingVernieuwenToolStripButton.Text = "Vernieuwen";
            this.uxKapregimeVerjongingVernieuwenToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingVernieuwenToolStripButton_Click);
            // 
            // uxKapregimeVerjongingCopyGridToClipboardToolStripButton
            // 
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton.Name = "uxKapregimeVerjongingCopyGridToClipboardToolStripButton";
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(34, 29);
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton.Text = "Kopiëren naar klembord";
            this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton_Click);
            // 
            // uxKapregimeVerjongingBebossingToolStripSeparator
            // 
            this.uxKapregimeVerjongingBebossingToolStripSeparator.Name = "uxKapregimeVerjongingBebossingToolStripSeparator";
            this.uxKapregimeVerjongingBebossingToolStripSeparator.Size = new System.Drawing.Size(6, 34);
            // 
            // uxKapregimeVerjongingBebossingToolStripButton
            // 
            this.uxKapregimeVerjongingBebossingToolStripButton.Image = global::Sim4Tree.Properties.Resources.tree;
            this.uxKapregimeVerjongingBebossingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxKapregimeVerjongingBebossingToolStripButton.Name = "uxKapregimeVerjongingBebossingToolStripButton";
            this.uxKapregimeVerjongingBebossingToolStripButton.Size = new System.Drawing.Size(122, 29);
            this.uxKapregimeVerjongingBebossingToolStripButton.Text = "Bebossing";
            this.uxKapregimeVerjongingBebossingToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingBebossingToolStripButton_Click);
            // 
            // uxKapregimeVerjongingDataGridView
            // 
            this.uxKapregimeVerjongingDataGridView.AllowUserToAddRows = false;
            this.uxKapregimeVerjongingDataGridView.AllowUserToDeleteRows = false;
            this.uxKapregimeVerjongingDataGridView.AllowUserToResizeRows = false;
            this.uxKapregimeVerjongingDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.uxKapregimeVerjongingDataGridView.CausesValidation = false;
            this.uxKapregimeVerjongingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxKapregimeVerjongingDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uxKapregimeVerjongingRegelindexColumn,
            this.uxKapregimeVerjongingRegelRestStandaardColumn,
            this.uxKapregimeVerjongingSpeciesNameColumn,
            this.uxKapregimeVerjongingSubregioColumn,
            this.uxKapregimeVerjongingSubstatuutColumn,
            this.uxKapregimeVerjongingBoniteitColumn,
            this.uxKapregimeVerjongingProcentSelectieColumn,
            this.uxKapregimeVerjongingAantalHectarenColumn,
            this.uxKapregimeVerjongingBeheerColumn,
            this.uxKapregimeVerjongingBedrijfstijdColumn,
            this.uxKapregimeVerjongingVerjongingColumn});
            this.uxKapregimeVerjongingDataGridView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxKapregimeVerjongingDataGridView.Location = new System.Drawing.Point(3, 32);
            this.uxKapregimeVerjongingDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxKapregimeVerjongingDataGridView.MultiSelect = false;
            this.uxKapregimeVerjongingDataGridView.Name = "uxKapregimeVerjongingDataGridView";
            this.uxKapregimeVerjongingDataGridView.ReadOnly = true;
            this.uxKapregimeVerjongingDataGridView.RowHeadersVisible = false;
            this.uxKapregimeVerjongingDataGridView.RowHeadersWidth = 62;
            this.uxKapregimeVerjongingDataGridView.RowTemplate.Height = 24;
            this.uxKapregimeVerjongingDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxKapregimeVerjongingDataGridView.Size = new System.Drawing.Size(1311, 504);
            this.uxKapregimeVerjongingDataGridView.TabIndex = 25;
            this.uxKapregimeVerjongingDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxKapregimeVerjongingDataGridView_RowEnter);
            this.uxKapregimeVerjongingDataGridView.DoubleClick += new System.EventHandler(this.uxKapregimeVerjongingDataGridView_DoubleClick);
            // 
            // uxKapregimeVerjongingRegelindexColumn
            // 
            this.uxKapregimeVerjongingRegelindexColumn.HeaderText = "index";
            this.uxKapregimeVerjongingRegelindexColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingRegelindexColumn.Name = "uxKapregimeVerjongingRegelindexColumn";
            this.uxKapregimeVerjongingRegelindexColumn.ReadOnly = true;
            this.uxKapregimeVerjongingRegelindexColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingRegelindexColumn.Visible = false;
            this.uxKapregimeVerjongingRegelindexColumn.Width = 60;
            // 
            // uxKapregimeVerjongingRegelRestStandaardColumn
            // 
            this.uxKapregimeVerjongingRegelRestStandaardColumn.HeaderText = "RestStandaard";
            this.uxKapregimeVerjongingRegelRestStandaardColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingRegelRestStandaardColumn.Name = "uxKapregimeVerjongingRegelRestStandaardColumn";
            this.uxKapregimeVerjongingRegelRestStandaardColumn.ReadOnly = true;
            this.uxKapregimeVerjongingRegelRestStandaardColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingRegelRestStandaardColumn.Visible = false;
            this.uxKapregimeVerjongingRegelRestStandaardColumn.Width = 60;
            // 
            // uxKapregimeVerjongingSpeciesNameColumn
            // 
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxKapregimeVerjongingSpeciesNameColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.uxKapregimeVerjongingSpeciesNameColumn.HeaderText = "Soort";
            this.uxKapregimeVerjongingSpeciesNameColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingSpeciesNameColumn.Name = "uxKapregimeVerjongingSpeciesNameColumn";
            this.uxKapregimeVerjongingSpeciesNameColumn.ReadOnly = true;
            this.uxKapregimeVerjongingSpeciesNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingSpeciesNameColumn.Width = 130;
            // 
            // uxKapregimeVerjongingSubregioColumn
            // 
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxKapregimeVerjongingSubregioColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.uxKapregimeVerjongingSubregioColumn.HeaderText = "Subregio";
            this.uxKapregimeVerjongingSubregioColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingSubregioColumn.Name = "uxKapregimeVerjongingSubregioColumn";
            this.uxKapregimeVerjongingSubregioColumn.ReadOnly = true;
            this.uxKapregimeVerjongingSubregioColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingSubregioColumn.Width = 160;
            // 
            // uxKapregimeVerjongingSubstatuutColumn
            // 
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxKapregimeVerjongingSubstatuutColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.uxKapregimeVerjongingSubstatuutColumn.HeaderText = "Statuut";
            this.uxKapregimeVerjongingSubstatuutColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingSubstatuutColumn.Name = "uxKapregimeVerjongingSubstatuutColumn";
            this.uxKapregimeVerjongingSubstatuutColumn.ReadOnly = true;
            this.uxKapregimeVerjongingSubstatuutColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingSubstatuutColumn.Width = 145;
            // 
            // uxKapregimeVerjongingBoniteitColumn
            // 
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxKapregimeVerjongingBoniteitColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.uxKapregimeVerjongingBoniteitColumn.HeaderText = "Groeiplaats";
            this.uxKapregimeVerjongingBoniteitColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingBoniteitColumn.Name = "uxKapregimeVerjongingBoniteitColumn";
            this.uxKapregimeVerjongingBoniteitColumn.ReadOnly = true;
            this.uxKapregimeVerjongingBoniteitColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingBoniteitColumn.Width = 130;
            // 
            // uxKapregimeVerjongingProcentSelectieColumn
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.uxKapregimeVerjongingProcentSelectieColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.uxKapregimeVerjongingProcentSelectieColumn.HeaderText = "%";
            this.uxKapregimeVerjongingProcentSelectieColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingProcentSelectieColumn.Name = "uxKapregimeVerjongingProcentSelectieColumn";
            this.uxKapregimeVerjongingProcentSelectieColumn.ReadOnly = true;
            this.uxKapregimeVerjongingProcentSelectieColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingProcentSelectieColumn.Width = 55;
            // 
            // uxKapregimeVerjongingAantalHectarenColumn
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.uxKapregimeVerjongingAantalHectarenColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.uxKapregimeVerjongingAantalHectarenColumn.HeaderText = "#ha";
            this.uxKapregimeVerjongingAantalHectarenColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingAantalHectarenColumn.Name = "uxKapregimeVerjongingAantalHectarenColumn";
            this.uxKapregimeVerjongingAantalHectarenColumn.ReadOnly = true;
            this.uxKapregimeVerjongingAantalHectarenColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingAantalHectarenColumn.Width = 70;
            // 
            // uxKapregimeVerjongingBeheerColumn
            // 
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxKapregimeVerjongingBeheerColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.uxKapregimeVerjongingBeheerColumn.HeaderText = "Beheertype";
            this.uxKapregimeVerjongingBeheerColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingBeheerColumn.Name = "uxKapregimeVerjongingBeheerColumn";
            this.uxKapregimeVerjongingBeheerColumn.ReadOnly = true;
            this.uxKapregimeVerjongingBeheerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingBeheerColumn.Width = 170;
            // 
            // uxKapregimeVerjongingBedrijfstijdColumn
            // 
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxKapregimeVerjongingBedrijfstijdColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.uxKapregimeVerjongingBedrijfstijdColumn.HeaderText = "Bedrijfstijd";
            this.uxKapregimeVerjongingBedrijfstijdColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingBedrijfstijdColumn.Name = "uxKapregimeVerjongingBedrijfstijdColumn";
            this.uxKapregimeVerjongingBedrijfstijdColumn.ReadOnly = true;
            this.uxKapregimeVerjongingBedrijfstijdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingBedrijfstijdColumn.Width = 170;
            // 
            // uxKapregimeVerjongingVerjongingColumn
            // 
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxKapregimeVerjongingVerjongingColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.uxKapregimeVerjongingVerjongingColumn.HeaderText = "Verjonging";
            this.uxKapregimeVerjongingVerjongingColumn.MinimumWidth = 8;
            this.uxKapregimeVerjongingVerjongingColumn.Name = "uxKapregimeVerjongingVerjongingColumn";
            this.uxKapregimeVerjongingVerjongingColumn.ReadOnly = true;
            this.uxKapregimeVerjongingVerjongingColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxKapregimeVerjongingVerjongingColumn.Width = 245;
            // 
            // uxBeheerToekomstTabPage
            // 
            this.uxBeheerToekomstTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxBeheerToekomstTabPage.Controls.Add(this.uxBeheerToekomstDataGridView);
            this.uxBeheerToekomstTabPage.Controls.Add(this.uxBeheerToekomstToolStrip);
            this.uxBeheerToekomstTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxBeheerToekomstTabPage.Name = "uxBeheerToekomstTabPage";
            this.uxBeheerToekomstTabPage.Size = new System.Drawing.Size(1317, 539);
            this.uxBeheerToekomstTabPage.TabIndex = 2;
            this.uxBeheerToekomstTabPage.Text = "Beheer van de toekomstige generatie";
            // 
            // uxBeheerToekomstDataGridView
            // 
            this.uxBeheerToekomstDataGridView.AllowUserToAddRows = false;
            this.uxBeheerToekomstDataGridView.AllowUserToDeleteRows = false;
            this.uxBeheerToekomstDataGridView.AllowUserToResizeRows = false;
            this.uxBeheerToekomstDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.uxBeheerToekomstDataGridView.CausesValidation = false;
            this.uxBeheerToekomstDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxBeheerToekomstDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uxBeheerToekomstRegelindexColumn,
            this.uxBeheerToekomstRegelRestStandaardColumn,
            this.uxBeheerToekomstSpeciesNameColumn,
            this.uxBeheerToekomstSubregioColumn,
            this.uxBeheerToekomstSubstatuutColumn,
            this.uxBeheerToekomstBoniteitColumn,
            this.uxBeheerToekomstProcentSelectieColumn,
            this.uxBeheerToekomstBeheerColumn,
            this.uxBeheerToekomstBedrijfstijdColumn});
            this.uxBeheerToekomstDataGridView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxBeheerToekomstDataGridView.Location = new System.Drawing.Point(0, 29);
            this.uxBeheerToekomstDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxBeheerToekomstDataGridView.MultiSelect = false;
            this.uxBeheerToekomstDataGridView.Name = "uxBeheerToekomstDataGridView";
            this.uxBeheerToekomstDataGridView.ReadOnly = true;
            this.uxBeheerToekomstDataGridView.RowHeadersVisible = false;
            this.uxBeheerToekomstDataGridView.RowHeadersWidth = 62;
            this.uxBeheerToekomstDataGridView.RowTemplate.Height = 24;
            this.uxBeheerToekomstDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxBeheerToekomstDataGridView.Size = new System.Drawing.Size(1317, 510);
            this.uxBeheerToekomstDataGridView.TabIndex = 26;
            this.uxBeheerToekomstDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxBeheerToekomstDataGridView_RowEnter);
            this.uxBeheerToekomstDataGridView.DoubleClick += new System.EventHandler(this.uxBeheerToekomstDataGridView_DoubleClick);
            // 
            // uxBeheerToekomstRegelindexColumn
            // 
            this.uxBeheerToekomstRegelindexColumn.HeaderText = "Regelindex";
            this.uxBeheerToekomstRegelindexColumn.MinimumWidth = 8;
            this.uxBeheerToekomstRegelindexColumn.Name = "uxBeheerToekomstRegelindexColumn";
            this.uxBeheerToekomstRegelindexColumn.ReadOnly = true;
            this.uxBeheerToekomstRegelindexColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxBeheerToekomstRegelindexColumn.Visible = false;
            this.uxBeheerToekomstRegelindexColumn.Width = 60;
            // 
            // uxBeheerToekomstRegelRestStandaardColumn
            // 
            this.uxBeheerToekomstRegelRestStandaardColumn.HeaderText = "RegelRestStandaard";
            this.uxBeheerToekomstRegelRestStandaardColumn.MinimumWidth = 8;
            this.uxBeheerToekomstRegelRestStandaardColumn.Name = "uxBeheerToekomstRegelRestStandaardColumn";
            this.uxBeheerToekomstRegelRestStandaardColumn.ReadOnly = true;
            this.uxBeheerToekomstRegelRestStandaardColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxBeheerToekomstRegelRestStandaardColumn.Visible = false;
            this.uxBeheerToekomstRegelRestStandaardColumn.Width = 60;
            // 
            // uxBeheerToekomstSpeciesNameColumn
            // 
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxBeheerToekomstSpeciesNameColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.uxBeheerToekomstSpeciesNameColumn.HeaderText = "Soort";
            this.uxBeheerToekomstSpeciesNameColumn.MinimumWidth = 8;
            this.uxBeheerToekomstSpeciesNameColumn.Name = "uxBeheerToekomstSpeciesNameColumn";
            this.uxBeheerToekomstSpeciesNameColumn.ReadOnly = true;
            this.uxBeheerToekomstSpeciesNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxBeheerToekomstSpeciesNameColumn.Width = 150;
            // 
            // uxBeheerToekomstSubregioColumn
            // 
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxBeheerToekomstSubregioColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.uxBeheerToekomstSubregioColumn.HeaderText = "Subregio";
            this.uxBeheerToekomstSubregioColumn.MinimumWidth = 8;
            this.uxBeheerToekomstSubregioColumn.Name = "uxBeheerToekomstSubregioColumn";
            this.uxBeheerToekomstSubregioColumn.ReadOnly = true;
            this.uxBeheerToekomstSubregioColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxBeheerToekomstSubregioColumn.Width = 200;
            // 
            // uxBeheerToekomstSubstatuutColumn
            // 
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxBeheerToekomstSubstatuutColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.uxBeheerToekomstSubstatuutColumn.HeaderText = "Statuut";
            this.uxBeheerToekomstSubstatuutColumn.MinimumWidth = 8;
            this.uxBeheerToekomstSubstatuutColumn.Name = "uxBeheerToekomstSubstatuutColumn";
            this.uxBeheerToekomstSubstatuutColumn.ReadOnly = true;
            this.uxBeheerToekomstSubstatuutColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxBeheerToekomstSubstatuutColumn.Width = 195;
            // 
            // uxBeheerToekomstBoniteitColumn
            // 
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxBeheerToekomstBoniteitColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.uxBeheerToekomstBoniteitColumn.HeaderText = "Groeiplaats";
            this.uxBeheerToekomstBoniteitColumn.MinimumWidth = 8;
            this.uxBeheerToekomstBoniteitColumn.Name = "uxBeheerToekomstBoniteitColumn";
            this.uxBeheerToekomstBoniteitColumn.ReadOnly = true;
            this.uxBeheerToekomstBoniteitColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxBeheerToekomstBoniteitColumn.Width = 160;
            // 
            // uxBeheerToekomstProcentSelectieColumn
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewCellStyle14.NullValue = null;
            this.uxBeheerToekomstProcentSelectieColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.uxBeheerToekomstProcentSelectieColumn.HeaderText = "%";
            this.uxBeheerToekomstProcentSelectieColumn.MinimumWidth = 8;
            this.uxBeheerToekomstProcentSelectieColumn.Name = "uxBeheerToekomstProcentSelectieColumn";
            this.uxBeheerToekomstProcentSelectieColumn.ReadOnly = true;
            this.uxBeheerToekomstProcentSelectieColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxBeheerToekomstProcentSelectieColumn.Width = 55;
            // 
            // uxBeheerToekomstBeheerColumn
            // 
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxBeheerToekomstBeheerColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.uxBeheerToekomstBeheerColumn.HeaderText = "Beheertype";
            this.uxBeheerToekomstBeheerColumn.MinimumWidth = 8;
            this.uxBeheerToekomstBeheerColumn.Name = "uxBeheerToekomstBeheerColumn";
            this.uxBeheerToekomstBeheerColumn.ReadOnly = true;
            this.uxBeheerToekomstBeheerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxBeheerToekomstBeheerColumn.Width = 275;
            // 
            // uxBeheerToekomstBedrijfstijdColumn
            // 
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uxBeheerToekomstBedrijfstijdColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.uxBeheerToekomstBedrijfstijdColumn.HeaderText = "Bedrijfstijd";
            this.uxBeheerToekomstBedrijfstijdColumn.MinimumWidth = 8;
            this.uxBeheerToekomstBedrijfstijdColumn.Name = "uxBeheerToekomstBedrijfstijdColumn";
            this.uxBeheerToekomstBedrijfstijdColumn.ReadOnly = true;
            this.uxBeheerToekomstBedrijfstijdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxBeheerToekomstBedrijfstijdColumn.Width = 245;
            // 
            // uxBeheerToekomstToolStrip
            // 
            this.uxBeheerToekomstToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxBeheerToekomstToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.uxBeheerToekomstToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxBeheerToekomstDetaillerenToolStripButton,
            this.uxBeheerToekomstToolStripSeparator1,
            this.uxBeheerToekomstWijzigToolStripButton,
            this.uxBeheerToekomstVerwijderToolStripButton,
            this.uxBeheerToekomstVernieuwenToolStripButton,
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton,
            this.uxBeheerToekomstToolStripSeparator2,
            this.uxBeheerToekomstMoveUpToolStripButton,
            this.uxBeheerToekomstMoveDownToolStripButton});
            this.uxBeheerToekomstToolStrip.Location = new System.Drawing.Point(0, 0);
            this.uxBeheerToekomstToolStrip.Name = "uxBeheerToekomstToolStrip";
            this.uxBeheerToekomstToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxBeheerToekomstToolStrip.Size = new System.Drawing.Size(1317, 34);
            this.uxBeheerToekomstToolStrip.TabIndex = 25;
            this.uxBeheerToekomstToolStrip.Text = "toolStrip1";
            // 
            // uxBeheerToekomstDetaillerenToolStripButton
            // 
            this.uxBeheerToekomstDetaillerenToolStripButton.Image = global::Sim4Tree.Properties.Resources.compare_add;
            this.uxBeheerToekomstDetaillerenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBeheerToekomstDetaillerenToolStripButton.Name = "uxBeheerToekomstDetaillerenToolStripButton";
            this.uxBeheerToekomstDetaillerenToolStripButton.Size = new System.Drawing.Size(123, 29);
            this.uxBeheerToekomstDetaillerenToolStripButton.Text = "Detailleren";
            this.uxBeheerToekomstDetaillerenToolStripButton.Click += new System.EventHandler(this.uxBeheerToekomstDetaillerenToolStripButton_Click);
            // 
            // uxBeheerToekomstToolStripSeparator1
            // 
            this.uxBeheerToekomstToolStripSeparator1.Name = "uxBeheerToekomstToolStripSeparator1";
            this.uxBeheerToekomstToolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // uxBeheerToekomstWijzigToolStripButton
            // 
            this.uxBeheerToekomstWijzigToolStripButton.Image = global::Sim4Tree.Properties.Resources.sc_editdoc;
            this.uxBeheerToekomstWijzigToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBeheerToekomstWijzigToolStripButton.Name = "uxBeheerToekomstWijzigToolStripButton";
            this.uxBeheerToekomstWijzigToolStripButton.Size = new System.Drawing.Size(140, 29);
            this.uxBeheerToekomstWijzigToolStripButton.Text = "Toon / wijzig";
            this.uxBeheerToekomstWijzigToolStripButton.Click += new System.EventHandler(this.uxBeheerToekomstDetaillerenToolStripButton_Click);
            // 
            // uxBeheerToekomstVerwijderToolStripButton
            // 
            this.uxBeheerToekomstVerwijderToolStripButton.Image = global::Sim4Tree.Properties.Resources.trash__delete__16x16;
            this.uxBeheerToekomstVerwijderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBeheerToekomstVerwijderToolStripButton.Name = "uxBeheerToekomstVerwijderToolStripButton";
            this.uxBeheerToekomstVerwijderToolStripButton.Size = new System.Drawing.Size(112, 29);
            this.uxBeheerToekomstVerwijderToolStripButton.Text = "Verwijder";
            this.uxBeheerToekomstVerwijderToolStripButton.Click += new System.EventHandler(this.uxBeheerToekomstVerwijderToolStripButton_Click);
            // 
            // uxBeheerToekomstVernieuwenToolStripButton
            // 
            this.uxBeheerToekomstVernieuwenToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxBeheerToekomstVernieuwenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxBeheerToekomstVernieuwenToolStripButton.Image = global::Sim4Tree.Properties.Resources.arrow_refresh;
            this.uxBeheerToekomstVernieuwenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBeheerToekomstVernieuwenToolStripButton.Name = "uxBeheerToekomstVernieuwenToolStripButton";
            this.uxBeheerToekomstVernieuwenToolStripButton.Size = new System.Drawing.Size(34, 29);
            this.uxBeheerToekomstVernieuwenToolStripButton.Text = "Vernieuwen";
            this.uxBeheerToekomstVernieuwenToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingVernieuwenToolStripButton_Click);
            // 
            // uxBeheerToekomstCopyGridToClipboardToolStripButton
            // 
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton.Image = global::Sim4Tree.Properties.Resources.CopyHS;
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton.Name = "uxBeheerToekomstCopyGridToClipboardToolStripButton";
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton.Size = new System.Drawing.Size(34, 29);
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton.Text = "Kopiëren naar klembord";
            this.uxBeheerToekomstCopyGridToClipboardToolStripButton.Click += new System.EventHandler(this.uxKapregimeVerjongingCopyGridToClipboardToolStripButton_Click);
            // 
            // uxBeheerToekomstToolStripSeparator2
            // 
            this.uxBeheerToekomstToolStripSeparator2.Name = "uxBeheerToekomstToolStripSeparator2";
            this.uxBeheerToekomstToolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // uxBeheerToekomstMoveUpToolStripButton
            // 
            this.uxBeheerToekomstMoveUpToolStripButton.Image = global::Sim4Tree.Properties.Resources.moveup;
            this.uxBeheerToekomstMoveUpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBeheerToekomstMoveUpToolStripButton.Name = "uxBeheerToekomstMoveUpToolStripButton";
            this.uxBeheerToekomstMoveUpToolStripButton.Size = new System.Drawing.Size(185, 29);
            this.uxBeheerToekomstMoveUpToolStripButton.Text = "Verhoog volgorde";
            this.uxBeheerToekomstMoveUpToolStripButton.Click += new System.EventHandler(this.uxBeheerToekomstMoveUpToolStripButton_Click);
            // 
            // uxBeheerToekomstMoveDownToolStripButton
            // 
            this.uxBeheerToekomstMoveDownToolStripButton.Image = global::Sim4Tree.Properties.Resources.movedown;
            this.uxBeheerToekomstMoveDownToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxBeheerToekomstMoveDownToolStripButton.Name = "uxBeheerToekomstMoveDownToolStripButton";
            this.uxBeheerToekomstMoveDownToolStripButton.Size = new System.Drawing.Size(175, 29);
            this.uxBeheerToekomstMoveDownToolStripButton.Text = "Verlaag volgorde";
            this.uxBeheerToekomstMoveDownToolStripButton.Click += new System.EventHandler(this.uxBeheerToekomstMoveDownToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // frmBeheerInit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1346, 715);
            this.Controls.Add(this.uxMainTabControl);
            this.Controls.Add(this.uxGekozenInVorigeStapGroupBox);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmBeheerInit";
            this.Controls.SetChildIndex(this.uxGekozenInVorigeStapGroupBox, 0);
            this.Controls.SetChildIndex(this.uxMainTabControl, 0);
            this.uxMaxGroupBox.ResumeLayout(false);
            this.uxMaxGroupBox.PerformLayout();
            this.uxGekozenInVorigeStapGroupBox.ResumeLayout(false);
            this.uxGekozenInVorigeStapGroupBox.PerformLayout();
            this.uxMainTabControl.ResumeLayout(false);
            this.uxMaxGekapteOppervlakteTabPage.ResumeLayout(false);
            this.uxMaxInfoGroupBox.ResumeLayout(false);
            this.uxMaxInfoGroupBox.PerformLayout();
            this.uxLeeftijdsverdelingTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeeftijdsverdelingChart)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxOppervlaktePerLeeftijdDataGridView)).EndInit();
            this.uxKapregimeVerjongingTabPage.ResumeLayout(false);
            this.uxKapregimeVerjongingTabPage.PerformLayout();
            this.uxKapregimeVerjongingToolStrip.ResumeLayout(false);
            this.uxKapregimeVerjongingToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxKapregimeVerjongingDataGridView)).EndInit();
            this.uxBeheerToekomstTabPage.ResumeLayout(false);
            this.uxBeheerToekomstTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBeheerToekomstDataGridView)).EndInit();
            this.uxBeheerToekomstToolStrip.ResumeLayout(false);
            this.uxBeheerToekomstToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.GroupBox uxMaxGroupBox;
        private System.Windows.Forms.TextBox uxMaxGekapteOppervlakteTextBox;
        private System.Windows.Forms.GroupBox uxGekozenInVorigeStapGroupBox;
        private System.Windows.Forms.TextBox uxRegiosStatutenTextBox;
        private System.Windows.Forms.Label uxVolumePerHectareLabel2;
        private System.Windows.Forms.TextBox uxVolumePerHectareTextBox;
        private System.Windows.Forms.Label uxVolumePerHectareLabel;
        private System.Windows.Forms.Label uxTotaalOppLabel2;
        private System.Windows.Forms.TextBox uxTotaalOppTextBox;
        private System.Windows.Forms.Label uxTotaalOppLabel;
        private System.Windows.Forms.Label uxRegiosLabel;
        private System.Windows.Forms.TabControl uxMainTabControl;
        private System.Windows.Forms.TabPage uxBeheerToekomstTabPage;
        private System.Windows.Forms.TabPage uxMaxGekapteOppervlakteTabPage;
        private System.Windows.Forms.RadioButton uxMaxGekapteOppervlakteRadioButton;
        private System.Windows.Forms.RadioButton uxGeenGrensRadioButton;
        private System.Windows.Forms.Label uxGrensHaPerJaarLabel;
        private System.Windows.Forms.GroupBox uxMaxInfoGroupBox;
        private System.Windows.Forms.Label uxTheoretischTeKappenOppLabel2;
        private System.Windows.Forms.TextBox uxTheoretischTeKappenOppTextBox;
        private System.Windows.Forms.Label uxTheoretischTeKappenOppLabel;
        private System.Windows.Forms.Label uxStatutenLabel;
        private System.Windows.Forms.DataGridView uxOppervlaktePerLeeftijdDataGridView;
        private System.Windows.Forms.Button uxLeeftijdsverdelingCopyToClipboardButton;
        private System.Windows.Forms.TabControl uxLeeftijdsverdelingTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataVisualization.Charting.Chart uxLeeftijdsverdelingChart;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.TabPage uxKapregimeVerjongingTabPage;
        private System.Windows.Forms.DataGridView uxKapregimeVerjongingDataGridView;
        private System.Windows.Forms.ToolStrip uxBeheerToekomstToolStrip;
        private System.Windows.Forms.ToolStripButton uxBeheerToekomstDetaillerenToolStripButton;
        private System.Windows.Forms.ToolStripSeparator uxBeheerToekomstToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton uxBeheerToekomstWijzigToolStripButton;
        private System.Windows.Forms.ToolStripButton uxBeheerToekomstVerwijderToolStripButton;
        private System.Windows.Forms.DataGridView uxBeheerToekomstDataGridView;
        private System.Windows.Forms.ToolStripButton uxBeheerToekomstVernieuwenToolStripButton;
        private System.Windows.Forms.ToolStripButton uxBeheerToekomstCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.ToolStripSeparator uxBeheerToekomstToolStripSeparator2;
        private System.Windows.Forms.ToolStripButton uxBeheerToekomstMoveUpToolStripButton;
        private System.Windows.Forms.ToolStripButton uxBeheerToekomstMoveDownToolStripButton;
        private System.Windows.Forms.ToolStrip uxKapregimeVerjongingToolStrip;
        private System.Windows.Forms.ToolStripButton uxKapregimeVerjongingDetaillerenToolStripButton;
        private System.Windows.Forms.ToolStripSeparator uxKapregimeVerjongingToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton uxKapregimeVerjongingWijzigToolStripButton;
        private System.Windows.Forms.ToolStripButton uxKapregimeVerjongingVerwijderToolStripButton;
        private System.Windows.Forms.ToolStripSeparator uxKapregimeVerjongingToolStripSeparator2;
        private System.Windows.Forms.ToolStripButton uxKapregimeVerjongingMoveUpToolStripButton;
        private System.Windows.Forms.ToolStripButton uxKapregimeVerjongingMoveDownToolStripButton;
        private System.Windows.Forms.ToolStripButton uxKapregimeVerjongingVernieuwenToolStripButton;
        private System.Windows.Forms.ToolStripButton uxKapregimeVerjongingCopyGridToClipboardToolStripButton;
        private System.Windows.Forms.ToolStripSeparator uxKapregimeVerjongingBebossingToolStripSeparator;
        private System.Windows.Forms.ToolStripButton uxKapregimeVerjongingBebossingToolStripButton;
        private System.Windows.Forms.Label uxTotaalOppEchtBosLabel2;
        private System.Windows.Forms.TextBox uxTotaalOppEchtBosTextBox;
        private System.Windows.Forms.Label uxTotaalOppEchtBosLabel;
        private System.Windows.Forms.Label uxTotaalOppEchtBosUitleg;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingRegelindexColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingRegelRestStandaardColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingSpeciesNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingSubregioColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingSubstatuutColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingBoniteitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingProcentSelectieColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingAantalHectarenColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingBeheerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingBedrijfstijdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxKapregimeVerjongingVerjongingColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxBeheerToekomstRegelindexColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxBeheerToekomstRegelRestStandaardColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxBeheerToekomstSpeciesNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxBeheerToekomstSubregioColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxBeheerToekomstSubstatuutColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxBeheerToekomstBoniteitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxBeheerToekomstProcentSelectieColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxBeheerToekomstBeheerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxBeheerToekomstBedrijfstijdColumn;
    }
}
