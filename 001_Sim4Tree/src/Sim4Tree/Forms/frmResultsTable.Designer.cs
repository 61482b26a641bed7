using DotSpatial.Controls;
using DotSpatial.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Sim4Tree.Forms
{
	public partial class frmResultsTable : frmWizard
	{
		private void InitializeComponent()
		{
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResultsTable));
            this.uxMainTabControl = new System.Windows.Forms.TabControl();
            this.uxDataTabPage = new System.Windows.Forms.TabPage();
            this.uxDataGroupBox = new System.Windows.Forms.GroupBox();
            this.uxDataToonButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uxDataSortListBox = new System.Windows.Forms.ListBox();
            this.uxKostenJaarlijksToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxDataSortUpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxDataSortDownToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxDataSortLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxDataKostenBatenRadioButton = new System.Windows.Forms.RadioButton();
            this.uxDataEcoSysteemdienstenRadioButton = new System.Windows.Forms.RadioButton();
            this.uxDataPanel1 = new System.Windows.Forms.Panel();
            this.uxDataAlleTijdstappenRadioButton = new System.Windows.Forms.RadioButton();
            this.uxDataEindresultaatRadioButton = new System.Windows.Forms.RadioButton();
            this.uxDataPerSoortRadioButton = new System.Windows.Forms.RadioButton();
            this.uxDataRegioStatuutComboBox = new System.Windows.Forms.ComboBox();
            this.uxDataPerSoortPerRegioStatuutRadioButton = new System.Windows.Forms.RadioButton();
            this.uxDataPerRegioStatuutRadioButton = new System.Windows.Forms.RadioButton();
            this.uxDataAllesRadioButton = new System.Windows.Forms.RadioButton();
            this.uxResultsDataGridView = new System.Windows.Forms.DataGridView();
            this.nietProductieveDataTabPage = new System.Windows.Forms.TabPage();
            this.nietProductieveResultsDataGridView = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nietProductieveDataToonButton = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.nietProductieveDataSortListBox = new System.Windows.Forms.ListBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.nietProductieveDataSortUpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nietProductieveDataSortDownToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.label10 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.kostenEnBatenRadioButton = new System.Windows.Forms.RadioButton();
            this.nietProductieveDataEcoSysteemdienstenRadioButton = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.nietProductieveDataAlleTijdstappenRadioButton = new System.Windows.Forms.RadioButton();
            this.nietProductieveDataEindresultaatRadioButton = new System.Windows.Forms.RadioButton();
            this.nietProductieveDataPerSoortRadioButton = new System.Windows.Forms.RadioButton();
            this.nietProductieveDataRegioStatuutComboBox = new System.Windows.Forms.ComboBox();
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton = new System.Windows.Forms.RadioButton();
            this.nietProductieveDataPerRegioStatuutRadioButton = new System.Windows.Forms.RadioButton();
            this.nietProductieveDataAllesRadioButton = new System.Windows.Forms.RadioButton();
            this.uxGrafiekTabPage = new System.Windows.Forms.TabPage();
            this.uxGrafiekSplitContainer = new System.Windows.Forms.SplitContainer();
            this.uxGrafiekResultsDataGridView = new System.Windows.Forms.DataGridView();
            this.uxGrafiekChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.uxGrafiekGroupBox = new System.Windows.Forms.GroupBox();
            this.rbtKostenBaten = new System.Windows.Forms.RadioButton();
            this.rbtPerLeeftijdsklasse = new System.Windows.Forms.RadioButton();
            this.rbtVolledigeBos = new System.Windows.Forms.RadioButton();
            this.uxGrafiekToonButton = new System.Windows.Forms.Button();
            this.uxGrafiekVariabeleComboBox = new System.Windows.Forms.ComboBox();
            this.uxGrafiekRegioStatuutComboBox = new System.Windows.Forms.ComboBox();
            this.uxGrafiekTypeComboBox = new System.Windows.Forms.ComboBox();
            this.uxGrafiekFocusOpLabel = new System.Windows.Forms.Label();
            this.uxGrafiekFocusRegioStatuutValueComboBox = new System.Windows.Forms.ComboBox();
            this.uxGrafiekFocusTijdstapComboBox = new System.Windows.Forms.ComboBox();
            this.uxGrafiekFocusSoortComboBox = new System.Windows.Forms.ComboBox();
            this.uxGrafiekSoortRadioButton = new System.Windows.Forms.RadioButton();
            this.uxGrafiekFocusRegioStatuutComboBox = new System.Windows.Forms.ComboBox();
            this.uxGrafiekDiameterklasseRadioButton = new System.Windows.Forms.RadioButton();
            this.uxGrafiekPerRegioStatuutRadioButton = new System.Windows.Forms.RadioButton();
            this.uxGrafiekFocusSoortLabel = new System.Windows.Forms.Label();
            this.uxGrafiekFocusTijdstapLabel = new System.Windows.Forms.Label();
            this.uxGrafiekFocusPerRegioStatuutLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxGrafiekTypeLabel = new System.Windows.Forms.Label();
            this.uxKaartTabPage = new System.Windows.Forms.TabPage();
            this.uxKaartSplitContainer = new System.Windows.Forms.SplitContainer();
            this.uxMainLegend = new DotSpatial.Controls.Legend();
            this.uxMapToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxPanToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxZoomInToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxZoomOutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxZoomFullExtentToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uxZoomLastToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxIdentifyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.uxAddLayerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.uxMapPrintToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.uxMainMap = new DotSpatial.Controls.Map();
            this.uxKaartGroupBox = new System.Windows.Forms.GroupBox();
            this.uxKaartFocusPanel = new System.Windows.Forms.Panel();
            this.uxKaartFocusOpLabel = new System.Windows.Forms.Label();
            this.uxKaartFocusRegioStatuutValueComboBox = new System.Windows.Forms.ComboBox();
            this.uxKaartFocusSoortComboBox = new System.Windows.Forms.ComboBox();
            this.uxKaartFocusRegioStatuutComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uxKaartFocusPerRegioStatuutLabel = new System.Windows.Forms.Label();
            this.uxKaartToonButton = new System.Windows.Forms.Button();
            this.uxKaartAantalKlassenNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.uxLabelsFontButton = new System.Windows.Forms.Button();
            this.uxKaartAantalKlassenLabel = new System.Windows.Forms.Label();
            this.uxKaartToonLabelsCheckBox = new System.Windows.Forms.CheckBox();
            this.uxKaartBasislaagComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uxKaartVariabeleComboBox = new System.Windows.Forms.ComboBox();
            this.uxKaartTijdstapComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.uxKaartTabNietActiefLabel = new System.Windows.Forms.Label();
            this.uxCDBTabPage = new System.Windows.Forms.TabPage();
            this.uxCDBGroupBox = new System.Windows.Forms.GroupBox();
            this.uxCDBGebiedsdekkendToegepastPictureBox = new System.Windows.Forms.PictureBox();
            this.uxCDBGebiedsdekkendToegepastLabel = new System.Windows.Forms.Label();
            this.uxCDBWettelijkToegepastLabel = new System.Windows.Forms.Label();
            this.uxCDBWettelijkToegepastPictureBox = new System.Windows.Forms.PictureBox();
            this.uxCDBNietGebiedsdekkendToegepastRedenLabel = new System.Windows.Forms.Label();
            this.uxCDBNietGebiedsdekkendToegepastRedenTextBox = new System.Windows.Forms.TextBox();
            this.uxCDBNietWettelijkToegepastRedenLabel = new System.Windows.Forms.Label();
            this.uxCDBPictureBox = new System.Windows.Forms.PictureBox();
            this.uxCDBNietWettelijkToegepastRedenTextBox = new System.Windows.Forms.TextBox();
            this.uxGelijkTabPage = new System.Windows.Forms.TabPage();
            this.uxGelijkResultsDataGridView = new System.Windows.Forms.DataGridView();
            this.uxGelijkGroupBox = new System.Windows.Forms.GroupBox();
            this.uxGelijkAllesRadioButton = new System.Windows.Forms.RadioButton();
            this.uxGelijkPerSoortRadioButton = new System.Windows.Forms.RadioButton();
            this.uxGelijkRegioStatuutComboBox = new System.Windows.Forms.ComboBox();
            this.uxGelijkPerRegioStatuutRadioButton = new System.Windows.Forms.RadioButton();
            this.uxGelijkToonButton = new System.Windows.Forms.Button();
            this.uxGelijkVariabeleComboBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.uxNPHTabPage = new System.Windows.Forms.TabPage();
            this.uxNPHtoekennenCheckBox = new System.Windows.Forms.CheckBox();
            this.uxNPHGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.uxTotaalOppZonderNPHTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.uxTotaalOppNPHTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.uxTotaalOppEchtBosUitleg = new System.Windows.Forms.Label();
            this.uxTotaalOppEchtBosLabel2 = new System.Windows.Forms.Label();
            this.uxTotaalOppEchtBosTextBox = new System.Windows.Forms.TextBox();
            this.uxTotaalOppEchtBosLabel = new System.Windows.Forms.Label();
            this.uxNPHinputDataGridView = new System.Windows.Forms.DataGridView();
            this.uxOverzichtGroupBox = new System.Windows.Forms.GroupBox();
            this.RestrictieLabel4 = new System.Windows.Forms.Label();
            this.RestrictieLabel5 = new System.Windows.Forms.Label();
            this.RestrictieLabel6 = new System.Windows.Forms.Label();
            this.RestrictieLabel6_sub = new System.Windows.Forms.Label();
            this.RestrictieLabel7 = new System.Windows.Forms.Label();
            this.RestrictieLabel8 = new System.Windows.Forms.Label();
            this.RestrictieLabel9_1 = new System.Windows.Forms.Label();
            this.RestrictieLabel9_2 = new System.Windows.Forms.Label();
            this.RestrictieLabel9_3 = new System.Windows.Forms.Label();
            this.RestrictieLabel9_4 = new System.Windows.Forms.Label();
            this.uxRestrictieOppTextBox3 = new System.Windows.Forms.TextBox();
            this.uxRestrictieOppTextBox4 = new System.Windows.Forms.TextBox();
            this.uxRestrictieOppTextBox5 = new System.Windows.Forms.TextBox();
            this.uxRestrictieOppTextBox6 = new System.Windows.Forms.TextBox();
            this.uxRestrictionCheckBox = new System.Windows.Forms.CheckBox();
            this.uxRestrictionGroupBox = new System.Windows.Forms.GroupBox();
            this.RestrictieLabel1 = new System.Windows.Forms.Label();
            this.uxRestrictieOppTextBox1 = new System.Windows.Forms.TextBox();
            this.RestrictieLabel2 = new System.Windows.Forms.Label();
            this.uxRestrictieOppTextBox2 = new System.Windows.Forms.TextBox();
            this.RestrictieLabel3 = new System.Windows.Forms.Label();
            this.uxKostenBatenBedragenTabPage = new System.Windows.Forms.TabPage();
            this.uxKostenBatenBedragenGroupBox = new System.Windows.Forms.GroupBox();
            this.uxKostenBatenBedragenTextBox = new System.Windows.Forms.TextBox();
            this.uxUitlegTabPage = new System.Windows.Forms.TabPage();
            this.uxBetekenisVariabelenGroupBox = new System.Windows.Forms.GroupBox();
            this.uxBetekenisVariabelenDataGridView = new System.Windows.Forms.DataGridView();
            this.appManager1 = new DotSpatial.Controls.AppManager();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.uxButtonsBelowPanel = new System.Windows.Forms.Panel();
            this.uxButtonsBelowGroupBox = new System.Windows.Forms.GroupBox();
            this.btnBewaarScenarioOpDisk = new System.Windows.Forms.Button();
            this.uxDataExportButton = new System.Windows.Forms.Button();
            this.uxRuweDataToonButton = new System.Windows.Forms.Button();
            this.uxCopyGrafiekKaartButton = new System.Windows.Forms.Button();
            this.uxCopyTabelButton = new System.Windows.Forms.Button();
            this.uxMainTabControl.SuspendLayout();
            this.uxDataTabPage.SuspendLayout();
            this.uxDataGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.uxKostenJaarlijksToolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.uxDataPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxResultsDataGridView)).BeginInit();
            this.nietProductieveDataTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nietProductieveResultsDataGridView)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.uxGrafiekTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrafiekSplitContainer)).BeginInit();
            this.uxGrafiekSplitContainer.Panel1.SuspendLayout();
            this.uxGrafiekSplitContainer.Panel2.SuspendLayout();
            this.uxGrafiekSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrafiekResultsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrafiekChart)).BeginInit();
            this.uxGrafiekGroupBox.SuspendLayout();
            this.uxKaartTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxKaartSplitContainer)).BeginInit();
            this.uxKaartSplitContainer.Panel1.SuspendLayout();
            this.uxKaartSplitContainer.Panel2.SuspendLayout();
            this.uxKaartSplitContainer.SuspendLayout();
            this.uxMapToolStrip.SuspendLayout();
            this.uxKaartGroupBox.SuspendLayout();
            this.uxKaartFocusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxKaartAantalKlassenNumericUpDown)).BeginInit();
            this.uxCDBTabPage.SuspendLayout();
            this.uxCDBGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCDBGebiedsdekkendToegepastPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCDBWettelijkToegepastPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCDBPictureBox)).BeginInit();
            this.uxGelijkTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGelijkResultsDataGridView)).BeginInit();
            this.uxGelijkGroupBox.SuspendLayout();
            this.uxNPHTabPage.SuspendLayout();
            this.uxNPHGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxNPHinputDataGridView)).BeginInit();
            this.uxOverzichtGroupBox.SuspendLayout();
            this.uxRestrictionGroupBox.SuspendLayout();
            this.uxKostenBatenBedragenTabPage.SuspendLayout();
            this.uxKostenBatenBedragenGroupBox.SuspendLayout();
            this.uxUitlegTabPage.SuspendLayout();
            this.uxBetekenisVariabelenGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBetekenisVariabelenDataGridView)).BeginInit();
            this.uxButtonsBelowPanel.SuspendLayout();
            this.uxButtonsBelowGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMainTabControl
            // 
            this.uxMainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxMainTabControl.Controls.Add(this.uxDataTabPage);
            this.uxMainTabControl.Controls.Add(this.nietProductieveDataTabPage);
            this.uxMainTabControl.Controls.Add(this.uxGrafiekTabPage);
            this.uxMainTabControl.Controls.Add(this.uxKaartTabPage);
            this.uxMainTabControl.Controls.Add(this.uxCDBTabPage);
            this.uxMainTabControl.Controls.Add(this.uxGelijkTabPage);
            this.uxMainTabControl.Controls.Add(this.uxNPHTabPage);
            this.uxMainTabControl.Controls.Add(this.uxKostenBatenBedragenTabPage);
            this.uxMainTabControl.Controls.Add(this.uxUitlegTabPage);
            this.uxMainTabControl.Location = new System.Drawing.Point(8, 30);
            this.uxMainTabControl.Name = "uxMainTabControl";
            this.uxMainTabControl.SelectedIndex = 0;
            this.uxMainTabControl.Size = new System.Drawing.Size(1331, 625);
            this.uxMainTabControl.TabIndex = 4;
            this.uxMainTabControl.SelectedIndexChanged += new System.EventHandler(this.uxMainTabControl_SelectedIndexChanged);
            // 
            // uxDataTabPage
            // 
            this.uxDataTabPage.Controls.Add(this.uxDataGroupBox);
            this.uxDataTabPage.Controls.Add(this.uxResultsDataGridView);
            this.uxDataTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxDataTabPage.Name = "uxDataTabPage";
            this.uxDataTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxDataTabPage.Size = new System.Drawing.Size(1323, 596);
            this.uxDataTabPage.TabIndex = 0;
            this.uxDataTabPage.Text = "Data";
            this.uxDataTabPage.UseVisualStyleBackColor = true;
            // 
            // uxDataGroupBox
            // 
            this.uxDataGroupBox.Controls.Add(this.uxDataToonButton);
            this.uxDataGroupBox.Controls.Add(this.panel2);
            this.uxDataGroupBox.Controls.Add(this.panel1);
            this.uxDataGroupBox.Controls.Add(this.uxDataPanel1);
            this.uxDataGroupBox.Controls.Add(this.uxDataPerSoortRadioButton);
            this.uxDataGroupBox.Controls.Add(this.uxDataRegioStatuutComboBox);
            this.uxDataGroupBox.Controls.Add(this.uxDataPerSoortPerRegioStatuutRadioButton);
            this.uxDataGroupBox.Controls.Add(this.uxDataPerRegioStatuutRadioButton);
            this.uxDataGroupBox.Controls.Add(this.uxDataAllesRadioButton);
            this.uxDataGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxDataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.uxDataGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataGroupBox.Name = "uxDataGroupBox";
            this.uxDataGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxDataGroupBox.Size = new System.Drawing.Size(1317, 108);
            this.uxDataGroupBox.TabIndex = 35;
            this.uxDataGroupBox.TabStop = false;
            // 
            // uxDataToonButton
            // 
            this.uxDataToonButton.Image = global::Sim4Tree.Properties.Resources.list_view;
            this.uxDataToonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxDataToonButton.Location = new System.Drawing.Point(1205, 38);
            this.uxDataToonButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataToonButton.Name = "uxDataToonButton";
            this.uxDataToonButton.Size = new System.Drawing.Size(101, 36);
            this.uxDataToonButton.TabIndex = 46;
            this.uxDataToonButton.Text = "Toon data";
            this.uxDataToonButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxDataToonButton.UseVisualStyleBackColor = true;
            this.uxDataToonButton.Click += new System.EventHandler(this.uxDataToonButton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uxDataSortListBox);
            this.panel2.Controls.Add(this.uxKostenJaarlijksToolStrip);
            this.panel2.Controls.Add(this.uxDataSortLabel);
            this.panel2.Location = new System.Drawing.Point(999, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(179, 105);
            this.panel2.TabIndex = 50;
            // 
            // uxDataSortListBox
            // 
            this.uxDataSortListBox.FormattingEnabled = true;
            this.uxDataSortListBox.ItemHeight = 16;
            this.uxDataSortListBox.Location = new System.Drawing.Point(10, 34);
            this.uxDataSortListBox.Name = "uxDataSortListBox";
            this.uxDataSortListBox.Size = new System.Drawing.Size(128, 36);
            this.uxDataSortListBox.TabIndex = 66;
            this.uxDataSortListBox.SelectedIndexChanged += new System.EventHandler(this.uxDataSortListBox_SelectedIndexChanged);
            // 
            // uxKostenJaarlijksToolStrip
            // 
            this.uxKostenJaarlijksToolStrip.AutoSize = false;
            this.uxKostenJaarlijksToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.uxKostenJaarlijksToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.uxKostenJaarlijksToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxKostenJaarlijksToolStrip.ImageScalingSize = new System.Drawing.Size(10, 10);
            this.uxKostenJaarlijksToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxDataSortUpToolStripButton,
            this.uxDataSortDownToolStripButton});
            this.uxKostenJaarlijksToolStrip.Location = new System.Drawing.Point(96, 16);
            this.uxKostenJaarlijksToolStrip.Name = "uxKostenJaarlijksToolStrip";
            this.uxKostenJaarlijksToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxKostenJaarlijksToolStrip.Size = new System.Drawing.Size(80, 20);
            this.uxKostenJaarlijksToolStrip.TabIndex = 65;
            // 
            // uxDataSortUpToolStripButton
            // 
            this.uxDataSortUpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxDataSortUpToolStripButton.Enabled = false;
            this.uxDataSortUpToolStripButton.Image = global::Sim4Tree.Properties.Resources.arrow_10pxl_up_green;
            this.uxDataSortUpToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxDataSortUpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxDataSortUpToolStripButton.Name = "uxDataSortUpToolStripButton";
            this.uxDataSortUpToolStripButton.Size = new System.Drawing.Size(34, 15);
            this.uxDataSortUpToolStripButton.Text = "Sortering hoger niveau";
            this.uxDataSortUpToolStripButton.Click += new System.EventHandler(this.uxDataSortUpToolStripButton_Click);
            // 
            // uxDataSortDownToolStripButton
            // 
            this.uxDataSortDownToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxDataSortDownToolStripButton.Enabled = false;
            this.uxDataSortDownToolStripButton.Image = global::Sim4Tree.Properties.Resources.arrow_10pxl_down_green;
            this.uxDataSortDownToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxDataSortDownToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxDataSortDownToolStripButton.Name = "uxDataSortDownToolStripButton";
            this.uxDataSortDownToolStripButton.Size = new System.Drawing.Size(34, 15);
            this.uxDataSortDownToolStripButton.Text = "Sortering lager niveau";
            this.uxDataSortDownToolStripButton.Click += new System.EventHandler(this.uxDataSortDownToolStripButton_Click);
            // 
            // uxDataSortLabel
            // 
            this.uxDataSortLabel.AutoSize = true;
            this.uxDataSortLabel.Location = new System.Drawing.Point(7, 16);
            this.uxDataSortLabel.Name = "uxDataSortLabel";
            this.uxDataSortLabel.Size = new System.Drawing.Size(87, 17);
            this.uxDataSortLabel.TabIndex = 43;
            this.uxDataSortLabel.Text = "Sorteren op:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uxDataKostenBatenRadioButton);
            this.panel1.Controls.Add(this.uxDataEcoSysteemdienstenRadioButton);
            this.panel1.Location = new System.Drawing.Point(7, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(178, 104);
            this.panel1.TabIndex = 49;
            // 
            // uxDataKostenBatenRadioButton
            // 
            this.uxDataKostenBatenRadioButton.AutoSize = true;
            this.uxDataKostenBatenRadioButton.Location = new System.Drawing.Point(11, 40);
            this.uxDataKostenBatenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataKostenBatenRadioButton.Name = "uxDataKostenBatenRadioButton";
            this.uxDataKostenBatenRadioButton.Size = new System.Drawing.Size(137, 21);
            this.uxDataKostenBatenRadioButton.TabIndex = 49;
            this.uxDataKostenBatenRadioButton.Text = "Kosten en baten";
            this.uxDataKostenBatenRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxDataEcoSysteemdienstenRadioButton
            // 
            this.uxDataEcoSysteemdienstenRadioButton.AutoSize = true;
            this.uxDataEcoSysteemdienstenRadioButton.Checked = true;
            this.uxDataEcoSysteemdienstenRadioButton.Location = new System.Drawing.Point(11, 16);
            this.uxDataEcoSysteemdienstenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataEcoSysteemdienstenRadioButton.Name = "uxDataEcoSysteemdienstenRadioButton";
            this.uxDataEcoSysteemdienstenRadioButton.Size = new System.Drawing.Size(163, 21);
            this.uxDataEcoSysteemdienstenRadioButton.TabIndex = 48;
            this.uxDataEcoSysteemdienstenRadioButton.TabStop = true;
            this.uxDataEcoSysteemdienstenRadioButton.Text = "Ecosysteemdiensten";
            this.uxDataEcoSysteemdienstenRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxDataPanel1
            // 
            this.uxDataPanel1.Controls.Add(this.uxDataAlleTijdstappenRadioButton);
            this.uxDataPanel1.Controls.Add(this.uxDataEindresultaatRadioButton);
            this.uxDataPanel1.Location = new System.Drawing.Point(716, 0);
            this.uxDataPanel1.Name = "uxDataPanel1";
            this.uxDataPanel1.Size = new System.Drawing.Size(241, 104);
            this.uxDataPanel1.TabIndex = 48;
            // 
            // uxDataAlleTijdstappenRadioButton
            // 
            this.uxDataAlleTijdstappenRadioButton.AutoSize = true;
            this.uxDataAlleTijdstappenRadioButton.Location = new System.Drawing.Point(7, 40);
            this.uxDataAlleTijdstappenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataAlleTijdstappenRadioButton.Name = "uxDataAlleTijdstappenRadioButton";
            this.uxDataAlleTijdstappenRadioButton.Size = new System.Drawing.Size(129, 21);
            this.uxDataAlleTijdstappenRadioButton.TabIndex = 49;
            this.uxDataAlleTijdstappenRadioButton.Text = "Alle tijdstappen";
            this.uxDataAlleTijdstappenRadioButton.UseVisualStyleBackColor = true;
            this.uxDataAlleTijdstappenRadioButton.CheckedChanged += new System.EventHandler(this.uxDataAllesRadioButton_CheckedChanged);
            // 
            // uxDataEindresultaatRadioButton
            // 
            this.uxDataEindresultaatRadioButton.AutoSize = true;
            this.uxDataEindresultaatRadioButton.Checked = true;
            this.uxDataEindresultaatRadioButton.Location = new System.Drawing.Point(7, 16);
            this.uxDataEindresultaatRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataEindresultaatRadioButton.Name = "uxDataEindresultaatRadioButton";
            this.uxDataEindresultaatRadioButton.Size = new System.Drawing.Size(167, 21);
            this.uxDataEindresultaatRadioButton.TabIndex = 48;
            this.uxDataEindresultaatRadioButton.TabStop = true;
            this.uxDataEindresultaatRadioButton.Text = "Op de laatste tijdstap";
            this.uxDataEindresultaatRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxDataPerSoortRadioButton
            // 
            this.uxDataPerSoortRadioButton.AutoSize = true;
            this.uxDataPerSoortRadioButton.Location = new System.Drawing.Point(240, 37);
            this.uxDataPerSoortRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataPerSoortRadioButton.Name = "uxDataPerSoortRadioButton";
            this.uxDataPerSoortRadioButton.Size = new System.Drawing.Size(126, 21);
            this.uxDataPerSoortRadioButton.TabIndex = 47;
            this.uxDataPerSoortRadioButton.Text = "Per boomsoort";
            this.uxDataPerSoortRadioButton.UseVisualStyleBackColor = true;
            this.uxDataPerSoortRadioButton.CheckedChanged += new System.EventHandler(this.uxDataAllesRadioButton_CheckedChanged);
            // 
            // uxDataRegioStatuutComboBox
            // 
            this.uxDataRegioStatuutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxDataRegioStatuutComboBox.FormattingEnabled = true;
            this.uxDataRegioStatuutComboBox.Location = new System.Drawing.Point(484, 60);
            this.uxDataRegioStatuutComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataRegioStatuutComboBox.Name = "uxDataRegioStatuutComboBox";
            this.uxDataRegioStatuutComboBox.Size = new System.Drawing.Size(193, 24);
            this.uxDataRegioStatuutComboBox.TabIndex = 41;
            this.uxDataRegioStatuutComboBox.Visible = false;
            this.uxDataRegioStatuutComboBox.SelectedIndexChanged += new System.EventHandler(this.uxDataRegioStatuutComboBox_SelectedIndexChanged);
            // 
            // uxDataPerSoortPerRegioStatuutRadioButton
            // 
            this.uxDataPerSoortPerRegioStatuutRadioButton.AutoSize = true;
            this.uxDataPerSoortPerRegioStatuutRadioButton.Location = new System.Drawing.Point(240, 83);
            this.uxDataPerSoortPerRegioStatuutRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataPerSoortPerRegioStatuutRadioButton.Name = "uxDataPerSoortPerRegioStatuutRadioButton";
            this.uxDataPerSoortPerRegioStatuutRadioButton.Size = new System.Drawing.Size(235, 21);
            this.uxDataPerSoortPerRegioStatuutRadioButton.TabIndex = 40;
            this.uxDataPerSoortPerRegioStatuutRadioButton.Text = "Per soort en per regio of statuut";
            this.uxDataPerSoortPerRegioStatuutRadioButton.UseVisualStyleBackColor = true;
            this.uxDataPerSoortPerRegioStatuutRadioButton.CheckedChanged += new System.EventHandler(this.uxDataAllesRadioButton_CheckedChanged);
            // 
            // uxDataPerRegioStatuutRadioButton
            // 
            this.uxDataPerRegioStatuutRadioButton.AutoSize = true;
            this.uxDataPerRegioStatuutRadioButton.Location = new System.Drawing.Point(240, 60);
            this.uxDataPerRegioStatuutRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataPerRegioStatuutRadioButton.Name = "uxDataPerRegioStatuutRadioButton";
            this.uxDataPerRegioStatuutRadioButton.Size = new System.Drawing.Size(179, 21);
            this.uxDataPerRegioStatuutRadioButton.TabIndex = 39;
            this.uxDataPerRegioStatuutRadioButton.Text = "Per regio of per statuut";
            this.uxDataPerRegioStatuutRadioButton.UseVisualStyleBackColor = true;
            this.uxDataPerRegioStatuutRadioButton.CheckedChanged += new System.EventHandler(this.uxDataAllesRadioButton_CheckedChanged);
            // 
            // uxDataAllesRadioButton
            // 
            this.uxDataAllesRadioButton.AutoSize = true;
            this.uxDataAllesRadioButton.Checked = true;
            this.uxDataAllesRadioButton.Location = new System.Drawing.Point(240, 14);
            this.uxDataAllesRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataAllesRadioButton.Name = "uxDataAllesRadioButton";
            this.uxDataAllesRadioButton.Size = new System.Drawing.Size(165, 21);
            this.uxDataAllesRadioButton.TabIndex = 16;
            this.uxDataAllesRadioButton.TabStop = true;
            this.uxDataAllesRadioButton.Text = "Voor het hele gebied";
            this.uxDataAllesRadioButton.UseVisualStyleBackColor = true;
            this.uxDataAllesRadioButton.CheckedChanged += new System.EventHandler(this.uxDataAllesRadioButton_CheckedChanged);
            // 
            // uxResultsDataGridView
            // 
            this.uxResultsDataGridView.AllowUserToAddRows = false;
            this.uxResultsDataGridView.AllowUserToDeleteRows = false;
            this.uxResultsDataGridView.AllowUserToResizeRows = false;
            this.uxResultsDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.uxResultsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxResultsDataGridView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxResultsDataGridView.Location = new System.Drawing.Point(3, 117);
            this.uxResultsDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxResultsDataGridView.Name = "uxResultsDataGridView";
            this.uxResultsDataGridView.ReadOnly = true;
            this.uxResultsDataGridView.RowHeadersVisible = false;
            this.uxResultsDataGridView.RowHeadersWidth = 62;
            this.uxResultsDataGridView.RowTemplate.Height = 24;
            this.uxResultsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxResultsDataGridView.Size = new System.Drawing.Size(1317, 476);
            this.uxResultsDataGridView.TabIndex = 2;
            this.uxResultsDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxResultsDataGridView_CellContentClick);
            // 
            // nietProductieveDataTabPage
            // 
            this.nietProductieveDataTabPage.Controls.Add(this.nietProductieveResultsDataGridView);
            this.nietProductieveDataTabPage.Controls.Add(this.groupBox1);
            this.nietProductieveDataTabPage.Location = new System.Drawing.Point(4, 25);
            this.nietProductieveDataTabPage.Name = "nietProductieveDataTabPage";
            this.nietProductieveDataTabPage.Size = new System.Drawing.Size(1323, 596);
            this.nietProductieveDataTabPage.TabIndex = 8;
            this.nietProductieveDataTabPage.Text = "Niet productieve data";
            this.nietProductieveDataTabPage.UseVisualStyleBackColor = true;
            // 
            // nietProductieveResultsDataGridView
            // 
            this.nietProductieveResultsDataGridView.AllowUserToAddRows = false;
            this.nietProductieveResultsDataGridView.AllowUserToDeleteRows = false;
            this.nietProductieveResultsDataGridView.AllowUserToResizeRows = false;
            this.nietProductieveResultsDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.nietProductieveResultsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.nietProductieveResultsDataGridView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.nietProductieveResultsDataGridView.Location = new System.Drawing.Point(0, 120);
            this.nietProductieveResultsDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveResultsDataGridView.Name = "nietProductieveResultsDataGridView";
            this.nietProductieveResultsDataGridView.ReadOnly = true;
            this.nietProductieveResultsDataGridView.RowHeadersVisible = false;
            this.nietProductieveResultsDataGridView.RowHeadersWidth = 62;
            this.nietProductieveResultsDataGridView.RowTemplate.Height = 24;
            this.nietProductieveResultsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.nietProductieveResultsDataGridView.Size = new System.Drawing.Size(1323, 476);
            this.nietProductieveResultsDataGridView.TabIndex = 37;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nietProductieveDataToonButton);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.nietProductieveDataPerSoortRadioButton);
            this.groupBox1.Controls.Add(this.nietProductieveDataRegioStatuutComboBox);
            this.groupBox1.Controls.Add(this.nietProductieveDataPerSoortPerRegioStatuutRadioButton);
            this.groupBox1.Controls.Add(this.nietProductieveDataPerRegioStatuutRadioButton);
            this.groupBox1.Controls.Add(this.nietProductieveDataAllesRadioButton);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(1323, 108);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            // 
            // nietProductieveDataToonButton
            // 
            this.nietProductieveDataToonButton.Image = global::Sim4Tree.Properties.Resources.list_view;
            this.nietProductieveDataToonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nietProductieveDataToonButton.Location = new System.Drawing.Point(1205, 38);
            this.nietProductieveDataToonButton.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveDataToonButton.Name = "nietProductieveDataToonButton";
            this.nietProductieveDataToonButton.Size = new System.Drawing.Size(101, 36);
            this.nietProductieveDataToonButton.TabIndex = 46;
            this.nietProductieveDataToonButton.Text = "Toon data";
            this.nietProductieveDataToonButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nietProductieveDataToonButton.UseVisualStyleBackColor = true;
            this.nietProductieveDataToonButton.Click += new System.EventHandler(this.nietProductieveDataToonButton_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.nietProductieveDataSortListBox);
            this.panel3.Controls.Add(this.toolStrip1);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Location = new System.Drawing.Point(999, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(179, 105);
            this.panel3.TabIndex = 50;
            this.panel3.Visible = false;
            // 
            // nietProductieveDataSortListBox
            // 
            this.nietProductieveDataSortListBox.FormattingEnabled = true;
            this.nietProductieveDataSortListBox.ItemHeight = 16;
            this.nietProductieveDataSortListBox.Location = new System.Drawing.Point(10, 34);
            this.nietProductieveDataSortListBox.Name = "nietProductieveDataSortListBox";
            this.nietProductieveDataSortListBox.Size = new System.Drawing.Size(128, 36);
            this.nietProductieveDataSortListBox.TabIndex = 66;
            this.nietProductieveDataSortListBox.SelectedIndexChanged += new System.EventHandler(this.nietProductieveDataSortListBox_SelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(10, 10);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nietProductieveDataSortUpToolStripButton,
            this.nietProductieveDataSortDownToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(96, 16);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(80, 20);
            this.toolStrip1.TabIndex = 65;
            // 
            // nietProductieveDataSortUpToolStripButton
            // 
            this.nietProductieveDataSortUpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nietProductieveDataSortUpToolStripButton.Enabled = false;
            this.nietProductieveDataSortUpToolStripButton.Image = global::Sim4Tree.Properties.Resources.arrow_10pxl_up_green;
            this.nietProductieveDataSortUpToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.nietProductieveDataSortUpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nietProductieveDataSortUpToolStripButton.Name = "nietProductieveDataSortUpToolStripButton";
            this.nietProductieveDataSortUpToolStripButton.Size = new System.Drawing.Size(34, 15);
            this.nietProductieveDataSortUpToolStripButton.Text = "Sortering hoger niveau";
            this.nietProductieveDataSortUpToolStripButton.Click += new System.EventHandler(this.nietProductieveDataSortUpToolStripButton_Click);
            // 
            // nietProductieveDataSortDownToolStripButton
            // 
            this.nietProductieveDataSortDownToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nietProductieveDataSortDownToolStripButton.Enabled = false;
            this.nietProductieveDataSortDownToolStripButton.Image = global::Sim4Tree.Properties.Resources.arrow_10pxl_down_green;
            this.nietProductieveDataSortDownToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.nietProductieveDataSortDownToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nietProductieveDataSortDownToolStripButton.Name = "nietProductieveDataSortDownToolStripButton";
            this.nietProductieveDataSortDownToolStripButton.Size = new System.Drawing.Size(34, 15);
            this.nietProductieveDataSortDownToolStripButton.Text = "Sortering lager niveau";
            this.nietProductieveDataSortDownToolStripButton.Click += new System.EventHandler(this.nietProductieveDataSortDownToolStripButton_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 17);
            this.label10.TabIndex = 43;
            this.label10.Text = "Sorteren op:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.kostenEnBatenRadioButton);
            this.panel4.Controls.Add(this.nietProductieveDataEcoSysteemdienstenRadioButton);
            this.panel4.Location = new System.Drawing.Point(7, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(178, 104);
            this.panel4.TabIndex = 49;
            this.panel4.Visible = false;
            // 
            // kostenEnBatenRadioButton
            // 
            this.kostenEnBatenRadioButton.AutoSize = true;
            this.kostenEnBatenRadioButton.Location = new System.Drawing.Point(11, 40);
            this.kostenEnBatenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.kostenEnBatenRadioButton.Name = "kostenEnBatenRadioButton";
            this.kostenEnBatenRadioButton.Size = new System.Drawing.Size(137, 21);
            this.kostenEnBatenRadioButton.TabIndex = 49;
            this.kostenEnBatenRadioButton.Text = "Kosten en baten";
            this.kostenEnBatenRadioButton.UseVisualStyleBackColor = true;
            // 
            // nietProductieveDataEcoSysteemdienstenRadioButton
            // 
            this.nietProductieveDataEcoSysteemdienstenRadioButton.AutoSize = true;
            this.nietProductieveDataEcoSysteemdienstenRadioButton.Checked = true;
            this.nietProductieveDataEcoSysteemdienstenRadioButton.Location = new System.Drawing.Point(11, 16);
            this.nietProductieveDataEcoSysteemdienstenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveDataEcoSysteemdienstenRadioButton.Name = "nietProductieveDataEcoSysteemdienstenRadioButton";
            this.nietProductieveDataEcoSysteemdienstenRadioButton.Size = new System.Drawing.Size(163, 21);
            this.nietProductieveDataEcoSysteemdienstenRadioButton.TabIndex = 48;
            this.nietProductieveDataEcoSysteemdienstenRadioButton.TabStop = true;
            this.nietProductieveDataEcoSysteemdienstenRadioButton.Text = "Ecosysteemdiensten";
            this.nietProductieveDataEcoSysteemdienstenRadioButton.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.nietProductieveDataAlleTijdstappenRadioButton);
            this.panel5.Controls.Add(this.nietProductieveDataEindresultaatRadioButton);
            this.panel5.Location = new System.Drawing.Point(716, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(241, 104);
            this.panel5.TabIndex = 48;
            this.panel5.Visible = false;
            // 
            // nietProductieveDataAlleTijdstappenRadioButton
            // 
            this.nietProductieveDataAlleTijdstappenRadioButton.AutoSize = true;
            this.nietProductieveDataAlleTijdstappenRadioButton.Location = new System.Drawing.Point(7, 40);
            this.nietProductieveDataAlleTijdstappenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveDataAlleTijdstappenRadioButton.Name = "nietProductieveDataAlleTijdstappenRadioButton";
            this.nietProductieveDataAlleTijdstappenRadioButton.Size = new System.Drawing.Size(129, 21);
            this.nietProductieveDataAlleTijdstappenRadioButton.TabIndex = 49;
            this.nietProductieveDataAlleTijdstappenRadioButton.Text = "Alle tijdstappen";
            this.nietProductieveDataAlleTijdstappenRadioButton.UseVisualStyleBackColor = true;
            // 
            // nietProductieveDataEindresultaatRadioButton
            // 
            this.nietProductieveDataEindresultaatRadioButton.AutoSize = true;
            this.nietProductieveDataEindresultaatRadioButton.Checked = true;
            this.nietProductieveDataEindresultaatRadioButton.Location = new System.Drawing.Point(7, 16);
            this.nietProductieveDataEindresultaatRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveDataEindresultaatRadioButton.Name = "nietProductieveDataEindresultaatRadioButton";
            this.nietProductieveDataEindresultaatRadioButton.Size = new System.Drawing.Size(167, 21);
            this.nietProductieveDataEindresultaatRadioButton.TabIndex = 48;
            this.nietProductieveDataEindresultaatRadioButton.TabStop = true;
            this.nietProductieveDataEindresultaatRadioButton.Text = "Op de laatste tijdstap";
            this.nietProductieveDataEindresultaatRadioButton.UseVisualStyleBackColor = true;
            // 
            // nietProductieveDataPerSoortRadioButton
            // 
            this.nietProductieveDataPerSoortRadioButton.AutoSize = true;
            this.nietProductieveDataPerSoortRadioButton.Location = new System.Drawing.Point(240, 37);
            this.nietProductieveDataPerSoortRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveDataPerSoortRadioButton.Name = "nietProductieveDataPerSoortRadioButton";
            this.nietProductieveDataPerSoortRadioButton.Size = new System.Drawing.Size(126, 21);
            this.nietProductieveDataPerSoortRadioButton.TabIndex = 47;
            this.nietProductieveDataPerSoortRadioButton.Text = "Per boomsoort";
            this.nietProductieveDataPerSoortRadioButton.UseVisualStyleBackColor = true;
            this.nietProductieveDataPerSoortRadioButton.Visible = false;
            // 
            // nietProductieveDataRegioStatuutComboBox
            // 
            this.nietProductieveDataRegioStatuutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nietProductieveDataRegioStatuutComboBox.FormattingEnabled = true;
            this.nietProductieveDataRegioStatuutComboBox.Location = new System.Drawing.Point(484, 60);
            this.nietProductieveDataRegioStatuutComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveDataRegioStatuutComboBox.Name = "nietProductieveDataRegioStatuutComboBox";
            this.nietProductieveDataRegioStatuutComboBox.Size = new System.Drawing.Size(193, 24);
            this.nietProductieveDataRegioStatuutComboBox.TabIndex = 41;
            this.nietProductieveDataRegioStatuutComboBox.Visible = false;
            this.nietProductieveDataRegioStatuutComboBox.SelectedIndexChanged += new System.EventHandler(this.perRegioOfPerStatuutComboBox_SelectedIndexChanged);
            // 
            // nietProductieveDataPerSoortPerRegioStatuutRadioButton
            // 
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.AutoSize = true;
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.Location = new System.Drawing.Point(240, 83);
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.Name = "nietProductieveDataPerSoortPerRegioStatuutRadioButton";
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.Size = new System.Drawing.Size(235, 21);
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.TabIndex = 40;
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.Text = "Per soort en per regio of statuut";
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.UseVisualStyleBackColor = true;
            this.nietProductieveDataPerSoortPerRegioStatuutRadioButton.Visible = false;
            // 
            // nietProductieveDataPerRegioStatuutRadioButton
            // 
            this.nietProductieveDataPerRegioStatuutRadioButton.AutoSize = true;
            this.nietProductieveDataPerRegioStatuutRadioButton.Location = new System.Drawing.Point(240, 60);
            this.nietProductieveDataPerRegioStatuutRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveDataPerRegioStatuutRadioButton.Name = "nietProductieveDataPerRegioStatuutRadioButton";
            this.nietProductieveDataPerRegioStatuutRadioButton.Size = new System.Drawing.Size(179, 21);
            this.nietProductieveDataPerRegioStatuutRadioButton.TabIndex = 39;
            this.nietProductieveDataPerRegioStatuutRadioButton.Text = "Per regio of per statuut";
            this.nietProductieveDataPerRegioStatuutRadioButton.UseVisualStyleBackColor = true;
            this.nietProductieveDataPerRegioStatuutRadioButton.Visible = false;
            // 
            // nietProductieveDataAllesRadioButton
            // 
            this.nietProductieveDataAllesRadioButton.AutoSize = true;
            this.nietProductieveDataAllesRadioButton.Checked = true;
            this.nietProductieveDataAllesRadioButton.Location = new System.Drawing.Point(240, 14);
            this.nietProductieveDataAllesRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.nietProductieveDataAllesRadioButton.Name = "nietProductieveDataAllesRadioButton";
            this.nietProductieveDataAllesRadioButton.Size = new System.Drawing.Size(165, 21);
            this.nietProductieveDataAllesRadioButton.TabIndex = 16;
            this.nietProductieveDataAllesRadioButton.TabStop = true;
            this.nietProductieveDataAllesRadioButton.Text = "Voor het hele gebied";
            this.nietProductieveDataAllesRadioButton.UseVisualStyleBackColor = true;
            this.nietProductieveDataAllesRadioButton.Visible = false;
            this.nietProductieveDataAllesRadioButton.CheckedChanged += new System.EventHandler(this.voorHetHeleGebiedRadioButton_CheckedChanged);
            // 
            // uxGrafiekTabPage
            // 
            this.uxGrafiekTabPage.Controls.Add(this.uxGrafiekSplitContainer);
            this.uxGrafiekTabPage.Controls.Add(this.uxGrafiekGroupBox);
            this.uxGrafiekTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxGrafiekTabPage.Name = "uxGrafiekTabPage";
            this.uxGrafiekTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxGrafiekTabPage.Size = new System.Drawing.Size(1323, 596);
            this.uxGrafiekTabPage.TabIndex = 1;
            this.uxGrafiekTabPage.Text = "Grafieken";
            this.uxGrafiekTabPage.UseVisualStyleBackColor = true;
            // 
            // uxGrafiekSplitContainer
            // 
            this.uxGrafiekSplitContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxGrafiekSplitContainer.Location = new System.Drawing.Point(3, 151);
            this.uxGrafiekSplitContainer.Name = "uxGrafiekSplitContainer";
            // 
            // uxGrafiekSplitContainer.Panel1
            // 
            this.uxGrafiekSplitContainer.Panel1.Controls.Add(this.uxGrafiekResultsDataGridView);
            // 
            // uxGrafiekSplitContainer.Panel2
            // 
            this.uxGrafiekSplitContainer.Panel2.Controls.Add(this.uxGrafiekChart);
            this.uxGrafiekSplitContainer.Size = new System.Drawing.Size(1317, 442);
            this.uxGrafiekSplitContainer.SplitterDistance = 477;
            this.uxGrafiekSplitContainer.TabIndex = 37;
            // 
            // uxGrafiekResultsDataGridView
            // 
            this.uxGrafiekResultsDataGridView.AllowUserToAddRows = false;
            this.uxGrafiekResultsDataGridView.AllowUserToDeleteRows = false;
            this.uxGrafiekResultsDataGridView.AllowUserToResizeRows = false;
            this.uxGrafiekResultsDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.uxGrafiekResultsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxGrafiekResultsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxGrafiekResultsDataGridView.Location = new System.Drawing.Point(0, 0);
            this.uxGrafiekResultsDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekResultsDataGridView.Name = "uxGrafiekResultsDataGridView";
            this.uxGrafiekResultsDataGridView.ReadOnly = true;
            this.uxGrafiekResultsDataGridView.RowHeadersVisible = false;
            this.uxGrafiekResultsDataGridView.RowHeadersWidth = 62;
            this.uxGrafiekResultsDataGridView.RowTemplate.Height = 24;
            this.uxGrafiekResultsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxGrafiekResultsDataGridView.Size = new System.Drawing.Size(477, 442);
            this.uxGrafiekResultsDataGridView.TabIndex = 3;
            // 
            // uxGrafiekChart
            // 
            this.uxGrafiekChart.BackColor = System.Drawing.SystemColors.Control;
            this.uxGrafiekChart.BorderlineColor = System.Drawing.Color.Black;
            this.uxGrafiekChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((((((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.StaggeredLabels) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep45) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep90) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap)));
            chartArea1.AxisX.LabelStyle.TruncatedLabels = true;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            this.uxGrafiekChart.ChartAreas.Add(chartArea1);
            this.uxGrafiekChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BorderColor = System.Drawing.Color.Black;
            legend1.DockedToChartArea = "ChartArea1";
            legend1.IsDockedInsideChartArea = false;
            legend1.Name = "Legend1";
            legend1.TitleAlignment = System.Drawing.StringAlignment.Near;
            legend1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxGrafiekChart.Legends.Add(legend1);
            this.uxGrafiekChart.Location = new System.Drawing.Point(0, 0);
            this.uxGrafiekChart.Name = "uxGrafiekChart";
            this.uxGrafiekChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            this.uxGrafiekChart.Size = new System.Drawing.Size(836, 442);
            this.uxGrafiekChart.TabIndex = 27;
            this.uxGrafiekChart.Text = "Leeftijdsverdeling";
            title1.BorderWidth = 0;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline);
            title1.Name = "Title1";
            this.uxGrafiekChart.Titles.Add(title1);
            this.uxGrafiekChart.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.uxGrafiekChart_PrePaint);
            // 
            // uxGrafiekGroupBox
            // 
            this.uxGrafiekGroupBox.Controls.Add(this.rbtKostenBaten);
            this.uxGrafiekGroupBox.Controls.Add(this.rbtPerLeeftijdsklasse);
            this.uxGrafiekGroupBox.Controls.Add(this.rbtVolledigeBos);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekToonButton);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekVariabeleComboBox);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekRegioStatuutComboBox);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekTypeComboBox);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekFocusOpLabel);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekFocusRegioStatuutValueComboBox);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekFocusTijdstapComboBox);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekFocusSoortComboBox);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekSoortRadioButton);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekFocusRegioStatuutComboBox);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekDiameterklasseRadioButton);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekPerRegioStatuutRadioButton);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekFocusSoortLabel);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekFocusTijdstapLabel);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekFocusPerRegioStatuutLabel);
            this.uxGrafiekGroupBox.Controls.Add(this.label1);
            this.uxGrafiekGroupBox.Controls.Add(this.uxGrafiekTypeLabel);
            this.uxGrafiekGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxGrafiekGroupBox.Location = new System.Drawing.Point(3, 3);
            this.uxGrafiekGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekGroupBox.Name = "uxGrafiekGroupBox";
            this.uxGrafiekGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxGrafiekGroupBox.Size = new System.Drawing.Size(1317, 139);
            this.uxGrafiekGroupBox.TabIndex = 36;
            this.uxGrafiekGroupBox.TabStop = false;
            // 
            // rbtKostenBaten
            // 
            this.rbtKostenBaten.AutoSize = true;
            this.rbtKostenBaten.Location = new System.Drawing.Point(11, 118);
            this.rbtKostenBaten.Name = "rbtKostenBaten";
            this.rbtKostenBaten.Size = new System.Drawing.Size(118, 21);
            this.rbtKostenBaten.TabIndex = 62;
            this.rbtKostenBaten.TabStop = true;
            this.rbtKostenBaten.Text = "Kosten Baten";
            this.rbtKostenBaten.UseVisualStyleBackColor = true;
            this.rbtKostenBaten.Click += new System.EventHandler(this.RbtKostenBaten_Click);
            // 
            // rbtPerLeeftijdsklasse
            // 
            this.rbtPerLeeftijdsklasse.AutoSize = true;
            this.rbtPerLeeftijdsklasse.Location = new System.Drawing.Point(194, 93);
            this.rbtPerLeeftijdsklasse.Name = "rbtPerLeeftijdsklasse";
            this.rbtPerLeeftijdsklasse.Size = new System.Drawing.Size(147, 21);
            this.rbtPerLeeftijdsklasse.TabIndex = 61;
            this.rbtPerLeeftijdsklasse.TabStop = true;
            this.rbtPerLeeftijdsklasse.Text = "Per leeftijdsklasse";
            this.rbtPerLeeftijdsklasse.UseVisualStyleBackColor = true;
            this.rbtPerLeeftijdsklasse.Click += new System.EventHandler(this.uxGrafiekSoortRadioButton_Click);
            // 
            // rbtVolledigeBos
            // 
            this.rbtVolledigeBos.AutoSize = true;
            this.rbtVolledigeBos.Location = new System.Drawing.Point(194, 40);
            this.rbtVolledigeBos.Name = "rbtVolledigeBos";
            this.rbtVolledigeBos.Size = new System.Drawing.Size(118, 21);
            this.rbtVolledigeBos.TabIndex = 60;
            this.rbtVolledigeBos.TabStop = true;
            this.rbtVolledigeBos.Text = "Volledige bos";
            this.rbtVolledigeBos.UseVisualStyleBackColor = true;
            this.rbtVolledigeBos.Click += new System.EventHandler(this.uxGrafiekSoortRadioButton_Click);
            // 
            // uxGrafiekToonButton
            // 
            this.uxGrafiekToonButton.Image = global::Sim4Tree.Properties.Resources.graphhs;
            this.uxGrafiekToonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxGrafiekToonButton.Location = new System.Drawing.Point(1187, 52);
            this.uxGrafiekToonButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekToonButton.Name = "uxGrafiekToonButton";
            this.uxGrafiekToonButton.Size = new System.Drawing.Size(115, 36);
            this.uxGrafiekToonButton.TabIndex = 46;
            this.uxGrafiekToonButton.Text = "Toon grafiek";
            this.uxGrafiekToonButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxGrafiekToonButton.UseVisualStyleBackColor = true;
            this.uxGrafiekToonButton.Click += new System.EventHandler(this.uxGrafiekToonButton_Click);
            // 
            // uxGrafiekVariabeleComboBox
            // 
            this.uxGrafiekVariabeleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxGrafiekVariabeleComboBox.FormattingEnabled = true;
            this.uxGrafiekVariabeleComboBox.Location = new System.Drawing.Point(85, 13);
            this.uxGrafiekVariabeleComboBox.Name = "uxGrafiekVariabeleComboBox";
            this.uxGrafiekVariabeleComboBox.Size = new System.Drawing.Size(309, 24);
            this.uxGrafiekVariabeleComboBox.TabIndex = 57;
            this.uxGrafiekVariabeleComboBox.SelectedIndexChanged += new System.EventHandler(this.uxGrafiekVariabeleComboBox_SelectedIndexChanged);
            // 
            // uxGrafiekRegioStatuutComboBox
            // 
            this.uxGrafiekRegioStatuutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxGrafiekRegioStatuutComboBox.FormattingEnabled = true;
            this.uxGrafiekRegioStatuutComboBox.Location = new System.Drawing.Point(194, 67);
            this.uxGrafiekRegioStatuutComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekRegioStatuutComboBox.Name = "uxGrafiekRegioStatuutComboBox";
            this.uxGrafiekRegioStatuutComboBox.Size = new System.Drawing.Size(193, 24);
            this.uxGrafiekRegioStatuutComboBox.TabIndex = 59;
            this.uxGrafiekRegioStatuutComboBox.Visible = false;
            this.uxGrafiekRegioStatuutComboBox.SelectedIndexChanged += new System.EventHandler(this.uxDataRegioStatuutComboBox_SelectedIndexChanged);
            // 
            // uxGrafiekTypeComboBox
            // 
            this.uxGrafiekTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxGrafiekTypeComboBox.FormattingEnabled = true;
            this.uxGrafiekTypeComboBox.Items.AddRange(new object[] {
            "Staafdiagram",
            "Taartdiagram",
            "Lijndiagram",
            "Puntdiagram"});
            this.uxGrafiekTypeComboBox.Location = new System.Drawing.Point(1160, 13);
            this.uxGrafiekTypeComboBox.Name = "uxGrafiekTypeComboBox";
            this.uxGrafiekTypeComboBox.Size = new System.Drawing.Size(142, 24);
            this.uxGrafiekTypeComboBox.TabIndex = 55;
            this.uxGrafiekTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.uxGrafiekTypeComboBox_SelectedIndexChanged);
            // 
            // uxGrafiekFocusOpLabel
            // 
            this.uxGrafiekFocusOpLabel.AutoSize = true;
            this.uxGrafiekFocusOpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxGrafiekFocusOpLabel.Location = new System.Drawing.Point(491, 13);
            this.uxGrafiekFocusOpLabel.Name = "uxGrafiekFocusOpLabel";
            this.uxGrafiekFocusOpLabel.Size = new System.Drawing.Size(79, 20);
            this.uxGrafiekFocusOpLabel.TabIndex = 54;
            this.uxGrafiekFocusOpLabel.Text = "Focus op:";
            // 
            // uxGrafiekFocusRegioStatuutValueComboBox
            // 
            this.uxGrafiekFocusRegioStatuutValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxGrafiekFocusRegioStatuutValueComboBox.FormattingEnabled = true;
            this.uxGrafiekFocusRegioStatuutValueComboBox.Location = new System.Drawing.Point(648, 93);
            this.uxGrafiekFocusRegioStatuutValueComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekFocusRegioStatuutValueComboBox.Name = "uxGrafiekFocusRegioStatuutValueComboBox";
            this.uxGrafiekFocusRegioStatuutValueComboBox.Size = new System.Drawing.Size(416, 24);
            this.uxGrafiekFocusRegioStatuutValueComboBox.TabIndex = 53;
            this.uxGrafiekFocusRegioStatuutValueComboBox.Visible = false;
            this.uxGrafiekFocusRegioStatuutValueComboBox.SelectedIndexChanged += new System.EventHandler(this.uxGrafiekVariabeleComboBox_SelectedIndexChanged);
            // 
            // uxGrafiekFocusTijdstapComboBox
            // 
            this.uxGrafiekFocusTijdstapComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxGrafiekFocusTijdstapComboBox.FormattingEnabled = true;
            this.uxGrafiekFocusTijdstapComboBox.Location = new System.Drawing.Point(648, 40);
            this.uxGrafiekFocusTijdstapComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekFocusTijdstapComboBox.Name = "uxGrafiekFocusTijdstapComboBox";
            this.uxGrafiekFocusTijdstapComboBox.Size = new System.Drawing.Size(177, 24);
            this.uxGrafiekFocusTijdstapComboBox.TabIndex = 52;
            this.uxGrafiekFocusTijdstapComboBox.SelectedIndexChanged += new System.EventHandler(this.uxGrafiekVariabeleComboBox_SelectedIndexChanged);
            // 
            // uxGrafiekFocusSoortComboBox
            // 
            this.uxGrafiekFocusSoortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxGrafiekFocusSoortComboBox.FormattingEnabled = true;
            this.uxGrafiekFocusSoortComboBox.Location = new System.Drawing.Point(648, 13);
            this.uxGrafiekFocusSoortComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekFocusSoortComboBox.Name = "uxGrafiekFocusSoortComboBox";
            this.uxGrafiekFocusSoortComboBox.Size = new System.Drawing.Size(177, 24);
            this.uxGrafiekFocusSoortComboBox.TabIndex = 51;
            this.uxGrafiekFocusSoortComboBox.SelectedIndexChanged += new System.EventHandler(this.uxGrafiekVariabeleComboBox_SelectedIndexChanged);
            // 
            // uxGrafiekSoortRadioButton
            // 
            this.uxGrafiekSoortRadioButton.AutoSize = true;
            this.uxGrafiekSoortRadioButton.Checked = true;
            this.uxGrafiekSoortRadioButton.Location = new System.Drawing.Point(11, 40);
            this.uxGrafiekSoortRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekSoortRadioButton.Name = "uxGrafiekSoortRadioButton";
            this.uxGrafiekSoortRadioButton.Size = new System.Drawing.Size(91, 21);
            this.uxGrafiekSoortRadioButton.TabIndex = 47;
            this.uxGrafiekSoortRadioButton.TabStop = true;
            this.uxGrafiekSoortRadioButton.Text = "Per soort";
            this.uxGrafiekSoortRadioButton.UseVisualStyleBackColor = true;
            this.uxGrafiekSoortRadioButton.Click += new System.EventHandler(this.uxGrafiekSoortRadioButton_Click);
            // 
            // uxGrafiekFocusRegioStatuutComboBox
            // 
            this.uxGrafiekFocusRegioStatuutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxGrafiekFocusRegioStatuutComboBox.FormattingEnabled = true;
            this.uxGrafiekFocusRegioStatuutComboBox.Location = new System.Drawing.Point(648, 67);
            this.uxGrafiekFocusRegioStatuutComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekFocusRegioStatuutComboBox.Name = "uxGrafiekFocusRegioStatuutComboBox";
            this.uxGrafiekFocusRegioStatuutComboBox.Size = new System.Drawing.Size(177, 24);
            this.uxGrafiekFocusRegioStatuutComboBox.TabIndex = 41;
            this.uxGrafiekFocusRegioStatuutComboBox.SelectedIndexChanged += new System.EventHandler(this.uxGrafiekFocusRegioStatuutComboBox_SelectedIndexChanged);
            // 
            // uxGrafiekDiameterklasseRadioButton
            // 
            this.uxGrafiekDiameterklasseRadioButton.AutoSize = true;
            this.uxGrafiekDiameterklasseRadioButton.Location = new System.Drawing.Point(11, 93);
            this.uxGrafiekDiameterklasseRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekDiameterklasseRadioButton.Name = "uxGrafiekDiameterklasseRadioButton";
            this.uxGrafiekDiameterklasseRadioButton.Size = new System.Drawing.Size(154, 21);
            this.uxGrafiekDiameterklasseRadioButton.TabIndex = 40;
            this.uxGrafiekDiameterklasseRadioButton.Text = "Per diameterklasse";
            this.uxGrafiekDiameterklasseRadioButton.UseVisualStyleBackColor = true;
            this.uxGrafiekDiameterklasseRadioButton.Click += new System.EventHandler(this.uxGrafiekSoortRadioButton_Click);
            // 
            // uxGrafiekPerRegioStatuutRadioButton
            // 
            this.uxGrafiekPerRegioStatuutRadioButton.AutoSize = true;
            this.uxGrafiekPerRegioStatuutRadioButton.Location = new System.Drawing.Point(11, 67);
            this.uxGrafiekPerRegioStatuutRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxGrafiekPerRegioStatuutRadioButton.Name = "uxGrafiekPerRegioStatuutRadioButton";
            this.uxGrafiekPerRegioStatuutRadioButton.Size = new System.Drawing.Size(179, 21);
            this.uxGrafiekPerRegioStatuutRadioButton.TabIndex = 39;
            this.uxGrafiekPerRegioStatuutRadioButton.Text = "Per regio of per statuut";
            this.uxGrafiekPerRegioStatuutRadioButton.UseVisualStyleBackColor = true;
            this.uxGrafiekPerRegioStatuutRadioButton.Click += new System.EventHandler(this.uxGrafiekSoortRadioButton_Click);
            // 
            // uxGrafiekFocusSoortLabel
            // 
            this.uxGrafiekFocusSoortLabel.AutoSize = true;
            this.uxGrafiekFocusSoortLabel.Location = new System.Drawing.Point(601, 13);
            this.uxGrafiekFocusSoortLabel.Name = "uxGrafiekFocusSoortLabel";
            this.uxGrafiekFocusSoortLabel.Size = new System.Drawing.Size(46, 17);
            this.uxGrafiekFocusSoortLabel.TabIndex = 50;
            this.uxGrafiekFocusSoortLabel.Text = "Soort:";
            // 
            // uxGrafiekFocusTijdstapLabel
            // 
            this.uxGrafiekFocusTijdstapLabel.AutoSize = true;
            this.uxGrafiekFocusTijdstapLabel.Location = new System.Drawing.Point(491, 40);
            this.uxGrafiekFocusTijdstapLabel.Name = "uxGrafiekFocusTijdstapLabel";
            this.uxGrafiekFocusTijdstapLabel.Size = new System.Drawing.Size(156, 17);
            this.uxGrafiekFocusTijdstapLabel.TabIndex = 49;
            this.uxGrafiekFocusTijdstapLabel.Text = "Tijdstap in de simulatie:";
            // 
            // uxGrafiekFocusPerRegioStatuutLabel
            // 
            this.uxGrafiekFocusPerRegioStatuutLabel.Location = new System.Drawing.Point(458, 67);
            this.uxGrafiekFocusPerRegioStatuutLabel.Name = "uxGrafiekFocusPerRegioStatuutLabel";
            this.uxGrafiekFocusPerRegioStatuutLabel.Size = new System.Drawing.Size(189, 21);
            this.uxGrafiekFocusPerRegioStatuutLabel.TabIndex = 48;
            this.uxGrafiekFocusPerRegioStatuutLabel.Text = "Regio of statuut:";
            this.uxGrafiekFocusPerRegioStatuutLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 17);
            this.label1.TabIndex = 58;
            this.label1.Text = "Variabele:";
            // 
            // uxGrafiekTypeLabel
            // 
            this.uxGrafiekTypeLabel.AutoSize = true;
            this.uxGrafiekTypeLabel.Location = new System.Drawing.Point(1076, 13);
            this.uxGrafiekTypeLabel.Name = "uxGrafiekTypeLabel";
            this.uxGrafiekTypeLabel.Size = new System.Drawing.Size(85, 17);
            this.uxGrafiekTypeLabel.TabIndex = 56;
            this.uxGrafiekTypeLabel.Text = "Grafiektype:";
            // 
            // uxKaartTabPage
            // 
            this.uxKaartTabPage.Controls.Add(this.uxKaartSplitContainer);
            this.uxKaartTabPage.Controls.Add(this.uxKaartGroupBox);
            this.uxKaartTabPage.Controls.Add(this.uxKaartTabNietActiefLabel);
            this.uxKaartTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxKaartTabPage.Name = "uxKaartTabPage";
            this.uxKaartTabPage.Size = new System.Drawing.Size(1323, 596);
            this.uxKaartTabPage.TabIndex = 2;
            this.uxKaartTabPage.Text = "Kaarten";
            this.uxKaartTabPage.UseVisualStyleBackColor = true;
            // 
            // uxKaartSplitContainer
            // 
            this.uxKaartSplitContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxKaartSplitContainer.Location = new System.Drawing.Point(0, 108);
            this.uxKaartSplitContainer.Name = "uxKaartSplitContainer";
            // 
            // uxKaartSplitContainer.Panel1
            // 
            this.uxKaartSplitContainer.Panel1.Controls.Add(this.uxMainLegend);
            this.uxKaartSplitContainer.Panel1.Controls.Add(this.uxMapToolStrip);
            // 
            // uxKaartSplitContainer.Panel2
            // 
            this.uxKaartSplitContainer.Panel2.Controls.Add(this.uxMainMap);
            this.uxKaartSplitContainer.Size = new System.Drawing.Size(1323, 488);
            this.uxKaartSplitContainer.SplitterDistance = 278;
            this.uxKaartSplitContainer.TabIndex = 38;
            // 
            // uxMainLegend
            // 
            this.uxMainLegend.BackColor = System.Drawing.Color.White;
            this.uxMainLegend.ControlRectangle = new System.Drawing.Rectangle(0, 0, 278, 454);
            this.uxMainLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxMainLegend.DocumentRectangle = new System.Drawing.Rectangle(0, 0, 187, 428);
            this.uxMainLegend.HorizontalScrollEnabled = false;
            this.uxMainLegend.Indentation = 30;
            this.uxMainLegend.IsInitialized = false;
            this.uxMainLegend.Location = new System.Drawing.Point(0, 34);
            this.uxMainLegend.MinimumSize = new System.Drawing.Size(5, 5);
            this.uxMainLegend.Name = "uxMainLegend";
            this.uxMainLegend.ProgressHandler = null;
            this.uxMainLegend.ResetOnResize = false;
            this.uxMainLegend.SelectionFontColor = System.Drawing.Color.Black;
            this.uxMainLegend.SelectionHighlight = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.uxMainLegend.Size = new System.Drawing.Size(278, 454);
            this.uxMainLegend.TabIndex = 6;
            this.uxMainLegend.Text = "legend1";
            this.uxMainLegend.VerticalScrollEnabled = true;
            // 
            // uxMapToolStrip
            // 
            this.uxMapToolStrip.BackColor = System.Drawing.Color.White;
            this.uxMapToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxMapToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.uxMapToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxPanToolStripButton,
            this.toolStripSeparator1,
            this.uxZoomInToolStripButton,
            this.uxZoomOutToolStripButton,
            this.uxZoomFullExtentToolStripButton,
            this.uxZoomLastToolStripButton,
            this.toolStripSeparator2,
            this.uxIdentifyToolStripButton,
            this.toolStripSeparator3,
            this.uxAddLayerToolStripButton,
            this.toolStripSeparator4,
            this.uxMapPrintToolStripButton,
            this.toolStripButton1});
            this.uxMapToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.uxMapToolStrip.Location = new System.Drawing.Point(0, 0);
            this.uxMapToolStrip.Name = "uxMapToolStrip";
            this.uxMapToolStrip.Size = new System.Drawing.Size(278, 33);
            this.uxMapToolStrip.TabIndex = 40;
            // 
            // uxPanToolStripButton
            // 
            this.uxPanToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxPanToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxPanToolStripButton.Image")));
            this.uxPanToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxPanToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxPanToolStripButton.Name = "uxPanToolStripButton";
            this.uxPanToolStripButton.Size = new System.Drawing.Size(34, 28);
            this.uxPanToolStripButton.Text = "Kaart verschuiven";
            this.uxPanToolStripButton.Click += new System.EventHandler(this.uxPanToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // uxZoomInToolStripButton
            // 
            this.uxZoomInToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxZoomInToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxZoomInToolStripButton.Image")));
            this.uxZoomInToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxZoomInToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxZoomInToolStripButton.Name = "uxZoomInToolStripButton";
            this.uxZoomInToolStripButton.Size = new System.Drawing.Size(34, 28);
            this.uxZoomInToolStripButton.Text = "Inzoomen";
            this.uxZoomInToolStripButton.Click += new System.EventHandler(this.uxPanToolStripButton_Click);
            // 
            // uxZoomOutToolStripButton
            // 
            this.uxZoomOutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxZoomOutToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxZoomOutToolStripButton.Image")));
            this.uxZoomOutToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxZoomOutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxZoomOutToolStripButton.Name = "uxZoomOutToolStripButton";
            this.uxZoomOutToolStripButton.Size = new System.Drawing.Size(34, 28);
            this.uxZoomOutToolStripButton.Text = "Uitzoomen";
            this.uxZoomOutToolStripButton.Click += new System.EventHandler(this.uxPanToolStripButton_Click);
            // 
            // uxZoomFullExtentToolStripButton
            // 
            this.uxZoomFullExtentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxZoomFullExtentToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxZoomFullExtentToolStripButton.Image")));
            this.uxZoomFullExtentToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxZoomFullExtentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxZoomFullExtentToolStripButton.Name = "uxZoomFullExtentToolStripButton";
            this.uxZoomFullExtentToolStripButton.Size = new System.Drawing.Size(34, 28);
            this.uxZoomFullExtentToolStripButton.Text = "Volledig uitzoomen";
            this.uxZoomFullExtentToolStripButton.Click += new System.EventHandler(this.uxPanToolStripButton_Click);
            // 
            // uxZoomLastToolStripButton
            // 
            this.uxZoomLastToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxZoomLastToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxZoomLastToolStripButton.Image")));
            this.uxZoomLastToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxZoomLastToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxZoomLastToolStripButton.Name = "uxZoomLastToolStripButton";
            this.uxZoomLastToolStripButton.Size = new System.Drawing.Size(34, 28);
            this.uxZoomLastToolStripButton.Text = "Vorig zoomniveau";
            this.uxZoomLastToolStripButton.Click += new System.EventHandler(this.uxPanToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 33);
            // 
            // uxIdentifyToolStripButton
            // 
            this.uxIdentifyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxIdentifyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxIdentifyToolStripButton.Image")));
            this.uxIdentifyToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxIdentifyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxIdentifyToolStripButton.Name = "uxIdentifyToolStripButton";
            this.uxIdentifyToolStripButton.Size = new System.Drawing.Size(34, 28);
            this.uxIdentifyToolStripButton.Text = "Object(en) identificeren";
            this.uxIdentifyToolStripButton.Click += new System.EventHandler(this.uxPanToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 33);
            // 
            // uxAddLayerToolStripButton
            // 
            this.uxAddLayerToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxAddLayerToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxAddLayerToolStripButton.Image")));
            this.uxAddLayerToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxAddLayerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAddLayerToolStripButton.Name = "uxAddLayerToolStripButton";
            this.uxAddLayerToolStripButton.Size = new System.Drawing.Size(34, 22);
            this.uxAddLayerToolStripButton.Text = "Eigen kaartbestand toevoegen";
            this.uxAddLayerToolStripButton.Click += new System.EventHandler(this.uxAddLayerToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // uxMapPrintToolStripButton
            // 
            this.uxMapPrintToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxMapPrintToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uxMapPrintToolStripButton.Image")));
            this.uxMapPrintToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxMapPrintToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxMapPrintToolStripButton.Name = "uxMapPrintToolStripButton";
            this.uxMapPrintToolStripButton.Size = new System.Drawing.Size(34, 26);
            this.uxMapPrintToolStripButton.Text = "Kaart afdrukken";
            this.uxMapPrintToolStripButton.Click += new System.EventHandler(this.uxMapPrintToolStripButton_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(34, 28);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // uxMainMap
            // 
            this.uxMainMap.AllowDrop = true;
            this.uxMainMap.BackColor = System.Drawing.Color.White;
            this.uxMainMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxMainMap.CollectAfterDraw = false;
            this.uxMainMap.CollisionDetection = false;
            this.uxMainMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxMainMap.ExtendBuffer = false;
            this.uxMainMap.FunctionMode = DotSpatial.Controls.FunctionMode.None;
            this.uxMainMap.IsBusy = false;
            this.uxMainMap.IsZoomedToMaxExtent = false;
            this.uxMainMap.Legend = this.uxMainLegend;
            this.uxMainMap.Location = new System.Drawing.Point(0, 0);
            this.uxMainMap.Name = "uxMainMap";
            this.uxMainMap.ProgressHandler = null;
            this.uxMainMap.ProjectionModeDefine = DotSpatial.Controls.ActionMode.Prompt;
            this.uxMainMap.ProjectionModeReproject = DotSpatial.Controls.ActionMode.Prompt;
            this.uxMainMap.RedrawLayersWhileResizing = false;
            this.uxMainMap.SelectionEnabled = true;
            this.uxMainMap.Size = new System.Drawing.Size(1041, 488);
            this.uxMainMap.TabIndex = 7;
            this.uxMainMap.ZoomOutFartherThanMaxExtent = false;
            // 
            // uxKaartGroupBox
            // 
            this.uxKaartGroupBox.Controls.Add(this.uxKaartFocusPanel);
            this.uxKaartGroupBox.Controls.Add(this.uxKaartToonButton);
            this.uxKaartGroupBox.Controls.Add(this.uxKaartAantalKlassenNumericUpDown);
            this.uxKaartGroupBox.Controls.Add(this.uxLabelsFontButton);
            this.uxKaartGroupBox.Controls.Add(this.uxKaartAantalKlassenLabel);
            this.uxKaartGroupBox.Controls.Add(this.uxKaartToonLabelsCheckBox);
            this.uxKaartGroupBox.Controls.Add(this.uxKaartBasislaagComboBox);
            this.uxKaartGroupBox.Controls.Add(this.label7);
            this.uxKaartGroupBox.Controls.Add(this.uxKaartVariabeleComboBox);
            this.uxKaartGroupBox.Controls.Add(this.uxKaartTijdstapComboBox);
            this.uxKaartGroupBox.Controls.Add(this.label4);
            this.uxKaartGroupBox.Controls.Add(this.label6);
            this.uxKaartGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxKaartGroupBox.Location = new System.Drawing.Point(0, 0);
            this.uxKaartGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxKaartGroupBox.Name = "uxKaartGroupBox";
            this.uxKaartGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxKaartGroupBox.Size = new System.Drawing.Size(1323, 104);
            this.uxKaartGroupBox.TabIndex = 37;
            this.uxKaartGroupBox.TabStop = false;
            // 
            // uxKaartFocusPanel
            // 
            this.uxKaartFocusPanel.Controls.Add(this.uxKaartFocusOpLabel);
            this.uxKaartFocusPanel.Controls.Add(this.uxKaartFocusRegioStatuutValueComboBox);
            this.uxKaartFocusPanel.Controls.Add(this.uxKaartFocusSoortComboBox);
            this.uxKaartFocusPanel.Controls.Add(this.uxKaartFocusRegioStatuutComboBox);
            this.uxKaartFocusPanel.Controls.Add(this.label3);
            this.uxKaartFocusPanel.Controls.Add(this.uxKaartFocusPerRegioStatuutLabel);
            this.uxKaartFocusPanel.Location = new System.Drawing.Point(440, 0);
            this.uxKaartFocusPanel.Name = "uxKaartFocusPanel";
            this.uxKaartFocusPanel.Size = new System.Drawing.Size(657, 100);
            this.uxKaartFocusPanel.TabIndex = 66;
            // 
            // uxKaartFocusOpLabel
            // 
            this.uxKaartFocusOpLabel.AutoSize = true;
            this.uxKaartFocusOpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxKaartFocusOpLabel.Location = new System.Drawing.Point(76, 13);
            this.uxKaartFocusOpLabel.Name = "uxKaartFocusOpLabel";
            this.uxKaartFocusOpLabel.Size = new System.Drawing.Size(79, 20);
            this.uxKaartFocusOpLabel.TabIndex = 54;
            this.uxKaartFocusOpLabel.Text = "Focus op:";
            // 
            // uxKaartFocusRegioStatuutValueComboBox
            // 
            this.uxKaartFocusRegioStatuutValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxKaartFocusRegioStatuutValueComboBox.FormattingEnabled = true;
            this.uxKaartFocusRegioStatuutValueComboBox.Location = new System.Drawing.Point(233, 69);
            this.uxKaartFocusRegioStatuutValueComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxKaartFocusRegioStatuutValueComboBox.Name = "uxKaartFocusRegioStatuutValueComboBox";
            this.uxKaartFocusRegioStatuutValueComboBox.Size = new System.Drawing.Size(416, 24);
            this.uxKaartFocusRegioStatuutValueComboBox.TabIndex = 53;
            this.uxKaartFocusRegioStatuutValueComboBox.Visible = false;
            // 
            // uxKaartFocusSoortComboBox
            // 
            this.uxKaartFocusSoortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxKaartFocusSoortComboBox.FormattingEnabled = true;
            this.uxKaartFocusSoortComboBox.Location = new System.Drawing.Point(233, 13);
            this.uxKaartFocusSoortComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxKaartFocusSoortComboBox.Name = "uxKaartFocusSoortComboBox";
            this.uxKaartFocusSoortComboBox.Size = new System.Drawing.Size(177, 24);
            this.uxKaartFocusSoortComboBox.TabIndex = 51;
            this.uxKaartFocusSoortComboBox.SelectedIndexChanged += new System.EventHandler(this.uxKaartBasislaagComboBox_SelectedIndexChanged);
            // 
            // uxKaartFocusRegioStatuutComboBox
            // 
            this.uxKaartFocusRegioStatuutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxKaartFocusRegioStatuutComboBox.FormattingEnabled = true;
            this.uxKaartFocusRegioStatuutComboBox.Location = new System.Drawing.Point(233, 43);
            this.uxKaartFocusRegioStatuutComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxKaartFocusRegioStatuutComboBox.Name = "uxKaartFocusRegioStatuutComboBox";
            this.uxKaartFocusRegioStatuutComboBox.Size = new System.Drawing.Size(177, 24);
            this.uxKaartFocusRegioStatuutComboBox.TabIndex = 41;
            this.uxKaartFocusRegioStatuutComboBox.SelectedIndexChanged += new System.EventHandler(this.uxGrafiekFocusRegioStatuutComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(186, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 17);
            this.label3.TabIndex = 50;
            this.label3.Text = "Soort:";
            // 
            // uxKaartFocusPerRegioStatuutLabel
            // 
            this.uxKaartFocusPerRegioStatuutLabel.Location = new System.Drawing.Point(16, 43);
            this.uxKaartFocusPerRegioStatuutLabel.Name = "uxKaartFocusPerRegioStatuutLabel";
            this.uxKaartFocusPerRegioStatuutLabel.Size = new System.Drawing.Size(216, 24);
            this.uxKaartFocusPerRegioStatuutLabel.TabIndex = 48;
            this.uxKaartFocusPerRegioStatuutLabel.Text = "Regio of statuut:";
            this.uxKaartFocusPerRegioStatuutLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // uxKaartToonButton
            // 
            this.uxKaartToonButton.Image = ((System.Drawing.Image)(resources.GetObject("uxKaartToonButton.Image")));
            this.uxKaartToonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxKaartToonButton.Location = new System.Drawing.Point(1198, 36);
            this.uxKaartToonButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxKaartToonButton.Name = "uxKaartToonButton";
            this.uxKaartToonButton.Size = new System.Drawing.Size(108, 36);
            this.uxKaartToonButton.TabIndex = 61;
            this.uxKaartToonButton.Text = "Toon kaart";
            this.uxKaartToonButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxKaartToonButton.UseVisualStyleBackColor = true;
            this.uxKaartToonButton.Click += new System.EventHandler(this.uxKaartToonButton_Click);
            // 
            // uxKaartAantalKlassenNumericUpDown
            // 
            this.uxKaartAantalKlassenNumericUpDown.Location = new System.Drawing.Point(398, 46);
            this.uxKaartAantalKlassenNumericUpDown.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxKaartAantalKlassenNumericUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.uxKaartAantalKlassenNumericUpDown.Name = "uxKaartAantalKlassenNumericUpDown";
            this.uxKaartAantalKlassenNumericUpDown.Size = new System.Drawing.Size(36, 23);
            this.uxKaartAantalKlassenNumericUpDown.TabIndex = 65;
            this.uxKaartAantalKlassenNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.uxKaartAantalKlassenNumericUpDown.ValueChanged += new System.EventHandler(this.uxKaartBasislaagComboBox_SelectedIndexChanged);
            // 
            // uxLabelsFontButton
            // 
            this.uxLabelsFontButton.Image = global::Sim4Tree.Properties.Resources.font;
            this.uxLabelsFontButton.Location = new System.Drawing.Point(398, 13);
            this.uxLabelsFontButton.Name = "uxLabelsFontButton";
            this.uxLabelsFontButton.Size = new System.Drawing.Size(25, 24);
            this.uxLabelsFontButton.TabIndex = 63;
            this.uxLabelsFontButton.UseVisualStyleBackColor = true;
            this.uxLabelsFontButton.Click += new System.EventHandler(this.uxLabelsFontButton_Click);
            // 
            // uxKaartAantalKlassenLabel
            // 
            this.uxKaartAantalKlassenLabel.AutoSize = true;
            this.uxKaartAantalKlassenLabel.Location = new System.Drawing.Point(291, 46);
            this.uxKaartAantalKlassenLabel.Name = "uxKaartAantalKlassenLabel";
            this.uxKaartAantalKlassenLabel.Size = new System.Drawing.Size(104, 17);
            this.uxKaartAantalKlassenLabel.TabIndex = 64;
            this.uxKaartAantalKlassenLabel.Text = "Aantal klassen:";
            // 
            // uxKaartToonLabelsCheckBox
            // 
            this.uxKaartToonLabelsCheckBox.AutoSize = true;
            this.uxKaartToonLabelsCheckBox.Location = new System.Drawing.Point(294, 13);
            this.uxKaartToonLabelsCheckBox.Name = "uxKaartToonLabelsCheckBox";
            this.uxKaartToonLabelsCheckBox.Size = new System.Drawing.Size(108, 21);
            this.uxKaartToonLabelsCheckBox.TabIndex = 62;
            this.uxKaartToonLabelsCheckBox.Text = "Toon labels";
            this.uxKaartToonLabelsCheckBox.UseVisualStyleBackColor = true;
            this.uxKaartToonLabelsCheckBox.Click += new System.EventHandler(this.uxKaartToonLabelsCheckBox_Click);
            // 
            // uxKaartBasislaagComboBox
            // 
            this.uxKaartBasislaagComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxKaartBasislaagComboBox.FormattingEnabled = true;
            this.uxKaartBasislaagComboBox.Location = new System.Drawing.Point(83, 13);
            this.uxKaartBasislaagComboBox.Name = "uxKaartBasislaagComboBox";
            this.uxKaartBasislaagComboBox.Size = new System.Drawing.Size(195, 24);
            this.uxKaartBasislaagComboBox.TabIndex = 59;
            this.uxKaartBasislaagComboBox.SelectedIndexChanged += new System.EventHandler(this.uxKaartBasislaagComboBox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 17);
            this.label7.TabIndex = 60;
            this.label7.Text = "Basislaag:";
            // 
            // uxKaartVariabeleComboBox
            // 
            this.uxKaartVariabeleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxKaartVariabeleComboBox.FormattingEnabled = true;
            this.uxKaartVariabeleComboBox.Location = new System.Drawing.Point(83, 43);
            this.uxKaartVariabeleComboBox.Name = "uxKaartVariabeleComboBox";
            this.uxKaartVariabeleComboBox.Size = new System.Drawing.Size(195, 24);
            this.uxKaartVariabeleComboBox.TabIndex = 57;
            this.uxKaartVariabeleComboBox.SelectedIndexChanged += new System.EventHandler(this.uxKaartVariabeleComboBox_SelectedIndexChanged);
            // 
            // uxKaartTijdstapComboBox
            // 
            this.uxKaartTijdstapComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxKaartTijdstapComboBox.FormattingEnabled = true;
            this.uxKaartTijdstapComboBox.Location = new System.Drawing.Point(83, 73);
            this.uxKaartTijdstapComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxKaartTijdstapComboBox.Name = "uxKaartTijdstapComboBox";
            this.uxKaartTijdstapComboBox.Size = new System.Drawing.Size(195, 24);
            this.uxKaartTijdstapComboBox.TabIndex = 52;
            this.uxKaartTijdstapComboBox.SelectedIndexChanged += new System.EventHandler(this.uxKaartBasislaagComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 17);
            this.label4.TabIndex = 49;
            this.label4.Text = "Tijdstap:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 17);
            this.label6.TabIndex = 58;
            this.label6.Text = "Variabele:";
            // 
            // uxKaartTabNietActiefLabel
            // 
            this.uxKaartTabNietActiefLabel.AutoSize = true;
            this.uxKaartTabNietActiefLabel.Location = new System.Drawing.Point(12, 14);
            this.uxKaartTabNietActiefLabel.Name = "uxKaartTabNietActiefLabel";
            this.uxKaartTabNietActiefLabel.Size = new System.Drawing.Size(180, 17);
            this.uxKaartTabNietActiefLabel.TabIndex = 61;
            this.uxKaartTabNietActiefLabel.Text = "Geen kaarten beschikbaar.";
            this.uxKaartTabNietActiefLabel.Visible = false;
            // 
            // uxCDBTabPage
            // 
            this.uxCDBTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxCDBTabPage.Controls.Add(this.uxCDBGroupBox);
            this.uxCDBTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxCDBTabPage.Name = "uxCDBTabPage";
            this.uxCDBTabPage.Size = new System.Drawing.Size(1323, 596);
            this.uxCDBTabPage.TabIndex = 4;
            this.uxCDBTabPage.Text = "CDB";
            // 
            // uxCDBGroupBox
            // 
            this.uxCDBGroupBox.Controls.Add(this.uxCDBGebiedsdekkendToegepastPictureBox);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBGebiedsdekkendToegepastLabel);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBWettelijkToegepastLabel);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBWettelijkToegepastPictureBox);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBNietGebiedsdekkendToegepastRedenLabel);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBNietGebiedsdekkendToegepastRedenTextBox);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBNietWettelijkToegepastRedenLabel);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBPictureBox);
            this.uxCDBGroupBox.Controls.Add(this.uxCDBNietWettelijkToegepastRedenTextBox);
            this.uxCDBGroupBox.Location = new System.Drawing.Point(9, 8);
            this.uxCDBGroupBox.Name = "uxCDBGroupBox";
            this.uxCDBGroupBox.Size = new System.Drawing.Size(1305, 580);
            this.uxCDBGroupBox.TabIndex = 1;
            this.uxCDBGroupBox.TabStop = false;
            this.uxCDBGroupBox.Text = "Criteria Duurzaam Bosbeheer (CDB)";
            // 
            // uxCDBGebiedsdekkendToegepastPictureBox
            // 
            this.uxCDBGebiedsdekkendToegepastPictureBox.Location = new System.Drawing.Point(17, 242);
            this.uxCDBGebiedsdekkendToegepastPictureBox.Name = "uxCDBGebiedsdekkendToegepastPictureBox";
            this.uxCDBGebiedsdekkendToegepastPictureBox.Size = new System.Drawing.Size(24, 24);
            this.uxCDBGebiedsdekkendToegepastPictureBox.TabIndex = 86;
            this.uxCDBGebiedsdekkendToegepastPictureBox.TabStop = false;
            // 
            // uxCDBGebiedsdekkendToegepastLabel
            // 
            this.uxCDBGebiedsdekkendToegepastLabel.AutoSize = true;
            this.uxCDBGebiedsdekkendToegepastLabel.Location = new System.Drawing.Point(45, 249);
            this.uxCDBGebiedsdekkendToegepastLabel.Name = "uxCDBGebiedsdekkendToegepastLabel";
            this.uxCDBGebiedsdekkendToegepastLabel.Size = new System.Drawing.Size(283, 17);
            this.uxCDBGebiedsdekkendToegepastLabel.TabIndex = 85;
            this.uxCDBGebiedsdekkendToegepastLabel.Text = "De CDB worden gebiedsdekkend toegepast";
            // 
            // uxCDBWettelijkToegepastLabel
            // 
            this.uxCDBWettelijkToegepastLabel.AutoSize = true;
            this.uxCDBWettelijkToegepastLabel.Location = new System.Drawing.Point(45, 36);
            this.uxCDBWettelijkToegepastLabel.Name = "uxCDBWettelijkToegepastLabel";
            this.uxCDBWettelijkToegepastLabel.Size = new System.Drawing.Size(422, 17);
            this.uxCDBWettelijkToegepastLabel.TabIndex = 84;
            this.uxCDBWettelijkToegepastLabel.Text = "De CDB worden toegepast binnen hun wettelijk toepassingsbereik";
            // 
            // uxCDBWettelijkToegepastPictureBox
            // 
            this.uxCDBWettelijkToegepastPictureBox.Location = new System.Drawing.Point(14, 34);
            this.uxCDBWettelijkToegepastPictureBox.Name = "uxCDBWettelijkToegepastPictureBox";
            this.uxCDBWettelijkToegepastPictureBox.Size = new System.Drawing.Size(24, 24);
            this.uxCDBWettelijkToegepastPictureBox.TabIndex = 83;
            this.uxCDBWettelijkToegepastPictureBox.TabStop = false;
            // 
            // uxCDBNietGebiedsdekkendToegepastRedenLabel
            // 
            this.uxCDBNietGebiedsdekkendToegepastRedenLabel.AutoSize = true;
            this.uxCDBNietGebiedsdekkendToegepastRedenLabel.Location = new System.Drawing.Point(17, 275);
            this.uxCDBNietGebiedsdekkendToegepastRedenLabel.Name = "uxCDBNietGebiedsdekkendToegepastRedenLabel";
            this.uxCDBNietGebiedsdekkendToegepastRedenLabel.Size = new System.Drawing.Size(127, 17);
            this.uxCDBNietGebiedsdekkendToegepastRedenLabel.TabIndex = 82;
            this.uxCDBNietGebiedsdekkendToegepastRedenLabel.Text = "Zo niet, reden(en):";
            // 
            // uxCDBNietGebiedsdekkendToegepastRedenTextBox
            // 
            this.uxCDBNietGebiedsdekkendToegepastRedenTextBox.BackColor = System.Drawing.Color.White;
            this.uxCDBNietGebiedsdekkendToegepastRedenTextBox.Location = new System.Drawing.Point(17, 295);
            this.uxCDBNietGebiedsdekkendToegepastRedenTextBox.Multiline = true;
            this.uxCDBNietGebiedsdekkendToegepastRedenTextBox.Name = "uxCDBNietGebiedsdekkendToegepastRedenTextBox";
            this.uxCDBNietGebiedsdekkendToegepastRedenTextBox.ReadOnly = true;
            this.uxCDBNietGebiedsdekkendToegepastRedenTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxCDBNietGebiedsdekkendToegepastRedenTextBox.Size = new System.Drawing.Size(1276, 115);
            this.uxCDBNietGebiedsdekkendToegepastRedenTextBox.TabIndex = 81;
            // 
            // uxCDBNietWettelijkToegepastRedenLabel
            // 
            this.uxCDBNietWettelijkToegepastRedenLabel.AutoSize = true;
            this.uxCDBNietWettelijkToegepastRedenLabel.Location = new System.Drawing.Point(14, 64);
            this.uxCDBNietWettelijkToegepastRedenLabel.Name = "uxCDBNietWettelijkToegepastRedenLabel";
            this.uxCDBNietWettelijkToegepastRedenLabel.Size = new System.Drawing.Size(127, 17);
            this.uxCDBNietWettelijkToegepastRedenLabel.TabIndex = 79;
            this.uxCDBNietWettelijkToegepastRedenLabel.Text = "Zo niet, reden(en):";
            // 
            // uxCDBPictureBox
            // 
            this.uxCDBPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.uxCDBPictureBox.Image = global::Sim4Tree.Properties.Resources.info11x11;
            this.uxCDBPictureBox.Location = new System.Drawing.Point(250, 2);
            this.uxCDBPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.uxCDBPictureBox.Name = "uxCDBPictureBox";
            this.uxCDBPictureBox.Size = new System.Drawing.Size(16, 15);
            this.uxCDBPictureBox.TabIndex = 78;
            this.uxCDBPictureBox.TabStop = false;
            // 
            // uxCDBNietWettelijkToegepastRedenTextBox
            // 
            this.uxCDBNietWettelijkToegepastRedenTextBox.BackColor = System.Drawing.Color.White;
            this.uxCDBNietWettelijkToegepastRedenTextBox.Location = new System.Drawing.Point(14, 84);
            this.uxCDBNietWettelijkToegepastRedenTextBox.Multiline = true;
            this.uxCDBNietWettelijkToegepastRedenTextBox.Name = "uxCDBNietWettelijkToegepastRedenTextBox";
            this.uxCDBNietWettelijkToegepastRedenTextBox.ReadOnly = true;
            this.uxCDBNietWettelijkToegepastRedenTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxCDBNietWettelijkToegepastRedenTextBox.Size = new System.Drawing.Size(1276, 115);
            this.uxCDBNietWettelijkToegepastRedenTextBox.TabIndex = 1;
            // 
            // uxGelijkTabPage
            // 
            this.uxGelijkTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxGelijkTabPage.Controls.Add(this.uxGelijkResultsDataGridView);
            this.uxGelijkTabPage.Controls.Add(this.uxGelijkGroupBox);
            this.uxGelijkTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxGelijkTabPage.Name = "uxGelijkTabPage";
            this.uxGelijkTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxGelijkTabPage.Size = new System.Drawing.Size(1323, 596);
            this.uxGelijkTabPage.TabIndex = 6;
            this.uxGelijkTabPage.Text = "Gelijkmatigheidsvariabelen";
            // 
            // uxGelijkResultsDataGridView
            // 
            this.uxGelijkResultsDataGridView.AllowUserToAddRows = false;
            this.uxGelijkResultsDataGridView.AllowUserToDeleteRows = false;
            this.uxGelijkResultsDataGridView.AllowUserToResizeRows = false;
            this.uxGelijkResultsDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.uxGelijkResultsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxGelijkResultsDataGridView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxGelijkResultsDataGridView.Location = new System.Drawing.Point(3, 97);
            this.uxGelijkResultsDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxGelijkResultsDataGridView.Name = "uxGelijkResultsDataGridView";
            this.uxGelijkResultsDataGridView.ReadOnly = true;
            this.uxGelijkResultsDataGridView.RowHeadersVisible = false;
            this.uxGelijkResultsDataGridView.RowHeadersWidth = 62;
            this.uxGelijkResultsDataGridView.RowTemplate.Height = 24;
            this.uxGelijkResultsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxGelijkResultsDataGridView.Size = new System.Drawing.Size(1317, 496);
            this.uxGelijkResultsDataGridView.TabIndex = 39;
            // 
            // uxGelijkGroupBox
            // 
            this.uxGelijkGroupBox.Controls.Add(this.uxGelijkAllesRadioButton);
            this.uxGelijkGroupBox.Controls.Add(this.uxGelijkPerSoortRadioButton);
            this.uxGelijkGroupBox.Controls.Add(this.uxGelijkRegioStatuutComboBox);
            this.uxGelijkGroupBox.Controls.Add(this.uxGelijkPerRegioStatuutRadioButton);
            this.uxGelijkGroupBox.Controls.Add(this.uxGelijkToonButton);
            this.uxGelijkGroupBox.Controls.Add(this.uxGelijkVariabeleComboBox);
            this.uxGelijkGroupBox.Controls.Add(this.label12);
            this.uxGelijkGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxGelijkGroupBox.Location = new System.Drawing.Point(3, 3);
            this.uxGelijkGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGelijkGroupBox.Name = "uxGelijkGroupBox";
            this.uxGelijkGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxGelijkGroupBox.Size = new System.Drawing.Size(1317, 89);
            this.uxGelijkGroupBox.TabIndex = 38;
            this.uxGelijkGroupBox.TabStop = false;
            // 
            // uxGelijkAllesRadioButton
            // 
            this.uxGelijkAllesRadioButton.AutoSize = true;
            this.uxGelijkAllesRadioButton.Checked = true;
            this.uxGelijkAllesRadioButton.Location = new System.Drawing.Point(474, 13);
            this.uxGelijkAllesRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxGelijkAllesRadioButton.Name = "uxGelijkAllesRadioButton";
            this.uxGelijkAllesRadioButton.Size = new System.Drawing.Size(165, 21);
            this.uxGelijkAllesRadioButton.TabIndex = 65;
            this.uxGelijkAllesRadioButton.TabStop = true;
            this.uxGelijkAllesRadioButton.Text = "Voor het hele gebied";
            this.uxGelijkAllesRadioButton.UseVisualStyleBackColor = true;
            this.uxGelijkAllesRadioButton.CheckedChanged += new System.EventHandler(this.uxGelijkAllesRadioButton_CheckedChanged);
            // 
            // uxGelijkPerSoortRadioButton
            // 
            this.uxGelijkPerSoortRadioButton.AutoSize = true;
            this.uxGelijkPerSoortRadioButton.Location = new System.Drawing.Point(474, 36);
            this.uxGelijkPerSoortRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxGelijkPerSoortRadioButton.Name = "uxGelijkPerSoortRadioButton";
            this.uxGelijkPerSoortRadioButton.Size = new System.Drawing.Size(126, 21);
            this.uxGelijkPerSoortRadioButton.TabIndex = 64;
            this.uxGelijkPerSoortRadioButton.Text = "Per boomsoort";
            this.uxGelijkPerSoortRadioButton.UseVisualStyleBackColor = true;
            this.uxGelijkPerSoortRadioButton.CheckedChanged += new System.EventHandler(this.uxGelijkAllesRadioButton_CheckedChanged);
            // 
            // uxGelijkRegioStatuutComboBox
            // 
            this.uxGelijkRegioStatuutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxGelijkRegioStatuutComboBox.FormattingEnabled = true;
            this.uxGelijkRegioStatuutComboBox.Location = new System.Drawing.Point(652, 59);
            this.uxGelijkRegioStatuutComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGelijkRegioStatuutComboBox.Name = "uxGelijkRegioStatuutComboBox";
            this.uxGelijkRegioStatuutComboBox.Size = new System.Drawing.Size(193, 24);
            this.uxGelijkRegioStatuutComboBox.TabIndex = 63;
            this.uxGelijkRegioStatuutComboBox.Visible = false;
            this.uxGelijkRegioStatuutComboBox.SelectedIndexChanged += new System.EventHandler(this.uxDataRegioStatuutComboBox_SelectedIndexChanged);
            // 
            // uxGelijkPerRegioStatuutRadioButton
            // 
            this.uxGelijkPerRegioStatuutRadioButton.AutoSize = true;
            this.uxGelijkPerRegioStatuutRadioButton.Location = new System.Drawing.Point(474, 59);
            this.uxGelijkPerRegioStatuutRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxGelijkPerRegioStatuutRadioButton.Name = "uxGelijkPerRegioStatuutRadioButton";
            this.uxGelijkPerRegioStatuutRadioButton.Size = new System.Drawing.Size(179, 21);
            this.uxGelijkPerRegioStatuutRadioButton.TabIndex = 62;
            this.uxGelijkPerRegioStatuutRadioButton.Text = "Per regio of per statuut";
            this.uxGelijkPerRegioStatuutRadioButton.UseVisualStyleBackColor = true;
            this.uxGelijkPerRegioStatuutRadioButton.CheckedChanged += new System.EventHandler(this.uxGelijkAllesRadioButton_CheckedChanged);
            // 
            // uxGelijkToonButton
            // 
            this.uxGelijkToonButton.Image = global::Sim4Tree.Properties.Resources.list_view;
            this.uxGelijkToonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxGelijkToonButton.Location = new System.Drawing.Point(894, 28);
            this.uxGelijkToonButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxGelijkToonButton.Name = "uxGelijkToonButton";
            this.uxGelijkToonButton.Size = new System.Drawing.Size(101, 36);
            this.uxGelijkToonButton.TabIndex = 61;
            this.uxGelijkToonButton.Text = "Toon data";
            this.uxGelijkToonButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxGelijkToonButton.UseVisualStyleBackColor = true;
            this.uxGelijkToonButton.Click += new System.EventHandler(this.uxGelijkToonButton_Click);
            // 
            // uxGelijkVariabeleComboBox
            // 
            this.uxGelijkVariabeleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxGelijkVariabeleComboBox.FormattingEnabled = true;
            this.uxGelijkVariabeleComboBox.Location = new System.Drawing.Point(83, 15);
            this.uxGelijkVariabeleComboBox.Name = "uxGelijkVariabeleComboBox";
            this.uxGelijkVariabeleComboBox.Size = new System.Drawing.Size(361, 24);
            this.uxGelijkVariabeleComboBox.TabIndex = 57;
            this.uxGelijkVariabeleComboBox.SelectedIndexChanged += new System.EventHandler(this.uxGelijkVariabeleComboBox_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 17);
            this.label12.TabIndex = 58;
            this.label12.Text = "Variabele:";
            // 
            // uxNPHTabPage
            // 
            this.uxNPHTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxNPHTabPage.Controls.Add(this.uxNPHtoekennenCheckBox);
            this.uxNPHTabPage.Controls.Add(this.uxNPHGroupBox);
            this.uxNPHTabPage.Controls.Add(this.uxOverzichtGroupBox);
            this.uxNPHTabPage.Controls.Add(this.uxRestrictionCheckBox);
            this.uxNPHTabPage.Controls.Add(this.uxRestrictionGroupBox);
            this.uxNPHTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxNPHTabPage.Name = "uxNPHTabPage";
            this.uxNPHTabPage.Size = new System.Drawing.Size(1323, 596);
            this.uxNPHTabPage.TabIndex = 7;
            this.uxNPHTabPage.Text = "NPH overzicht";
            // 
            // uxNPHtoekennenCheckBox
            // 
            this.uxNPHtoekennenCheckBox.AutoSize = true;
            this.uxNPHtoekennenCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxNPHtoekennenCheckBox.Location = new System.Drawing.Point(15, 15);
            this.uxNPHtoekennenCheckBox.Name = "uxNPHtoekennenCheckBox";
            this.uxNPHtoekennenCheckBox.Size = new System.Drawing.Size(338, 24);
            this.uxNPHtoekennenCheckBox.TabIndex = 23;
            this.uxNPHtoekennenCheckBox.TabStop = false;
            this.uxNPHtoekennenCheckBox.Text = "Niet-productief hooghout (NPH) toegekend";
            this.uxNPHtoekennenCheckBox.UseVisualStyleBackColor = true;
            this.uxNPHtoekennenCheckBox.Click += new System.EventHandler(this.uxNPHtoekennenCheckBox_Click);
            // 
            // uxNPHGroupBox
            // 
            this.uxNPHGroupBox.Controls.Add(this.label2);
            this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppZonderNPHTextBox);
            this.uxNPHGroupBox.Controls.Add(this.label5);
            this.uxNPHGroupBox.Controls.Add(this.label8);
            this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppNPHTextBox);
            this.uxNPHGroupBox.Controls.Add(this.label9);
            this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppEchtBosUitleg);
            this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppEchtBosLabel2);
            this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppEchtBosTextBox);
            this.uxNPHGroupBox.Controls.Add(this.uxTotaalOppEchtBosLabel);
            this.uxNPHGroupBox.Controls.Add(this.uxNPHinputDataGridView);
            this.uxNPHGroupBox.Location = new System.Drawing.Point(14, 38);
            this.uxNPHGroupBox.Name = "uxNPHGroupBox";
            this.uxNPHGroupBox.Size = new System.Drawing.Size(653, 508);
            this.uxNPHGroupBox.TabIndex = 22;
            this.uxNPHGroupBox.TabStop = false;
            this.uxNPHGroupBox.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(304, 477);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 17);
            this.label2.TabIndex = 31;
            this.label2.Text = "ha";
            // 
            // uxTotaalOppZonderNPHTextBox
            // 
            this.uxTotaalOppZonderNPHTextBox.Location = new System.Drawing.Point(225, 477);
            this.uxTotaalOppZonderNPHTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTotaalOppZonderNPHTextBox.Name = "uxTotaalOppZonderNPHTextBox";
            this.uxTotaalOppZonderNPHTextBox.ReadOnly = true;
            this.uxTotaalOppZonderNPHTextBox.Size = new System.Drawing.Size(75, 23);
            this.uxTotaalOppZonderNPHTextBox.TabIndex = 30;
            this.uxTotaalOppZonderNPHTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 477);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(212, 17);
            this.label5.TabIndex = 29;
            this.label5.Text = "Aantal hectare bos zonder NPH:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(304, 451);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 17);
            this.label8.TabIndex = 28;
            this.label8.Text = "ha";
            // 
            // uxTotaalOppNPHTextBox
            // 
            this.uxTotaalOppNPHTextBox.Location = new System.Drawing.Point(225, 451);
            this.uxTotaalOppNPHTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTotaalOppNPHTextBox.Name = "uxTotaalOppNPHTextBox";
            this.uxTotaalOppNPHTextBox.ReadOnly = true;
            this.uxTotaalOppNPHTextBox.Size = new System.Drawing.Size(75, 23);
            this.uxTotaalOppNPHTextBox.TabIndex = 27;
            this.uxTotaalOppNPHTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(44, 451);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(180, 17);
            this.label9.TabIndex = 26;
            this.label9.Text = "Totaal aantal hectare NPH:";
            // 
            // uxTotaalOppEchtBosUitleg
            // 
            this.uxTotaalOppEchtBosUitleg.AutoSize = true;
            this.uxTotaalOppEchtBosUitleg.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxTotaalOppEchtBosUitleg.Location = new System.Drawing.Point(331, 427);
            this.uxTotaalOppEchtBosUitleg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppEchtBosUitleg.Name = "uxTotaalOppEchtBosUitleg";
            this.uxTotaalOppEchtBosUitleg.Size = new System.Drawing.Size(243, 15);
            this.uxTotaalOppEchtBosUitleg.TabIndex = 25;
            this.uxTotaalOppEchtBosUitleg.Text = "(waters, open plekken... niet meegerekend)";
            // 
            // uxTotaalOppEchtBosLabel2
            // 
            this.uxTotaalOppEchtBosLabel2.AutoSize = true;
            this.uxTotaalOppEchtBosLabel2.Location = new System.Drawing.Point(304, 425);
            this.uxTotaalOppEchtBosLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppEchtBosLabel2.Name = "uxTotaalOppEchtBosLabel2";
            this.uxTotaalOppEchtBosLabel2.Size = new System.Drawing.Size(24, 17);
            this.uxTotaalOppEchtBosLabel2.TabIndex = 24;
            this.uxTotaalOppEchtBosLabel2.Text = "ha";
            // 
            // uxTotaalOppEchtBosTextBox
            // 
            this.uxTotaalOppEchtBosTextBox.Location = new System.Drawing.Point(225, 425);
            this.uxTotaalOppEchtBosTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTotaalOppEchtBosTextBox.Name = "uxTotaalOppEchtBosTextBox";
            this.uxTotaalOppEchtBosTextBox.ReadOnly = true;
            this.uxTotaalOppEchtBosTextBox.Size = new System.Drawing.Size(75, 23);
            this.uxTotaalOppEchtBosTextBox.TabIndex = 23;
            this.uxTotaalOppEchtBosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxTotaalOppEchtBosLabel
            // 
            this.uxTotaalOppEchtBosLabel.AutoSize = true;
            this.uxTotaalOppEchtBosLabel.Location = new System.Drawing.Point(50, 425);
            this.uxTotaalOppEchtBosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxTotaalOppEchtBosLabel.Name = "uxTotaalOppEchtBosLabel";
            this.uxTotaalOppEchtBosLabel.Size = new System.Drawing.Size(174, 17);
            this.uxTotaalOppEchtBosLabel.TabIndex = 22;
            this.uxTotaalOppEchtBosLabel.Text = "Totaal aantal hectare bos:";
            // 
            // uxNPHinputDataGridView
            // 
            this.uxNPHinputDataGridView.AllowUserToAddRows = false;
            this.uxNPHinputDataGridView.AllowUserToDeleteRows = false;
            this.uxNPHinputDataGridView.AllowUserToResizeRows = false;
            this.uxNPHinputDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxNPHinputDataGridView.Location = new System.Drawing.Point(12, 20);
            this.uxNPHinputDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxNPHinputDataGridView.MultiSelect = false;
            this.uxNPHinputDataGridView.Name = "uxNPHinputDataGridView";
            this.uxNPHinputDataGridView.ReadOnly = true;
            this.uxNPHinputDataGridView.RowHeadersVisible = false;
            this.uxNPHinputDataGridView.RowHeadersWidth = 62;
            this.uxNPHinputDataGridView.RowTemplate.Height = 24;
            this.uxNPHinputDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.uxNPHinputDataGridView.Size = new System.Drawing.Size(629, 392);
            this.uxNPHinputDataGridView.TabIndex = 19;
            // 
            // uxOverzichtGroupBox
            // 
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel4);
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel5);
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel6);
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel6_sub);
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel7);
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel8);
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel9_1);
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel9_2);
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel9_3);
            this.uxOverzichtGroupBox.Controls.Add(this.RestrictieLabel9_4);
            this.uxOverzichtGroupBox.Controls.Add(this.uxRestrictieOppTextBox3);
            this.uxOverzichtGroupBox.Controls.Add(this.uxRestrictieOppTextBox4);
            this.uxOverzichtGroupBox.Controls.Add(this.uxRestrictieOppTextBox5);
            this.uxOverzichtGroupBox.Controls.Add(this.uxRestrictieOppTextBox6);
            this.uxOverzichtGroupBox.Location = new System.Drawing.Point(691, 212);
            this.uxOverzichtGroupBox.Name = "uxOverzichtGroupBox";
            this.uxOverzichtGroupBox.Size = new System.Drawing.Size(583, 238);
            this.uxOverzichtGroupBox.TabIndex = 20;
            this.uxOverzichtGroupBox.TabStop = false;
            this.uxOverzichtGroupBox.Visible = false;
            // 
            // RestrictieLabel4
            // 
            this.RestrictieLabel4.AutoSize = true;
            this.RestrictieLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RestrictieLabel4.Location = new System.Drawing.Point(7, 28);
            this.RestrictieLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel4.Name = "RestrictieLabel4";
            this.RestrictieLabel4.Size = new System.Drawing.Size(441, 20);
            this.RestrictieLabel4.TabIndex = 24;
            this.RestrictieLabel4.Text = "Overzicht bosoppervlakte (NPH en oogstrestrictie E1):";
            // 
            // RestrictieLabel5
            // 
            this.RestrictieLabel5.AutoSize = true;
            this.RestrictieLabel5.Location = new System.Drawing.Point(122, 73);
            this.RestrictieLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel5.Name = "RestrictieLabel5";
            this.RestrictieLabel5.Size = new System.Drawing.Size(174, 17);
            this.RestrictieLabel5.TabIndex = 22;
            this.RestrictieLabel5.Text = "Totaal aantal hectare bos:";
            // 
            // RestrictieLabel6
            // 
            this.RestrictieLabel6.AutoSize = true;
            this.RestrictieLabel6.Location = new System.Drawing.Point(116, 101);
            this.RestrictieLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel6.Name = "RestrictieLabel6";
            this.RestrictieLabel6.Size = new System.Drawing.Size(180, 17);
            this.RestrictieLabel6.TabIndex = 22;
            this.RestrictieLabel6.Text = "Totaal aantal hectare NPH:";
            // 
            // RestrictieLabel6_sub
            // 
            this.RestrictieLabel6_sub.AutoSize = true;
            this.RestrictieLabel6_sub.Location = new System.Drawing.Point(411, 101);
            this.RestrictieLabel6_sub.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel6_sub.Name = "RestrictieLabel6_sub";
            this.RestrictieLabel6_sub.Size = new System.Drawing.Size(161, 17);
            this.RestrictieLabel6_sub.TabIndex = 22;
            this.RestrictieLabel6_sub.Text = "(gebruiker gedefinieerd)";
            // 
            // RestrictieLabel7
            // 
            this.RestrictieLabel7.AutoSize = true;
            this.RestrictieLabel7.Location = new System.Drawing.Point(35, 129);
            this.RestrictieLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel7.Name = "RestrictieLabel7";
            this.RestrictieLabel7.Size = new System.Drawing.Size(261, 17);
            this.RestrictieLabel7.TabIndex = 22;
            this.RestrictieLabel7.Text = "Totaal aantal hectare oogstrestrictie E1:";
            // 
            // RestrictieLabel8
            // 
            this.RestrictieLabel8.AutoSize = true;
            this.RestrictieLabel8.Location = new System.Drawing.Point(18, 157);
            this.RestrictieLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel8.Name = "RestrictieLabel8";
            this.RestrictieLabel8.Size = new System.Drawing.Size(278, 17);
            this.RestrictieLabel8.TabIndex = 22;
            this.RestrictieLabel8.Text = "Totaal aantal hectare productief hooghout:";
            // 
            // RestrictieLabel9_1
            // 
            this.RestrictieLabel9_1.AutoSize = true;
            this.RestrictieLabel9_1.Location = new System.Drawing.Point(383, 73);
            this.RestrictieLabel9_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel9_1.Name = "RestrictieLabel9_1";
            this.RestrictieLabel9_1.Size = new System.Drawing.Size(24, 17);
            this.RestrictieLabel9_1.TabIndex = 22;
            this.RestrictieLabel9_1.Text = "ha";
            // 
            // RestrictieLabel9_2
            // 
            this.RestrictieLabel9_2.AutoSize = true;
            this.RestrictieLabel9_2.Location = new System.Drawing.Point(383, 157);
            this.RestrictieLabel9_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel9_2.Name = "RestrictieLabel9_2";
            this.RestrictieLabel9_2.Size = new System.Drawing.Size(24, 17);
            this.RestrictieLabel9_2.TabIndex = 22;
            this.RestrictieLabel9_2.Text = "ha";
            // 
            // RestrictieLabel9_3
            // 
            this.RestrictieLabel9_3.AutoSize = true;
            this.RestrictieLabel9_3.Location = new System.Drawing.Point(383, 101);
            this.RestrictieLabel9_3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel9_3.Name = "RestrictieLabel9_3";
            this.RestrictieLabel9_3.Size = new System.Drawing.Size(24, 17);
            this.RestrictieLabel9_3.TabIndex = 22;
            this.RestrictieLabel9_3.Text = "ha";
            // 
            // RestrictieLabel9_4
            // 
            this.RestrictieLabel9_4.AutoSize = true;
            this.RestrictieLabel9_4.Location = new System.Drawing.Point(383, 129);
            this.RestrictieLabel9_4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel9_4.Name = "RestrictieLabel9_4";
            this.RestrictieLabel9_4.Size = new System.Drawing.Size(24, 17);
            this.RestrictieLabel9_4.TabIndex = 22;
            this.RestrictieLabel9_4.Text = "ha";
            // 
            // uxRestrictieOppTextBox3
            // 
            this.uxRestrictieOppTextBox3.Location = new System.Drawing.Point(304, 70);
            this.uxRestrictieOppTextBox3.Margin = new System.Windows.Forms.Padding(4);
            this.uxRestrictieOppTextBox3.Name = "uxRestrictieOppTextBox3";
            this.uxRestrictieOppTextBox3.ReadOnly = true;
            this.uxRestrictieOppTextBox3.Size = new System.Drawing.Size(75, 23);
            this.uxRestrictieOppTextBox3.TabIndex = 23;
            this.uxRestrictieOppTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxRestrictieOppTextBox4
            // 
            this.uxRestrictieOppTextBox4.Location = new System.Drawing.Point(304, 98);
            this.uxRestrictieOppTextBox4.Margin = new System.Windows.Forms.Padding(4);
            this.uxRestrictieOppTextBox4.Name = "uxRestrictieOppTextBox4";
            this.uxRestrictieOppTextBox4.ReadOnly = true;
            this.uxRestrictieOppTextBox4.Size = new System.Drawing.Size(75, 23);
            this.uxRestrictieOppTextBox4.TabIndex = 23;
            this.uxRestrictieOppTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxRestrictieOppTextBox5
            // 
            this.uxRestrictieOppTextBox5.Location = new System.Drawing.Point(304, 126);
            this.uxRestrictieOppTextBox5.Margin = new System.Windows.Forms.Padding(4);
            this.uxRestrictieOppTextBox5.Name = "uxRestrictieOppTextBox5";
            this.uxRestrictieOppTextBox5.ReadOnly = true;
            this.uxRestrictieOppTextBox5.Size = new System.Drawing.Size(75, 23);
            this.uxRestrictieOppTextBox5.TabIndex = 23;
            this.uxRestrictieOppTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxRestrictieOppTextBox6
            // 
            this.uxRestrictieOppTextBox6.Location = new System.Drawing.Point(304, 154);
            this.uxRestrictieOppTextBox6.Margin = new System.Windows.Forms.Padding(4);
            this.uxRestrictieOppTextBox6.Name = "uxRestrictieOppTextBox6";
            this.uxRestrictieOppTextBox6.ReadOnly = true;
            this.uxRestrictieOppTextBox6.Size = new System.Drawing.Size(75, 23);
            this.uxRestrictieOppTextBox6.TabIndex = 23;
            this.uxRestrictieOppTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxRestrictionCheckBox
            // 
            this.uxRestrictionCheckBox.AutoSize = true;
            this.uxRestrictionCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxRestrictionCheckBox.Location = new System.Drawing.Point(691, 15);
            this.uxRestrictionCheckBox.Name = "uxRestrictionCheckBox";
            this.uxRestrictionCheckBox.Size = new System.Drawing.Size(297, 24);
            this.uxRestrictionCheckBox.TabIndex = 23;
            this.uxRestrictionCheckBox.TabStop = false;
            this.uxRestrictionCheckBox.Text = "Oppervlakte onder oogstrestrictie E1:";
            this.uxRestrictionCheckBox.UseVisualStyleBackColor = true;
            // 
            // uxRestrictionGroupBox
            // 
            this.uxRestrictionGroupBox.Controls.Add(this.RestrictieLabel1);
            this.uxRestrictionGroupBox.Controls.Add(this.uxRestrictieOppTextBox1);
            this.uxRestrictionGroupBox.Controls.Add(this.RestrictieLabel2);
            this.uxRestrictionGroupBox.Controls.Add(this.uxRestrictieOppTextBox2);
            this.uxRestrictionGroupBox.Controls.Add(this.RestrictieLabel3);
            this.uxRestrictionGroupBox.Location = new System.Drawing.Point(691, 38);
            this.uxRestrictionGroupBox.Name = "uxRestrictionGroupBox";
            this.uxRestrictionGroupBox.Size = new System.Drawing.Size(583, 158);
            this.uxRestrictionGroupBox.TabIndex = 20;
            this.uxRestrictionGroupBox.TabStop = false;
            this.uxRestrictionGroupBox.Visible = false;
            // 
            // RestrictieLabel1
            // 
            this.RestrictieLabel1.AutoSize = true;
            this.RestrictieLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RestrictieLabel1.Location = new System.Drawing.Point(7, 19);
            this.RestrictieLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel1.Name = "RestrictieLabel1";
            this.RestrictieLabel1.Size = new System.Drawing.Size(308, 20);
            this.RestrictieLabel1.TabIndex = 24;
            this.RestrictieLabel1.Text = "Oppervlakte onder oogstrestrictie E1:";
            // 
            // uxRestrictieOppTextBox1
            // 
            this.uxRestrictieOppTextBox1.Location = new System.Drawing.Point(61, 66);
            this.uxRestrictieOppTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.uxRestrictieOppTextBox1.Name = "uxRestrictieOppTextBox1";
            this.uxRestrictieOppTextBox1.ReadOnly = true;
            this.uxRestrictieOppTextBox1.Size = new System.Drawing.Size(75, 23);
            this.uxRestrictieOppTextBox1.TabIndex = 23;
            this.uxRestrictieOppTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RestrictieLabel2
            // 
            this.RestrictieLabel2.AutoSize = true;
            this.RestrictieLabel2.Location = new System.Drawing.Point(144, 69);
            this.RestrictieLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel2.Name = "RestrictieLabel2";
            this.RestrictieLabel2.Size = new System.Drawing.Size(188, 17);
            this.RestrictieLabel2.TabIndex = 24;
            this.RestrictieLabel2.Text = "ha (integrale bosreservaten)";
            // 
            // uxRestrictieOppTextBox2
            // 
            this.uxRestrictieOppTextBox2.Location = new System.Drawing.Point(61, 97);
            this.uxRestrictieOppTextBox2.Margin = new System.Windows.Forms.Padding(4);
            this.uxRestrictieOppTextBox2.Name = "uxRestrictieOppTextBox2";
            this.uxRestrictieOppTextBox2.ReadOnly = true;
            this.uxRestrictieOppTextBox2.Size = new System.Drawing.Size(75, 23);
            this.uxRestrictieOppTextBox2.TabIndex = 23;
            this.uxRestrictieOppTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RestrictieLabel3
            // 
            this.RestrictieLabel3.AutoSize = true;
            this.RestrictieLabel3.Location = new System.Drawing.Point(144, 100);
            this.RestrictieLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RestrictieLabel3.Name = "RestrictieLabel3";
            this.RestrictieLabel3.Size = new System.Drawing.Size(236, 17);
            this.RestrictieLabel3.TabIndex = 24;
            this.RestrictieLabel3.Text = "ha (bossen gevoelig aan exploitatie)";
            // 
            // uxKostenBatenBedragenTabPage
            // 
            this.uxKostenBatenBedragenTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.uxKostenBatenBedragenTabPage.Controls.Add(this.uxKostenBatenBedragenGroupBox);
            this.uxKostenBatenBedragenTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxKostenBatenBedragenTabPage.Name = "uxKostenBatenBedragenTabPage";
            this.uxKostenBatenBedragenTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxKostenBatenBedragenTabPage.Size = new System.Drawing.Size(1323, 596);
            this.uxKostenBatenBedragenTabPage.TabIndex = 5;
            this.uxKostenBatenBedragenTabPage.Text = "Kosten-baten bedragen";
            // 
            // uxKostenBatenBedragenGroupBox
            // 
            this.uxKostenBatenBedragenGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxKostenBatenBedragenGroupBox.Controls.Add(this.uxKostenBatenBedragenTextBox);
            this.uxKostenBatenBedragenGroupBox.Location = new System.Drawing.Point(9, 8);
            this.uxKostenBatenBedragenGroupBox.Name = "uxKostenBatenBedragenGroupBox";
            this.uxKostenBatenBedragenGroupBox.Size = new System.Drawing.Size(1305, 581);
            this.uxKostenBatenBedragenGroupBox.TabIndex = 1;
            this.uxKostenBatenBedragenGroupBox.TabStop = false;
            this.uxKostenBatenBedragenGroupBox.Text = "Overzicht bedragen kosten en baten";
            // 
            // uxKostenBatenBedragenTextBox
            // 
            this.uxKostenBatenBedragenTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxKostenBatenBedragenTextBox.Font = new System.Drawing.Font("Courier New", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxKostenBatenBedragenTextBox.Location = new System.Drawing.Point(9, 22);
            this.uxKostenBatenBedragenTextBox.Multiline = true;
            this.uxKostenBatenBedragenTextBox.Name = "uxKostenBatenBedragenTextBox";
            this.uxKostenBatenBedragenTextBox.ReadOnly = true;
            this.uxKostenBatenBedragenTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxKostenBatenBedragenTextBox.Size = new System.Drawing.Size(1285, 550);
            this.uxKostenBatenBedragenTextBox.TabIndex = 5;
            // 
            // uxUitlegTabPage
            // 
            this.uxUitlegTabPage.Controls.Add(this.uxBetekenisVariabelenGroupBox);
            this.uxUitlegTabPage.Location = new System.Drawing.Point(4, 25);
            this.uxUitlegTabPage.Name = "uxUitlegTabPage";
            this.uxUitlegTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxUitlegTabPage.Size = new System.Drawing.Size(1323, 596);
            this.uxUitlegTabPage.TabIndex = 3;
            this.uxUitlegTabPage.Text = "Uitleg";
            this.uxUitlegTabPage.UseVisualStyleBackColor = true;
            // 
            // uxBetekenisVariabelenGroupBox
            // 
            this.uxBetekenisVariabelenGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxBetekenisVariabelenGroupBox.Controls.Add(this.uxBetekenisVariabelenDataGridView);
            this.uxBetekenisVariabelenGroupBox.Location = new System.Drawing.Point(13, 10);
            this.uxBetekenisVariabelenGroupBox.Name = "uxBetekenisVariabelenGroupBox";
            this.uxBetekenisVariabelenGroupBox.Size = new System.Drawing.Size(1304, 556);
            this.uxBetekenisVariabelenGroupBox.TabIndex = 0;
            this.uxBetekenisVariabelenGroupBox.TabStop = false;
            this.uxBetekenisVariabelenGroupBox.Text = "Betekenis variabelen";
            // 
            // uxBetekenisVariabelenDataGridView
            // 
            this.uxBetekenisVariabelenDataGridView.AllowUserToAddRows = false;
            this.uxBetekenisVariabelenDataGridView.AllowUserToDeleteRows = false;
            this.uxBetekenisVariabelenDataGridView.AllowUserToResizeRows = false;
            this.uxBetekenisVariabelenDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxBetekenisVariabelenDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.uxBetekenisVariabelenDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.uxBetekenisVariabelenDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxBetekenisVariabelenDataGridView.Location = new System.Drawing.Point(11, 22);
            this.uxBetekenisVariabelenDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxBetekenisVariabelenDataGridView.MultiSelect = false;
            this.uxBetekenisVariabelenDataGridView.Name = "uxBetekenisVariabelenDataGridView";
            this.uxBetekenisVariabelenDataGridView.ReadOnly = true;
            this.uxBetekenisVariabelenDataGridView.RowHeadersVisible = false;
            this.uxBetekenisVariabelenDataGridView.RowHeadersWidth = 62;
            this.uxBetekenisVariabelenDataGridView.RowTemplate.Height = 24;
            this.uxBetekenisVariabelenDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxBetekenisVariabelenDataGridView.Size = new System.Drawing.Size(1283, 500);
            this.uxBetekenisVariabelenDataGridView.TabIndex = 4;
            // 
            // appManager1
            // 
            this.appManager1.Directories = ((System.Collections.Generic.List<string>)(resources.GetObject("appManager1.Directories")));
            this.appManager1.DockManager = null;
            this.appManager1.HeaderControl = null;
            this.appManager1.Legend = this.uxMainLegend;
            this.appManager1.Map = this.uxMainMap;
            this.appManager1.ProgressHandler = null;
            this.appManager1.ShowExtensionsDialogMode = DotSpatial.Controls.ShowExtensionsDialogMode.Default;
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowColor = true;
            // 
            // uxButtonsBelowPanel
            // 
            this.uxButtonsBelowPanel.Controls.Add(this.uxButtonsBelowGroupBox);
            this.uxButtonsBelowPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxButtonsBelowPanel.Location = new System.Drawing.Point(0, 659);
            this.uxButtonsBelowPanel.Name = "uxButtonsBelowPanel";
            this.uxButtonsBelowPanel.Size = new System.Drawing.Size(1346, 56);
            this.uxButtonsBelowPanel.TabIndex = 5;
            // 
            // uxButtonsBelowGroupBox
            // 
            this.uxButtonsBelowGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxButtonsBelowGroupBox.Controls.Add(this.btnBewaarScenarioOpDisk);
            this.uxButtonsBelowGroupBox.Controls.Add(this.uxDataExportButton);
            this.uxButtonsBelowGroupBox.Controls.Add(this.uxRuweDataToonButton);
            this.uxButtonsBelowGroupBox.Controls.Add(this.uxCopyGrafiekKaartButton);
            this.uxButtonsBelowGroupBox.Controls.Add(this.uxCopyTabelButton);
            this.uxButtonsBelowGroupBox.Location = new System.Drawing.Point(8, -5);
            this.uxButtonsBelowGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxButtonsBelowGroupBox.Name = "uxButtonsBelowGroupBox";
            this.uxButtonsBelowGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxButtonsBelowGroupBox.Size = new System.Drawing.Size(1997, 83);
            this.uxButtonsBelowGroupBox.TabIndex = 4;
            this.uxButtonsBelowGroupBox.TabStop = false;
            // 
            // btnBewaarScenarioOpDisk
            // 
            this.btnBewaarScenarioOpDisk.Image = global::Sim4Tree.Properties.Resources.sc_save;
            this.btnBewaarScenarioOpDisk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBewaarScenarioOpDisk.Location = new System.Drawing.Point(1156, 15);
            this.btnBewaarScenarioOpDisk.Name = "btnBewaarScenarioOpDisk";
            this.btnBewaarScenarioOpDisk.Size = new System.Drawing.Size(168, 30);
            this.btnBewaarScenarioOpDisk.TabIndex = 10;
            this.btnBewaarScenarioOpDisk.Text = "Exporteer scenario";
            this.btnBewaarScenarioOpDisk.UseVisualStyleBackColor = true;
            this.btnBewaarScenarioOpDisk.Click += new System.EventHandler(this.btnBewaarScenarioOpDisk_Click);
            // 
            // uxDataExportButton
            // 
            this.uxDataExportButton.Image = global::Sim4Tree.Properties.Resources.document_export;
            this.uxDataExportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxDataExportButton.Location = new System.Drawing.Point(981, 16);
            this.uxDataExportButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDataExportButton.Name = "uxDataExportButton";
            this.uxDataExportButton.Size = new System.Drawing.Size(168, 30);
            this.uxDataExportButton.TabIndex = 8;
            this.uxDataExportButton.Text = "Export data";
            this.uxDataExportButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxDataExportButton.UseVisualStyleBackColor = true;
            this.uxDataExportButton.Click += new System.EventHandler(this.uxDataExportButton_Click);
            // 
            // uxRuweDataToonButton
            // 
            this.uxRuweDataToonButton.Image = global::Sim4Tree.Properties.Resources.openHS;
            this.uxRuweDataToonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxRuweDataToonButton.Location = new System.Drawing.Point(621, 15);
            this.uxRuweDataToonButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxRuweDataToonButton.Name = "uxRuweDataToonButton";
            this.uxRuweDataToonButton.Size = new System.Drawing.Size(136, 30);
            this.uxRuweDataToonButton.TabIndex = 7;
            this.uxRuweDataToonButton.Text = "Toon ruwe data";
            this.uxRuweDataToonButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxRuweDataToonButton.UseVisualStyleBackColor = true;
            this.uxRuweDataToonButton.Click += new System.EventHandler(this.uxRuweDataToonButton_Click);
            // 
            // uxCopyGrafiekKaartButton
            // 
            this.uxCopyGrafiekKaartButton.Enabled = false;
            this.uxCopyGrafiekKaartButton.Image = global::Sim4Tree.Properties.Resources.copy_image;
            this.uxCopyGrafiekKaartButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCopyGrafiekKaartButton.Location = new System.Drawing.Point(261, 16);
            this.uxCopyGrafiekKaartButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCopyGrafiekKaartButton.Name = "uxCopyGrafiekKaartButton";
            this.uxCopyGrafiekKaartButton.Size = new System.Drawing.Size(139, 30);
            this.uxCopyGrafiekKaartButton.TabIndex = 1;
            this.uxCopyGrafiekKaartButton.Text = "Grafiek kopiëren";
            this.uxCopyGrafiekKaartButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCopyGrafiekKaartButton.UseVisualStyleBackColor = true;
            this.uxCopyGrafiekKaartButton.Click += new System.EventHandler(this.uxCopyGrafiekKaartButton_Click);
            // 
            // uxCopyTabelButton
            // 
            this.uxCopyTabelButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCopyTabelButton.Image")));
            this.uxCopyTabelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCopyTabelButton.Location = new System.Drawing.Point(12, 16);
            this.uxCopyTabelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCopyTabelButton.Name = "uxCopyTabelButton";
            this.uxCopyTabelButton.Size = new System.Drawing.Size(228, 30);
            this.uxCopyTabelButton.TabIndex = 0;
            this.uxCopyTabelButton.Text = "Tabel kopiëren naar klembord";
            this.uxCopyTabelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCopyTabelButton.UseVisualStyleBackColor = true;
            this.uxCopyTabelButton.Click += new System.EventHandler(this.uxCopyTabelButton_Click);
            // 
            // frmResultsTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1346, 715);
            this.Controls.Add(this.uxButtonsBelowPanel);
            this.Controls.Add(this.uxMainTabControl);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmResultsTable";
            this.Shown += new System.EventHandler(this.frmResultsTable_Shown);
            this.Resize += new System.EventHandler(this.frmResultsTable_Resize);
            this.Controls.SetChildIndex(this.uxMainTabControl, 0);
            this.Controls.SetChildIndex(this.uxButtonsBelowPanel, 0);
            this.uxMainTabControl.ResumeLayout(false);
            this.uxDataTabPage.ResumeLayout(false);
            this.uxDataGroupBox.ResumeLayout(false);
            this.uxDataGroupBox.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.uxKostenJaarlijksToolStrip.ResumeLayout(false);
            this.uxKostenJaarlijksToolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.uxDataPanel1.ResumeLayout(false);
            this.uxDataPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxResultsDataGridView)).EndInit();
            this.nietProductieveDataTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nietProductieveResultsDataGridView)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.uxGrafiekTabPage.ResumeLayout(false);
            this.uxGrafiekSplitContainer.Panel1.ResumeLayout(false);
            this.uxGrafiekSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxGrafiekSplitContainer)).EndInit();
            this.uxGrafiekSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxGrafiekResultsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrafiekChart)).EndInit();
            this.uxGrafiekGroupBox.ResumeLayout(false);
            this.uxGrafiekGroupBox.PerformLayout();
            this.uxKaartTabPage.ResumeLayout(false);
            this.uxKaartTabPage.PerformLayout();
            this.uxKaartSplitContainer.Panel1.ResumeLayout(false);
            this.uxKaartSplitContainer.Panel1.PerformLayout();
            this.uxKaartSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxKaartSplitContainer)).EndInit();
            this.uxKaartSplitContainer.ResumeLayout(false);
            this.uxMapToolStrip.ResumeLayout(false);
            this.uxMapToolStrip.PerformLayout();
            this.uxKaartGroupBox.ResumeLayout(false);
            this.uxKaartGroupBox.PerformLayout();
            this.uxKaartFocusPanel.ResumeLayout(false);
            this.uxKaartFocusPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxKaartAantalKlassenNumericUpDown)).EndInit();
            this.uxCDBTabPage.ResumeLayout(false);
            this.uxCDBGroupBox.ResumeLayout(false);
            this.uxCDBGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCDBGebiedsdekkendToegepastPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCDBWettelijkToegepastPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCDBPictureBox)).EndInit();
            this.uxGelijkTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxGelijkResultsDataGridView)).EndInit();
            this.uxGelijkGroupBox.ResumeLayout(false);
            this.uxGelijkGroupBox.PerformLayout();
            this.uxNPHTabPage.ResumeLayout(false);
            this.uxNPHTabPage.PerformLayout();
            this.uxNPHGroupBox.ResumeLayout(false);
            this.uxNPHGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxNPHinputDataGridView)).EndInit();
            this.uxOverzichtGroupBox.ResumeLayout(false);
            this.uxOverzichtGroupBox.PerformLayout();
            this.uxRestrictionGroupBox.ResumeLayout(false);
            this.uxRestrictionGroupBox.PerformLayout();
            this.uxKostenBatenBedragenTabPage.ResumeLayout(false);
            this.uxKostenBatenBedragenGroupBox.ResumeLayout(false);
            this.uxKostenBatenBedragenGroupBox.PerformLayout();
            this.uxUitlegTabPage.ResumeLayout(false);
            this.uxBetekenisVariabelenGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBetekenisVariabelenDataGridView)).EndInit();
            this.uxButtonsBelowPanel.ResumeLayout(false);
            this.uxButtonsBelowGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
