using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sim4Tree.Forms
{
    public partial class frmBosBeheer : Form
    {
        /// <summary>
        /// Both large panels share location (4, 264), so they overlap on the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBosBeheer));
            this.uxPixelselectieGroupBox = new System.Windows.Forms.GroupBox();
            this.uxToonHectarenEnLeeftijdsopbouwButton = new System.Windows.Forms.Button();
            this.uxProcentSelectieTextBox = new System.Windows.Forms.TextBox();
            this.uxProcentSelectieLabel = new System.Windows.Forms.Label();
            this.uxProcentSelectieLabel2 = new System.Windows.Forms.Label();
            this.uxSubregioGroupBox = new System.Windows.Forms.GroupBox();
            this.uxRegioCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.uxBosgroepenRadioButton = new System.Windows.Forms.RadioButton();
            this.uxBeheerregiosRadioButton = new System.Windows.Forms.RadioButton();
            this.uxEcoregiosRadioButton = new System.Windows.Forms.RadioButton();
            this.uxProvincies_Bestand_RadioButton = new System.Windows.Forms.RadioButton();
            this.uxIHDgebieden_Zone_RadioButton = new System.Windows.Forms.RadioButton();
            this.uxSubregioAllesRadioButton = new System.Windows.Forms.RadioButton();
            this.uxStatuutGroupBox = new System.Windows.Forms.GroupBox();
            this.uxIHDCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.uxVENCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.uxEigenaarscategorieCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.uxBoniteitCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.uxGekozenGroupBox = new System.Windows.Forms.GroupBox();
            this.uxSubRegiosLabel = new System.Windows.Forms.Label();
            this.uxSubRegiosStatutenTextBox = new System.Windows.Forms.TextBox();
            this.uxRegiosLabel = new System.Windows.Forms.Label();
            this.uxRegiosStatutenTextBox = new System.Windows.Forms.TextBox();
            this.uxBeheerToekomstGroupBox = new System.Windows.Forms.GroupBox();
            this.uxBeheerToekomstViewListButton = new System.Windows.Forms.Button();
            this.uxBeheerToekomstClearSelectionButton = new System.Windows.Forms.Button();
            this.uxBeheerToekomstWaardenTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.uxBeheerToekomstAangepastRadioButton = new System.Windows.Forms.RadioButton();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.uxBeheerToekomstStandaardRadioButton = new System.Windows.Forms.RadioButton();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.uxToekomstigBeheerBedrijfstijdGroupBox = new System.Windows.Forms.GroupBox();
            this.uxDoeldiameterToonGrafiek2Button = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox = new System.Windows.Forms.ComboBox();
            this.uxToekomstigBeheerBedrijfstijdAangepastComboBox = new System.Windows.Forms.ComboBox();
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton = new System.Windows.Forms.RadioButton();
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton = new System.Windows.Forms.RadioButton();
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton = new System.Windows.Forms.RadioButton();
            this.uxBeheerToekomstPanel = new System.Windows.Forms.Panel();
            this.uxKapregimeVerjongingPanel = new System.Windows.Forms.Panel();
            this.uxVerjongingGroupBox = new System.Windows.Forms.GroupBox();
            this.uxBebossingPanel = new System.Windows.Forms.Panel();
            this.uxBebossingPanelEindJaarComboBox = new System.Windows.Forms.ComboBox();
            this.uxBebossingPanelStartJaarComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.uxVerjongingAangepastRadioButton = new System.Windows.Forms.RadioButton();
            this.uxVerjongingAangepastPanel = new System.Windows.Forms.Panel();
            this.uxVerjongingHooghoutRadioButton = new System.Windows.Forms.RadioButton();
            this.uxVerjongingAnderLandgebruikRadioButton = new System.Windows.Forms.RadioButton();
            this.uxVerjongingAnderLandgebruikGroupBox = new System.Windows.Forms.GroupBox();
            this.uxVerjongingAnderLandgebruikWaterCheckBox = new System.Windows.Forms.CheckBox();
            this.uxVerjongingAnderLandgebruikHeideCheckBox = new System.Windows.Forms.CheckBox();
            this.uxVerjongingAnderLandgebruikNietBosCheckBox = new System.Windows.Forms.CheckBox();
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox = new System.Windows.Forms.CheckBox();
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox = new System.Windows.Forms.CheckBox();
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox = new System.Windows.Forms.CheckBox();
            this.uxVerjongingHooghoutGroupBox = new System.Windows.Forms.GroupBox();
            this.uxVerjongingMeerdereSoortenPanel = new System.Windows.Forms.Panel();
            this.uxObvEnkelPrioriteitRadioButton = new System.Windows.Forms.RadioButton();
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton = new System.Windows.Forms.RadioButton();
            this.uxObvProductiviteitEnPrioriteitRadioButton = new System.Windows.Forms.RadioButton();
            this.uxVerjongingMeerdereSoortenDataGridView = new System.Windows.Forms.DataGridView();
            this.uxVerjonging1AndereSoortComboBox = new System.Windows.Forms.ComboBox();
            this.uxVerjongingMeerdereSoortenRadioButton = new System.Windows.Forms.RadioButton();
            this.uxVerjonging1SoortRadioButton = new System.Windows.Forms.RadioButton();
            this.uxVerjongingStandStillCheckBox = new System.Windows.Forms.CheckBox();
            this.uxVerjongingUitsluitenExotenCheckBox = new System.Windows.Forms.CheckBox();
            this.uxVerjongingStandaardRadioButton = new System.Windows.Forms.RadioButton();
            this.uxHistorischActueelBeheerGroupBox = new System.Windows.Forms.GroupBox();
            this.uxHistorischActueelBeheerListViewButton = new System.Windows.Forms.Button();
            this.uxHistorischActueelBeheerClearSelectionButton = new System.Windows.Forms.Button();
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.uxHistorischActueelBeheerAangepastRadioButton = new System.Windows.Forms.RadioButton();
            this.uxHistorischActueelBeheerStandaardRadioButton = new System.Windows.Forms.RadioButton();
            this.uxTijdstipKappenGroupBox = new System.Windows.Forms.GroupBox();
            this.uxTijdstipKappenVersneldeOmvormingPanel = new System.Windows.Forms.Panel();
            this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox = new System.Windows.Forms.ComboBox();
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxDoeldiameterToonGrafiekButton = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uxTijdstipKappenDoeldiameterComboBox = new System.Windows.Forms.ComboBox();
            this.uxTijdstipKappenAangepasteBedrijfstijdComboBox = new System.Windows.Forms.ComboBox();
            this.uxTijdstipKappenDoeldiameterRadioButton = new System.Windows.Forms.RadioButton();
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton = new System.Windows.Forms.RadioButton();
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton = new System.Windows.Forms.RadioButton();
            this.uxTijdstipKappenVersneldeOmvormingRadioButton = new System.Windows.Forms.RadioButton();
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.uxOKButton = new System.Windows.Forms.Button();
            this.uxInfoToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.uxHelpButton = new System.Windows.Forms.Button();
            this.uxPixelselectieGroupBox.SuspendLayout();
            this.uxSubregioGroupBox.SuspendLayout();
            this.uxStatuutGroupBox.SuspendLayout();
            this.uxGekozenGroupBox.SuspendLayout();
            this.uxBeheerToekomstGroupBox.SuspendLayout();
            this.uxToekomstigBeheerBedrijfstijdGroupBox.SuspendLayout();
            this.uxBeheerToekomstPanel.SuspendLayout();
            this.uxKapregimeVerjongingPanel.SuspendLayout();
            this.uxVerjongingGroupBox.SuspendLayout();
            this.uxBebossingPanel.SuspendLayout();
            this.uxVerjongingAangepastPanel.SuspendLayout();
            this.uxVerjongingAnderLandgebruikGroupBox.SuspendLayout();
            this.uxVerjongingHooghoutGroupBox.SuspendLayout();
            this.uxVerjongingMeerdereSoortenPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxVerjongingMeerdereSoortenDataGridView)).BeginInit();
            this.uxHistorischActueelBeheerGroupBox.SuspendLayout();
            this.uxTijdstipKappenGroupBox.SuspendLayout();
            this.uxTijdstipKappenVersneldeOmvormingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxPixelselectieGroupBox
            // 
            this.uxPixelselectieGroupBox.Controls.Add(this.uxToonHectarenEnLeeftijdsopbouwButton);
            this.uxPixelselectieGroupBox.Controls.Add(this.uxProcentSelectieTextBox);
            this.uxPixelselectieGroupBox.Controls.Add(this.uxProcentSelectieLabel);
            this.uxPixelselectieGroupBox.Controls.Add(this.uxProcentSelectieLabel2);
            this.uxPixelselectieGroupBox.Controls.Add(this.uxSubregioGroupBox);
            this.uxPixelselectieGroupBox.Controls.Add(this.uxStatuutGroupBox);
            this.uxPixelselectieGroupBox.Controls.Add(this.uxGekozenGroupBox);
            this.uxPixelselectieGroupBox.Location = new System.Drawing.Point(11, 5);
            this.uxPixelselectieGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxPixelselectieGroupBox.Name = "uxPixelselectieGroupBox";
            this.uxPixelselectieGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxPixelselectieGroupBox.Size = new System.Drawing.Size(1323, 254);
            this.uxPixelselectieGroupBox.TabIndex = 0;
            this.uxPixelselectieGroupBox.TabStop = false;
            this.uxPixelselectieGroupBox.Text = "Pixelselectie";
            // 
            // uxToonHectarenEnLeeftijdsopbouwButton
            // 
            this.uxToonHectarenEnLeeftijdsopbouwButton.Image = global::Sim4Tree.Properties.Resources.tree;
            this.uxToonHectarenEnLeeftijdsopbouwButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxToonHectarenEnLeeftijdsopbouwButton.Location = new System.Drawing.Point(1054, 181);
            this.uxToonHectarenEnLeeftijdsopbouwButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxToonHectarenEnLeeftijdsopbouwButton.Name = "uxToonHectarenEnLeeftijdsopbouwButton";
            this.uxToonHectarenEnLeeftijdsopbouwButton.Size = new System.Drawing.Size(261, 28);
            this.uxToonHectarenEnLeeftijdsopbouwButton.TabIndex = 12;
            this.uxToonHectarenEnLeeftijdsopbouwButton.Text = "Toon #hectaren && leeftijdsopbouw";
            this.uxToonHectarenEnLeeftijdsopbouwButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxToonHectarenEnLeeftijdsopbouwButton.UseVisualStyleBackColor = true;
            this.uxToonHectarenEnLeeftijdsopbouwButton.Click += new System.EventHandler(this.uxToonHectarenEnLeeftijdsopbouwButton_Click);
            // 
            // uxProcentSelectieTextBox
            // 
            this.uxProcentSelectieTextBox.Location = new System.Drawing.Point(637, 220);
            this.uxProcentSelectieTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxProcentSelectieTextBox.Name = "uxProcentSelectieTextBox";
            this.uxProcentSelectieTextBox.Size = new System.Drawing.Size(59, 20);
            this.uxProcentSelectieTextBox.TabIndex = 9;
            this.uxProcentSelectieTextBox.TextChanged += new System.EventHandler(this.uxProcentSelectieTextBox_TextChanged);
            // 
            // uxProcentSelectieLabel
            // 
            this.uxProcentSelectieLabel.AutoSize = true;
            this.uxProcentSelectieLabel.Location = new System.Drawing.Point(11, 220);
            this.uxProcentSelectieLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxProcentSelectieLabel.Name = "uxProcentSelectieLabel";
            this.uxProcentSelectieLabel.Size = new System.Drawing.Size(465, 13);
            this.uxProcentSelectieLabel.TabIndex = 6;
            this.uxProcentSelectieLabel.Text = "% van bovenvermelde selectie waarop het verder gedefinieerde beheer van toepassin" +
    "g moet zijn:";
            // 
            // uxProcentSelectieLabel2
            // 
            this.uxProcentSelectieLabel2.AutoSize = true;
            this.uxProcentSelectieLabel2.Location = new System.Drawing.Point(698, 220);
            this.uxProcentSelectieLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxProcentSelectieLabel2.Name = "uxProcentSelectieLabel2";
            this.uxProcentSelectieLabel2.Size = new System.Drawing.Size(15, 13);
            this.uxProcentSelectieLabel2.TabIndex = 35;
            this.uxProcentSelectieLabel2.Text = "%";
            // 
            // uxSubregioGroupBox
            // 
            this.uxSubregioGroupBox.Controls.Add(this.uxRegioCheckedListBox);
            this.uxSubregioGroupBox.Controls.Add(this.uxBosgroepenRadioButton);
            this.uxSubregioGroupBox.Controls.Add(this.uxBeheerregiosRadioButton);
            this.uxSubregioGroupBox.Controls.Add(this.uxEcoregiosRadioButton);
            this.uxSubregioGroupBox.Controls.Add(this.uxProvincies_Bestand_RadioButton);
            this.uxSubregioGroupBox.Controls.Add(this.uxIHDgebieden_Zone_RadioButton);
            this.uxSubregioGroupBox.Controls.Add(this.uxSubregioAllesRadioButton);
            this.uxSubregioGroupBox.Location = new System.Drawing.Point(11, 21);
            this.uxSubregioGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxSubregioGroupBox.Name = "uxSubregioGroupBox";
            this.uxSubregioGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxSubregioGroupBox.Size = new System.Drawing.Size(761, 188);
            this.uxSubregioGroupBox.TabIndex = 3;
            this.uxSubregioGroupBox.TabStop = false;
            this.uxSubregioGroupBox.Text = "Subregio";
            // 
            // uxRegioCheckedListBox
            // 
            this.uxRegioCheckedListBox.BackColor = System.Drawing.SystemColors.Window;
            this.uxRegioCheckedListBox.CheckOnClick = true;
            this.uxRegioCheckedListBox.FormattingEnabled = true;
            this.uxRegioCheckedListBox.HorizontalScrollbar = true;
            this.uxRegioCheckedListBox.Location = new System.Drawing.Point(313, 23);
            this.uxRegioCheckedListBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxRegioCheckedListBox.Name = "uxRegioCheckedListBox";
            this.uxRegioCheckedListBox.Size = new System.Drawing.Size(433, 154);
            this.uxRegioCheckedListBox.Sorted = true;
            this.uxRegioCheckedListBox.TabIndex = 10;
            // 
            // uxBosgroepenRadioButton
            // 
            this.uxBosgroepenRadioButton.AutoSize = true;
            this.uxBosgroepenRadioButton.Location = new System.Drawing.Point(11, 158);
            this.uxBosgroepenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxBosgroepenRadioButton.Name = "uxBosgroepenRadioButton";
            this.uxBosgroepenRadioButton.Size = new System.Drawing.Size(162, 17);
            this.uxBosgroepenRadioButton.TabIndex = 9;
            this.uxBosgroepenRadioButton.Text = "Eén of meerdere bosgroepen";
            this.uxBosgroepenRadioButton.UseVisualStyleBackColor = true;
            this.uxBosgroepenRadioButton.CheckedChanged += new System.EventHandler(this.uxSubregioAllesRadioButton_CheckedChanged);
            // 
            // uxBeheerregiosRadioButton
            // 
            this.uxBeheerregiosRadioButton.AutoSize = true;
            this.uxBeheerregiosRadioButton.Location = new System.Drawing.Point(11, 131);
            this.uxBeheerregiosRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxBeheerregiosRadioButton.Name = "uxBeheerregiosRadioButton";
            this.uxBeheerregiosRadioButton.Size = new System.Drawing.Size(167, 17);
            this.uxBeheerregiosRadioButton.TabIndex = 8;
            this.uxBeheerregiosRadioButton.Text = "Eén of meerdere beheerregios";
            this.uxBeheerregiosRadioButton.UseVisualStyleBackColor = true;
            this.uxBeheerregiosRadioButton.CheckedChanged += new System.EventHandler(this.uxSubregioAllesRadioButton_CheckedChanged);
            // 
            // uxEcoregiosRadioButton
            // 
            this.uxEcoregiosRadioButton.AutoSize = true;
            this.uxEcoregiosRadioButton.Location = new System.Drawing.Point(11, 104);
            this.uxEcoregiosRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxEcoregiosRadioButton.Name = "uxEcoregiosRadioButton";
            this.uxEcoregiosRadioButton.Size = new System.Drawing.Size(152, 17);
            this.uxEcoregiosRadioButton.TabIndex = 7;
            this.uxEcoregiosRadioButton.Text = "Eén of meerdere ecoregios";
            this.uxEcoregiosRadioButton.UseVisualStyleBackColor = true;
            this.uxEcoregiosRadioButton.CheckedChanged += new System.EventHandler(this.uxSubregioAllesRadioButton_CheckedChanged);
            // 
            // uxProvincies_Bestand_RadioButton
            // 
            this.uxProvincies_Bestand_RadioButton.AutoSize = true;
            this.uxProvincies_Bestand_RadioButton.Location = new System.Drawing.Point(11, 77);
            this.uxProvincies_Bestand_RadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxProvincies_Bestand_RadioButton.Name = "uxProvincies_Bestand_RadioButton";
            this.uxProvincies_Bestand_RadioButton.Size = new System.Drawing.Size(154, 17);
            this.uxProvincies_Bestand_RadioButton.TabIndex = 6;
            this.uxProvincies_Bestand_RadioButton.Text = "Eén of meerdere provincies";
            this.uxProvincies_Bestand_RadioButton.UseVisualStyleBackColor = true;
            this.uxProvincies_Bestand_RadioButton.CheckedChanged += new System.EventHandler(this.uxSubregioAllesRadioButton_CheckedChanged);
            // 
            // uxIHDgebieden_Zone_RadioButton
            // 
            this.uxIHDgebieden_Zone_RadioButton.AutoSize = true;
            this.uxIHDgebieden_Zone_RadioButton.Location = new System.Drawing.Point(11, 50);
            this.uxIHDgebieden_Zone_RadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxIHDgebieden_Zone_RadioButton.Name = "uxIHDgebieden_Zone_RadioButton";
            this.uxIHDgebieden_Zone_RadioButton.Size = new System.Drawing.Size(177, 17);
            this.uxIHDgebieden_Zone_RadioButton.TabIndex = 5;
            this.uxIHDgebieden_Zone_RadioButton.Text = "Eén of meerdere SBZ-gebieden ";
            this.uxIHDgebieden_Zone_RadioButton.UseVisualStyleBackColor = true;
            this.uxIHDgebieden_Zone_RadioButton.CheckedChanged += new System.EventHandler(this.uxSubregioAllesRadioButton_CheckedChanged);
            // 
            // uxSubregioAllesRadioButton
            // 
            this.uxSubregioAllesRadioButton.AutoSize = true;
            this.uxSubregioAllesRadioButton.Checked = true;
            this.uxSubregioAllesRadioButton.Location = new System.Drawing.Point(11, 23);
            this.uxSubregioAllesRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxSubregioAllesRadioButton.Name = "uxSubregioAllesRadioButton";
            this.uxSubregioAllesRadioButton.Size = new System.Drawing.Size(211, 17);
            this.uxSubregioAllesRadioButton.TabIndex = 3;
            this.uxSubregioAllesRadioButton.TabStop = true;
            this.uxSubregioAllesRadioButton.Text = "Heel het geselecteerde gebied (default)";
            this.uxSubregioAllesRadioButton.UseVisualStyleBackColor = true;
            this.uxSubregioAllesRadioButton.CheckedChanged += new System.EventHandler(this.uxSubregioAllesRadioButton_CheckedChanged);
            // 
            // uxStatuutGroupBox
            // 
            this.uxStatuutGroupBox.Controls.Add(this.uxIHDCheckedListBox);
            this.uxStatuutGroupBox.Controls.Add(this.uxVENCheckedListBox);
            this.uxStatuutGroupBox.Controls.Add(this.uxEigenaarscategorieCheckedListBox);
            this.uxStatuutGroupBox.Controls.Add(this.uxBoniteitCheckedListBox);
            this.uxStatuutGroupBox.Location = new System.Drawing.Point(793, 21);
            this.uxStatuutGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxStatuutGroupBox.Name = "uxStatuutGroupBox";
            this.uxStatuutGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxStatuutGroupBox.Size = new System.Drawing.Size(522, 153);
            this.uxStatuutGroupBox.TabIndex = 13;
            this.uxStatuutGroupBox.TabStop = false;
            this.uxStatuutGroupBox.Text = "Groeiplaats && statuut";
            // 
            // uxIHDCheckedListBox
            // 
            this.uxIHDCheckedListBox.CheckOnClick = true;
            this.uxIHDCheckedListBox.FormattingEnabled = true;
            this.uxIHDCheckedListBox.Location = new System.Drawing.Point(152, 91);
            this.uxIHDCheckedListBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxIHDCheckedListBox.Name = "uxIHDCheckedListBox";
            this.uxIHDCheckedListBox.Size = new System.Drawing.Size(157, 49);
            this.uxIHDCheckedListBox.TabIndex = 11;
            // 
            // uxVENCheckedListBox
            // 
            this.uxVENCheckedListBox.CheckOnClick = true;
            this.uxVENCheckedListBox.FormattingEnabled = true;
            this.uxVENCheckedListBox.Location = new System.Drawing.Point(152, 23);
            this.uxVENCheckedListBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVENCheckedListBox.Name = "uxVENCheckedListBox";
            this.uxVENCheckedListBox.Size = new System.Drawing.Size(157, 49);
            this.uxVENCheckedListBox.TabIndex = 10;
            // 
            // uxEigenaarscategorieCheckedListBox
            // 
            this.uxEigenaarscategorieCheckedListBox.CheckOnClick = true;
            this.uxEigenaarscategorieCheckedListBox.FormattingEnabled = true;
            this.uxEigenaarscategorieCheckedListBox.Location = new System.Drawing.Point(325, 23);
            this.uxEigenaarscategorieCheckedListBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxEigenaarscategorieCheckedListBox.Name = "uxEigenaarscategorieCheckedListBox";
            this.uxEigenaarscategorieCheckedListBox.Size = new System.Drawing.Size(189, 109);
            this.uxEigenaarscategorieCheckedListBox.Sorted = true;
            this.uxEigenaarscategorieCheckedListBox.TabIndex = 9;
            // 
            // uxBoniteitCheckedListBox
            // 
            this.uxBoniteitCheckedListBox.CheckOnClick = true;
            this.uxBoniteitCheckedListBox.FormattingEnabled = true;
            this.uxBoniteitCheckedListBox.Location = new System.Drawing.Point(11, 23);
            this.uxBoniteitCheckedListBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxBoniteitCheckedListBox.Name = "uxBoniteitCheckedListBox";
            this.uxBoniteitCheckedListBox.Size = new System.Drawing.Size(125, 109);
            this.uxBoniteitCheckedListBox.Sorted = true;
            this.uxBoniteitCheckedListBox.TabIndex = 5;
            // 
            // uxGekozenGroupBox
            // 
            this.uxGekozenGroupBox.Controls.Add(this.uxSubRegiosLabel);
            this.uxGekozenGroupBox.Controls.Add(this.uxSubRegiosStatutenTextBox);
            this.uxGekozenGroupBox.Controls.Add(this.uxRegiosLabel);
            this.uxGekozenGroupBox.Controls.Add(this.uxRegiosStatutenTextBox);
            this.uxGekozenGroupBox.Location = new System.Drawing.Point(11, 21);
            this.uxGekozenGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxGekozenGroupBox.Name = "uxGekozenGroupBox";
            this.uxGekozenGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxGekozenGroupBox.Size = new System.Drawing.Size(1031, 188);
            this.uxGekozenGroupBox.TabIndex = 36;
            this.uxGekozenGroupBox.TabStop = false;
            this.uxGekozenGroupBox.Text = "Gekozen regio, groeiplaats && statuut";
            // 
            // uxSubRegiosLabel
            // 
            this.uxSubRegiosLabel.AutoSize = true;
            this.uxSubRegiosLabel.Location = new System.Drawing.Point(38, 106);
            this.uxSubRegiosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxSubRegiosLabel.Name = "uxSubRegiosLabel";
            this.uxSubRegiosLabel.Size = new System.Drawing.Size(65, 13);
            this.uxSubRegiosLabel.TabIndex = 3;
            this.uxSubRegiosLabel.Text = "Subselectie:";
            // 
            // uxSubRegiosStatutenTextBox
            // 
            this.uxSubRegiosStatutenTextBox.Location = new System.Drawing.Point(127, 106);
            this.uxSubRegiosStatutenTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxSubRegiosStatutenTextBox.Multiline = true;
            this.uxSubRegiosStatutenTextBox.Name = "uxSubRegiosStatutenTextBox";
            this.uxSubRegiosStatutenTextBox.ReadOnly = true;
            this.uxSubRegiosStatutenTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxSubRegiosStatutenTextBox.Size = new System.Drawing.Size(896, 75);
            this.uxSubRegiosStatutenTextBox.TabIndex = 2;
            // 
            // uxRegiosLabel
            // 
            this.uxRegiosLabel.AutoSize = true;
            this.uxRegiosLabel.Location = new System.Drawing.Point(10, 23);
            this.uxRegiosLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uxRegiosLabel.Name = "uxRegiosLabel";
            this.uxRegiosLabel.Size = new System.Drawing.Size(85, 13);
            this.uxRegiosLabel.TabIndex = 1;
            this.uxRegiosLabel.Text = "Uitgangssituatie:";
            // 
            // uxRegiosStatutenTextBox
            // 
            this.uxRegiosStatutenTextBox.Location = new System.Drawing.Point(127, 23);
            this.uxRegiosStatutenTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxRegiosStatutenTextBox.Multiline = true;
            this.uxRegiosStatutenTextBox.Name = "uxRegiosStatutenTextBox";
            this.uxRegiosStatutenTextBox.ReadOnly = true;
            this.uxRegiosStatutenTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxRegiosStatutenTextBox.Size = new System.Drawing.Size(896, 75);
            this.uxRegiosStatutenTextBox.TabIndex = 0;
            // 
            // uxBeheerToekomstGroupBox
            // 
            this.uxBeheerToekomstGroupBox.Controls.Add(this.uxBeheerToekomstViewListButton);
            this.uxBeheerToekomstGroupBox.Controls.Add(this.uxBeheerToekomstClearSelectionButton);
            this.uxBeheerToekomstGroupBox.Controls.Add(this.uxBeheerToekomstWaardenTableLayoutPanel);
            this.uxBeheerToekomstGroupBox.Controls.Add(this.uxBeheerToekomstAangepastRadioButton);
            this.uxBeheerToekomstGroupBox.Controls.Add(this.comboBox5);
            this.uxBeheerToekomstGroupBox.Controls.Add(this.uxBeheerToekomstStandaardRadioButton);
            this.uxBeheerToekomstGroupBox.Controls.Add(this.comboBox4);
            this.uxBeheerToekomstGroupBox.Location = new System.Drawing.Point(11, 12);
            this.uxBeheerToekomstGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxBeheerToekomstGroupBox.Name = "uxBeheerToekomstGroupBox";
            this.uxBeheerToekomstGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxBeheerToekomstGroupBox.Size = new System.Drawing.Size(505, 192);
            this.uxBeheerToekomstGroupBox.TabIndex = 29;
            this.uxBeheerToekomstGroupBox.TabStop = false;
            this.uxBeheerToekomstGroupBox.Text = "Beheertype van deze soort bij verjonging";
            // 
            // uxBeheerToekomstViewListButton
            // 
            this.uxBeheerToekomstViewListButton.Image = global::Sim4Tree.Properties.Resources.list_view;
            this.uxBeheerToekomstViewListButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxBeheerToekomstViewListButton.Location = new System.Drawing.Point(417, 46);
            this.uxBeheerToekomstViewListButton.Name = "uxBeheerToekomstViewListButton";
            this.uxBeheerToekomstViewListButton.Size = new System.Drawing.Size(24, 23);
            this.uxBeheerToekomstViewListButton.TabIndex = 47;
            this.uxBeheerToekomstViewListButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxBeheerToekomstViewListButton.UseVisualStyleBackColor = true;
            this.uxBeheerToekomstViewListButton.Click += new System.EventHandler(this.uxHistorischActueelBeheerListViewButton_Click);
            // 
            // uxBeheerToekomstClearSelectionButton
            // 
            this.uxBeheerToekomstClearSelectionButton.Image = global::Sim4Tree.Properties.Resources.Edit_UndoHS;
            this.uxBeheerToekomstClearSelectionButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxBeheerToekomstClearSelectionButton.Location = new System.Drawing.Point(441, 46);
            this.uxBeheerToekomstClearSelectionButton.Name = "uxBeheerToekomstClearSelectionButton";
            this.uxBeheerToekomstClearSelectionButton.Size = new System.Drawing.Size(24, 23);
            this.uxBeheerToekomstClearSelectionButton.TabIndex = 46;
            this.uxBeheerToekomstClearSelectionButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxBeheerToekomstClearSelectionButton.UseVisualStyleBackColor = true;
            this.uxBeheerToekomstClearSelectionButton.Click += new System.EventHandler(this.uxHistorischActueelBeheerClearSelectionButton_Click);
            // 
            // uxBeheerToekomstWaardenTableLayoutPanel
            // 
            this.uxBeheerToekomstWaardenTableLayoutPanel.AutoScroll = true;
            this.uxBeheerToekomstWaardenTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.uxBeheerToekomstWaardenTableLayoutPanel.ColumnCount = 2;
            this.uxBeheerToekomstWaardenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.uxBeheerToekomstWaardenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 289F));
            this.uxBeheerToekomstWaardenTableLayoutPanel.Location = new System.Drawing.Point(22, 71);
            this.uxBeheerToekomstWaardenTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.uxBeheerToekomstWaardenTableLayoutPanel.Name = "uxBeheerToekomstWaardenTableLayoutPanel";
            this.uxBeheerToekomstWaardenTableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 28, 0);
            this.uxBeheerToekomstWaardenTableLayoutPanel.RowCount = 1;
            this.uxBeheerToekomstWaardenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxBeheerToekomstWaardenTableLayoutPanel.Size = new System.Drawing.Size(471, 111);
            this.uxBeheerToekomstWaardenTableLayoutPanel.TabIndex = 40;
            // 
            // uxBeheerToekomstAangepastRadioButton
            // 
            this.uxBeheerToekomstAangepastRadioButton.AutoSize = true;
            this.uxBeheerToekomstAangepastRadioButton.Location = new System.Drawing.Point(11, 46);
            this.uxBeheerToekomstAangepastRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxBeheerToekomstAangepastRadioButton.Name = "uxBeheerToekomstAangepastRadioButton";
            this.uxBeheerToekomstAangepastRadioButton.Size = new System.Drawing.Size(79, 17);
            this.uxBeheerToekomstAangepastRadioButton.TabIndex = 39;
            this.uxBeheerToekomstAangepastRadioButton.Text = "Aangepast:";
            this.uxBeheerToekomstAangepastRadioButton.UseVisualStyleBackColor = true;
            this.uxBeheerToekomstAangepastRadioButton.CheckedChanged += new System.EventHandler(this.uxBeheerToekomstAangepastRadioButton_CheckedChanged);
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "Nee",
            "Ja, 30%",
            "Ja, 50%"});
            this.comboBox5.Location = new System.Drawing.Point(753, 65);
            this.comboBox5.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(167, 21);
            this.comboBox5.TabIndex = 27;
            // 
            // uxBeheerToekomstStandaardRadioButton
            // 
            this.uxBeheerToekomstStandaardRadioButton.AutoSize = true;
            this.uxBeheerToekomstStandaardRadioButton.Checked = true;
            this.uxBeheerToekomstStandaardRadioButton.Location = new System.Drawing.Point(11, 23);
            this.uxBeheerToekomstStandaardRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxBeheerToekomstStandaardRadioButton.Name = "uxBeheerToekomstStandaardRadioButton";
            this.uxBeheerToekomstStandaardRadioButton.Size = new System.Drawing.Size(77, 17);
            this.uxBeheerToekomstStandaardRadioButton.TabIndex = 16;
            this.uxBeheerToekomstStandaardRadioButton.TabStop = true;
            this.uxBeheerToekomstStandaardRadioButton.Text = "Standaard:";
            this.uxBeheerToekomstStandaardRadioButton.UseVisualStyleBackColor = true;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "Natuurlijke verjonging",
            "1x1 plantverband",
            "2x2 plantverband",
            "3x3 plantverband",
            "5x5 plantverband",
            "9x9 plantverband"});
            this.comboBox4.Location = new System.Drawing.Point(753, 34);
            this.comboBox4.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(167, 21);
            this.comboBox4.TabIndex = 25;
            // 
            // uxToekomstigBeheerBedrijfstijdGroupBox
            // 
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Controls.Add(this.uxDoeldiameterToonGrafiek2Button);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Controls.Add(this.label22);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Controls.Add(this.label23);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Controls.Add(this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Controls.Add(this.uxToekomstigBeheerBedrijfstijdAangepastComboBox);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Controls.Add(this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Controls.Add(this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Controls.Add(this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Location = new System.Drawing.Point(570, 10);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Name = "uxToekomstigBeheerBedrijfstijdGroupBox";
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Size = new System.Drawing.Size(493, 192);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.TabIndex = 34;
            this.uxToekomstigBeheerBedrijfstijdGroupBox.TabStop = false;
            this.uxToekomstigBeheerBedrijfstijdGroupBox.Text = "Bedrijfstijd toekomstige opstand";
            // 
            // uxDoeldiameterToonGrafiek2Button
            // 
            this.uxDoeldiameterToonGrafiek2Button.Image = global::Sim4Tree.Properties.Resources.line_chart1;
            this.uxDoeldiameterToonGrafiek2Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxDoeldiameterToonGrafiek2Button.Location = new System.Drawing.Point(353, 78);
            this.uxDoeldiameterToonGrafiek2Button.Margin = new System.Windows.Forms.Padding(4);
            this.uxDoeldiameterToonGrafiek2Button.Name = "uxDoeldiameterToonGrafiek2Button";
            this.uxDoeldiameterToonGrafiek2Button.Size = new System.Drawing.Size(125, 30);
            this.uxDoeldiameterToonGrafiek2Button.TabIndex = 46;
            this.uxDoeldiameterToonGrafiek2Button.Text = "Toon grafiek";
            this.uxDoeldiameterToonGrafiek2Button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxDoeldiameterToonGrafiek2Button.UseVisualStyleBackColor = true;
            this.uxDoeldiameterToonGrafiek2Button.Click += new System.EventHandler(this.uxDoeldiameterToonGrafiekButton_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(301, 85);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(21, 13);
            this.label22.TabIndex = 45;
            this.label22.Text = "cm";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(301, 54);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(24, 13);
            this.label23.TabIndex = 44;
            this.label23.Text = "jaar";
            // 
            // uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox
            // 
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.Enabled = false;
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.FormattingEnabled = true;
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.Location = new System.Drawing.Point(205, 81);
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.Name = "uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox";
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.Size = new System.Drawing.Size(87, 21);
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterComboBox.TabIndex = 42;
            // 
            // uxToekomstigBeheerBedrijfstijdAangepastComboBox
            // 
            this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.Enabled = false;
            this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.FormattingEnabled = true;
            this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.Location = new System.Drawing.Point(205, 50);
            this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.Name = "uxToekomstigBeheerBedrijfstijdAangepastComboBox";
            this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.Size = new System.Drawing.Size(87, 21);
            this.uxToekomstigBeheerBedrijfstijdAangepastComboBox.TabIndex = 41;
            // 
            // uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton
            // 
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.AutoSize = true;
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.Location = new System.Drawing.Point(11, 83);
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.Name = "uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton";
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.Size = new System.Drawing.Size(149, 17);
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.TabIndex = 40;
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.Text = "Bij bepaalde doeldiameter:";
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.UseVisualStyleBackColor = true;
            this.uxToekomstigBeheerBedrijfstijdDoeldiameterRadioButton.CheckedChanged += new System.EventHandler(this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton_CheckedChanged);
            // 
            // uxToekomstigBeheerBedrijfstijdAangepastRadioButton
            // 
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.AutoSize = true;
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.Location = new System.Drawing.Point(11, 52);
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.Name = "uxToekomstigBeheerBedrijfstijdAangepastRadioButton";
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.Size = new System.Drawing.Size(134, 17);
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.TabIndex = 39;
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.Text = "Aangepaste bedrijfstijd:";
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.UseVisualStyleBackColor = true;
            this.uxToekomstigBeheerBedrijfstijdAangepastRadioButton.CheckedChanged += new System.EventHandler(this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton_CheckedChanged);
            // 
            // uxToekomstigBeheerBedrijfstijdStandaardRadioButton
            // 
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.AutoSize = true;
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.Checked = true;
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.Location = new System.Drawing.Point(11, 23);
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.Name = "uxToekomstigBeheerBedrijfstijdStandaardRadioButton";
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.Size = new System.Drawing.Size(245, 17);
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.TabIndex = 16;
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.TabStop = true;
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.Text = "Volgens standaard bedrijfstijd (voor ... = ... jaar)";
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.UseVisualStyleBackColor = true;
            this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton.CheckedChanged += new System.EventHandler(this.uxToekomstigBeheerBedrijfstijdStandaardRadioButton_CheckedChanged);
            // 
            // uxBeheerToekomstPanel
            // 
            this.uxBeheerToekomstPanel.Controls.Add(this.uxBeheerToekomstGroupBox);
            this.uxBeheerToekomstPanel.Controls.Add(this.uxToekomstigBeheerBedrijfstijdGroupBox);
            this.uxBeheerToekomstPanel.Location = new System.Drawing.Point(4, 264);
            this.uxBeheerToekomstPanel.Margin = new System.Windows.Forms.Padding(4);
            this.uxBeheerToekomstPanel.Name = "uxBeheerToekomstPanel";
            this.uxBeheerToekomstPanel.Size = new System.Drawing.Size(1335, 207);
            this.uxBeheerToekomstPanel.TabIndex = 30;
            // 
            // uxKapregimeVerjongingPanel
            // 
            this.uxKapregimeVerjongingPanel.Controls.Add(this.uxVerjongingGroupBox);
            this.uxKapregimeVerjongingPanel.Controls.Add(this.uxHistorischActueelBeheerGroupBox);
            this.uxKapregimeVerjongingPanel.Controls.Add(this.uxTijdstipKappenGroupBox);
            this.uxKapregimeVerjongingPanel.Location = new System.Drawing.Point(4, 264);
            this.uxKapregimeVerjongingPanel.Margin = new System.Windows.Forms.Padding(4);
            this.uxKapregimeVerjongingPanel.Name = "uxKapregimeVerjongingPanel";
            this.uxKapregimeVerjongingPanel.Size = new System.Drawing.Size(1335, 421);
            this.uxKapregimeVerjongingPanel.TabIndex = 17;
            // 
            // uxVerjongingGroupBox
            // 
            this.uxVerjongingGroupBox.Controls.Add(this.uxBebossingPanel);
            this.uxVerjongingGroupBox.Controls.Add(this.uxVerjongingAangepastRadioButton);
            this.uxVerjongingGroupBox.Controls.Add(this.uxVerjongingAangepastPanel);
            this.uxVerjongingGroupBox.Controls.Add(this.uxVerjongingStandaardRadioButton);
            this.uxVerjongingGroupBox.Location = new System.Drawing.Point(566, -2);
            this.uxVerjongingGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingGroupBox.Name = "uxVerjongingGroupBox";
            this.uxVerjongingGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxVerjongingGroupBox.Size = new System.Drawing.Size(764, 420);
            this.uxVerjongingGroupBox.TabIndex = 34;
            this.uxVerjongingGroupBox.TabStop = false;
            this.uxVerjongingGroupBox.Text = "Verjonging";
            // 
            // uxBebossingPanel
            // 
            this.uxBebossingPanel.Controls.Add(this.uxBebossingPanelEindJaarComboBox);
            this.uxBebossingPanel.Controls.Add(this.uxBebossingPanelStartJaarComboBox);
            this.uxBebossingPanel.Controls.Add(this.label3);
            this.uxBebossingPanel.Controls.Add(this.label6);
            this.uxBebossingPanel.Location = new System.Drawing.Point(264, 23);
            this.uxBebossingPanel.Name = "uxBebossingPanel";
            this.uxBebossingPanel.Size = new System.Drawing.Size(497, 26);
            this.uxBebossingPanel.TabIndex = 20;
            this.uxBebossingPanel.Visible = false;
            // 
            // uxBebossingPanelEindJaarComboBox
            // 
            this.uxBebossingPanelEindJaarComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxBebossingPanelEindJaarComboBox.FormattingEnabled = true;
            this.uxBebossingPanelEindJaarComboBox.Location = new System.Drawing.Point(378, 0);
            this.uxBebossingPanelEindJaarComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxBebossingPanelEindJaarComboBox.Name = "uxBebossingPanelEindJaarComboBox";
            this.uxBebossingPanelEindJaarComboBox.Size = new System.Drawing.Size(110, 21);
            this.uxBebossingPanelEindJaarComboBox.TabIndex = 18;
            // 
            // uxBebossingPanelStartJaarComboBox
            // 
            this.uxBebossingPanelStartJaarComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxBebossingPanelStartJaarComboBox.FormattingEnabled = true;
            this.uxBebossingPanelStartJaarComboBox.Location = new System.Drawing.Point(159, 0);
            this.uxBebossingPanelStartJaarComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxBebossingPanelStartJaarComboBox.Name = "uxBebossingPanelStartJaarComboBox";
            this.uxBebossingPanelStartJaarComboBox.Size = new System.Drawing.Size(110, 21);
            this.uxBebossingPanelStartJaarComboBox.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Bebossing startperiode:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(291, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "eindperiode:";
            // 
            // uxVerjongingAangepastRadioButton
            // 
            this.uxVerjongingAangepastRadioButton.AutoSize = true;
            this.uxVerjongingAangepastRadioButton.Location = new System.Drawing.Point(8, 48);
            this.uxVerjongingAangepastRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingAangepastRadioButton.Name = "uxVerjongingAangepastRadioButton";
            this.uxVerjongingAangepastRadioButton.Size = new System.Drawing.Size(79, 17);
            this.uxVerjongingAangepastRadioButton.TabIndex = 9;
            this.uxVerjongingAangepastRadioButton.Text = "Aangepast:";
            this.uxVerjongingAangepastRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxVerjongingAangepastPanel
            // 
            this.uxVerjongingAangepastPanel.Controls.Add(this.uxVerjongingHooghoutRadioButton);
            this.uxVerjongingAangepastPanel.Controls.Add(this.uxVerjongingAnderLandgebruikRadioButton);
            this.uxVerjongingAangepastPanel.Controls.Add(this.uxVerjongingAnderLandgebruikGroupBox);
            this.uxVerjongingAangepastPanel.Controls.Add(this.uxVerjongingHooghoutGroupBox);
            this.uxVerjongingAangepastPanel.Enabled = false;
            this.uxVerjongingAangepastPanel.Location = new System.Drawing.Point(24, 67);
            this.uxVerjongingAangepastPanel.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingAangepastPanel.Name = "uxVerjongingAangepastPanel";
            this.uxVerjongingAangepastPanel.Size = new System.Drawing.Size(737, 348);
            this.uxVerjongingAangepastPanel.TabIndex = 19;
            // 
            // uxVerjongingHooghoutRadioButton
            // 
            this.uxVerjongingHooghoutRadioButton.AutoSize = true;
            this.uxVerjongingHooghoutRadioButton.Location = new System.Drawing.Point(20, 88);
            this.uxVerjongingHooghoutRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingHooghoutRadioButton.Name = "uxVerjongingHooghoutRadioButton";
            this.uxVerjongingHooghoutRadioButton.Size = new System.Drawing.Size(148, 17);
            this.uxVerjongingHooghoutRadioButton.TabIndex = 41;
            this.uxVerjongingHooghoutRadioButton.Text = "Andere hooghoutsoort(en)";
            this.uxVerjongingHooghoutRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxVerjongingAnderLandgebruikRadioButton
            // 
            this.uxVerjongingAnderLandgebruikRadioButton.AutoSize = true;
            this.uxVerjongingAnderLandgebruikRadioButton.Checked = true;
            this.uxVerjongingAnderLandgebruikRadioButton.Location = new System.Drawing.Point(20, 3);
            this.uxVerjongingAnderLandgebruikRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingAnderLandgebruikRadioButton.Name = "uxVerjongingAnderLandgebruikRadioButton";
            this.uxVerjongingAnderLandgebruikRadioButton.Size = new System.Drawing.Size(111, 17);
            this.uxVerjongingAnderLandgebruikRadioButton.TabIndex = 40;
            this.uxVerjongingAnderLandgebruikRadioButton.TabStop = true;
            this.uxVerjongingAnderLandgebruikRadioButton.Text = "Ander landgebruik";
            this.uxVerjongingAnderLandgebruikRadioButton.UseVisualStyleBackColor = true;
            this.uxVerjongingAnderLandgebruikRadioButton.CheckedChanged += new System.EventHandler(this.uxVerjongingAnderLandgebruikRadioButton_CheckedChanged);
            // 
            // uxVerjongingAnderLandgebruikGroupBox
            // 
            this.uxVerjongingAnderLandgebruikGroupBox.Controls.Add(this.uxVerjongingAnderLandgebruikWaterCheckBox);
            this.uxVerjongingAnderLandgebruikGroupBox.Controls.Add(this.uxVerjongingAnderLandgebruikHeideCheckBox);
            this.uxVerjongingAnderLandgebruikGroupBox.Controls.Add(this.uxVerjongingAnderLandgebruikNietBosCheckBox);
            this.uxVerjongingAnderLandgebruikGroupBox.Controls.Add(this.uxVerjongingAnderLandgebruikOpenPlekCheckBox);
            this.uxVerjongingAnderLandgebruikGroupBox.Controls.Add(this.uxVerjongingAnderLandgebruikRandzoneCheckBox);
            this.uxVerjongingAnderLandgebruikGroupBox.Controls.Add(this.uxVerjongingAnderLandgebruikHakhoutCheckBox);
            this.uxVerjongingAnderLandgebruikGroupBox.Location = new System.Drawing.Point(12, 6);
            this.uxVerjongingAnderLandgebruikGroupBox.Name = "uxVerjongingAnderLandgebruikGroupBox";
            this.uxVerjongingAnderLandgebruikGroupBox.Size = new System.Drawing.Size(721, 77);
            this.uxVerjongingAnderLandgebruikGroupBox.TabIndex = 22;
            this.uxVerjongingAnderLandgebruikGroupBox.TabStop = false;
            // 
            // uxVerjongingAnderLandgebruikWaterCheckBox
            // 
            this.uxVerjongingAnderLandgebruikWaterCheckBox.AutoSize = true;
            this.uxVerjongingAnderLandgebruikWaterCheckBox.Location = new System.Drawing.Point(373, 22);
            this.uxVerjongingAnderLandgebruikWaterCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingAnderLandgebruikWaterCheckBox.Name = "uxVerjongingAnderLandgebruikWaterCheckBox";
            this.uxVerjongingAnderLandgebruikWaterCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.uxVerjongingAnderLandgebruikWaterCheckBox.Size = new System.Drawing.Size(55, 17);
            this.uxVerjongingAnderLandgebruikWaterCheckBox.TabIndex = 25;
            this.uxVerjongingAnderLandgebruikWaterCheckBox.Text = "Water";
            this.uxVerjongingAnderLandgebruikWaterCheckBox.UseVisualStyleBackColor = true;
            // 
            // uxVerjongingAnderLandgebruikHeideCheckBox
            // 
            this.uxVerjongingAnderLandgebruikHeideCheckBox.AutoSize = true;
            this.uxVerjongingAnderLandgebruikHeideCheckBox.Location = new System.Drawing.Point(184, 46);
            this.uxVerjongingAnderLandgebruikHeideCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingAnderLandgebruikHeideCheckBox.Name = "uxVerjongingAnderLandgebruikHeideCheckBox";
            this.uxVerjongingAnderLandgebruikHeideCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.uxVerjongingAnderLandgebruikHeideCheckBox.Size = new System.Drawing.Size(54, 17);
            this.uxVerjongingAnderLandgebruikHeideCheckBox.TabIndex = 24;
            this.uxVerjongingAnderLandgebruikHeideCheckBox.Text = "Heide";
            this.uxVerjongingAnderLandgebruikHeideCheckBox.UseVisualStyleBackColor = true;
            // 
            // uxVerjongingAnderLandgebruikNietBosCheckBox
            // 
            this.uxVerjongingAnderLandgebruikNietBosCheckBox.AutoSize = true;
            this.uxVerjongingAnderLandgebruikNietBosCheckBox.Location = new System.Drawing.Point(373, 46);
            this.uxVerjongingAnderLandgebruikNietBosCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingAnderLandgebruikNietBosCheckBox.Name = "uxVerjongingAnderLandgebruikNietBosCheckBox";
            this.uxVerjongingAnderLandgebruikNietBosCheckBox.Size = new System.Drawing.Size(65, 17);
            this.uxVerjongingAnderLandgebruikNietBosCheckBox.TabIndex = 23;
            this.uxVerjongingAnderLandgebruikNietBosCheckBox.Text = "Niet bos";
            this.uxVerjongingAnderLandgebruikNietBosCheckBox.UseVisualStyleBackColor = true;
            this.uxVerjongingAnderLandgebruikNietBosCheckBox.CheckedChanged += new System.EventHandler(this.uxVerjongingStandaardRadioButton_CheckedChanged);
            // 
            // uxVerjongingAnderLandgebruikOpenPlekCheckBox
            // 
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.AutoSize = true;
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.Location = new System.Drawing.Point(184, 22);
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.Name = "uxVerjongingAnderLandgebruikOpenPlekCheckBox";
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.Size = new System.Drawing.Size(75, 17);
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.TabIndex = 22;
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.Text = "Open plek";
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.UseVisualStyleBackColor = true;
            this.uxVerjongingAnderLandgebruikOpenPlekCheckBox.CheckedChanged += new System.EventHandler(this.uxVerjongingStandaardRadioButton_CheckedChanged);
            // 
            // uxVerjongingAnderLandgebruikRandzoneCheckBox
            // 
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox.AutoSize = true;
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox.Location = new System.Drawing.Point(7, 46);
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox.Name = "uxVerjongingAnderLandgebruikRandzoneCheckBox";
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox.Size = new System.Drawing.Size(75, 17);
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox.TabIndex = 21;
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox.Text = "Randzone";
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox.UseVisualStyleBackColor = true;
            this.uxVerjongingAnderLandgebruikRandzoneCheckBox.CheckedChanged += new System.EventHandler(this.uxVerjongingStandaardRadioButton_CheckedChanged);
            // 
            // uxVerjongingAnderLandgebruikHakhoutCheckBox
            // 
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox.AutoSize = true;
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox.Location = new System.Drawing.Point(7, 22);
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox.Name = "uxVerjongingAnderLandgebruikHakhoutCheckBox";
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox.Size = new System.Drawing.Size(67, 17);
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox.TabIndex = 20;
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox.Text = "Hakhout";
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox.UseVisualStyleBackColor = true;
            this.uxVerjongingAnderLandgebruikHakhoutCheckBox.CheckedChanged += new System.EventHandler(this.uxVerjongingStandaardRadioButton_CheckedChanged);
            // 
            // uxVerjongingHooghoutGroupBox
            // 
            this.uxVerjongingHooghoutGroupBox.Controls.Add(this.uxVerjongingMeerdereSoortenPanel);
            this.uxVerjongingHooghoutGroupBox.Controls.Add(this.uxVerjonging1AndereSoortComboBox);
            this.uxVerjongingHooghoutGroupBox.Controls.Add(this.uxVerjongingMeerdereSoortenRadioButton);
            this.uxVerjongingHooghoutGroupBox.Controls.Add(this.uxVerjonging1SoortRadioButton);
            this.uxVerjongingHooghoutGroupBox.Controls.Add(this.uxVerjongingStandStillCheckBox);
            this.uxVerjongingHooghoutGroupBox.Controls.Add(this.uxVerjongingUitsluitenExotenCheckBox);
            this.uxVerjongingHooghoutGroupBox.Enabled = false;
            this.uxVerjongingHooghoutGroupBox.Location = new System.Drawing.Point(12, 92);
            this.uxVerjongingHooghoutGroupBox.Name = "uxVerjongingHooghoutGroupBox";
            this.uxVerjongingHooghoutGroupBox.Size = new System.Drawing.Size(721, 255);
            this.uxVerjongingHooghoutGroupBox.TabIndex = 37;
            this.uxVerjongingHooghoutGroupBox.TabStop = false;
            // 
            // uxVerjongingMeerdereSoortenPanel
            // 
            this.uxVerjongingMeerdereSoortenPanel.Controls.Add(this.uxObvEnkelPrioriteitRadioButton);
            this.uxVerjongingMeerdereSoortenPanel.Controls.Add(this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton);
            this.uxVerjongingMeerdereSoortenPanel.Controls.Add(this.uxObvProductiviteitEnPrioriteitRadioButton);
            this.uxVerjongingMeerdereSoortenPanel.Controls.Add(this.uxVerjongingMeerdereSoortenDataGridView);
            this.uxVerjongingMeerdereSoortenPanel.Enabled = false;
            this.uxVerjongingMeerdereSoortenPanel.Location = new System.Drawing.Point(36, 96);
            this.uxVerjongingMeerdereSoortenPanel.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingMeerdereSoortenPanel.Name = "uxVerjongingMeerdereSoortenPanel";
            this.uxVerjongingMeerdereSoortenPanel.Size = new System.Drawing.Size(684, 156);
            this.uxVerjongingMeerdereSoortenPanel.TabIndex = 26;
            // 
            // uxObvEnkelPrioriteitRadioButton
            // 
            this.uxObvEnkelPrioriteitRadioButton.AutoSize = true;
            this.uxObvEnkelPrioriteitRadioButton.Location = new System.Drawing.Point(0, 42);
            this.uxObvEnkelPrioriteitRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxObvEnkelPrioriteitRadioButton.Name = "uxObvEnkelPrioriteitRadioButton";
            this.uxObvEnkelPrioriteitRadioButton.Size = new System.Drawing.Size(112, 17);
            this.uxObvEnkelPrioriteitRadioButton.TabIndex = 22;
            this.uxObvEnkelPrioriteitRadioButton.Text = "Enkel obv prioriteit";
            this.uxObvEnkelPrioriteitRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton
            // 
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.AutoSize = true;
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.Checked = true;
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.Location = new System.Drawing.Point(0, 0);
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.Name = "uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton";
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.Size = new System.Drawing.Size(147, 17);
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.TabIndex = 21;
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.TabStop = true;
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.Text = "Obv groeiplaats && prioriteit";
            this.uxObvStandplaatsgeschiktheidEnPrioriteitRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxObvProductiviteitEnPrioriteitRadioButton
            // 
            this.uxObvProductiviteitEnPrioriteitRadioButton.AutoSize = true;
            this.uxObvProductiviteitEnPrioriteitRadioButton.Location = new System.Drawing.Point(0, 21);
            this.uxObvProductiviteitEnPrioriteitRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxObvProductiviteitEnPrioriteitRadioButton.Name = "uxObvProductiviteitEnPrioriteitRadioButton";
            this.uxObvProductiviteitEnPrioriteitRadioButton.Size = new System.Drawing.Size(156, 17);
            this.uxObvProductiviteitEnPrioriteitRadioButton.TabIndex = 20;
            this.uxObvProductiviteitEnPrioriteitRadioButton.Text = "Obv productiviteit && prioriteit";
            this.uxObvProductiviteitEnPrioriteitRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxVerjongingMeerdereSoortenDataGridView
            // 
            this.uxVerjongingMeerdereSoortenDataGridView.AllowUserToAddRows = false;
            this.uxVerjongingMeerdereSoortenDataGridView.AllowUserToDeleteRows = false;
            this.uxVerjongingMeerdereSoortenDataGridView.AllowUserToResizeRows = false;
            this.uxVerjongingMeerdereSoortenDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.uxVerjongingMeerdereSoortenDataGridView.CausesValidation = false;
            this.uxVerjongingMeerdereSoortenDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxVerjongingMeerdereSoortenDataGridView.Location = new System.Drawing.Point(291, 0);
            this.uxVerjongingMeerdereSoortenDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingMeerdereSoortenDataGridView.MultiSelect = false;
            this.uxVerjongingMeerdereSoortenDataGridView.Name = "uxVerjongingMeerdereSoortenDataGridView";
            this.uxVerjongingMeerdereSoortenDataGridView.RowHeadersVisible = false;
            this.uxVerjongingMeerdereSoortenDataGridView.RowTemplate.Height = 24;
            this.uxVerjongingMeerdereSoortenDataGridView.Size = new System.Drawing.Size(390, 154);
            this.uxVerjongingMeerdereSoortenDataGridView.TabIndex = 19;
            this.uxVerjongingMeerdereSoortenDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxVerjongingMeerdereSoortenDataGridView_CellValueChanged);
            this.uxVerjongingMeerdereSoortenDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.uxVerjongingMeerdereSoortenDataGridView_DataError);
            // 
            // uxVerjonging1AndereSoortComboBox
            // 
            this.uxVerjonging1AndereSoortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxVerjonging1AndereSoortComboBox.FormattingEnabled = true;
            this.uxVerjonging1AndereSoortComboBox.Items.AddRange(new object[] {
            "Abies spp",
            "Acer spp",
            "Amerikaanse eik",
            "Berk",
            "Beuk",
            "Corsikaanse den",
            "Douglas",
            "Es",
            "Europese lork",
            "Fijnspar",
            "Grove den",
            "Japanse lork",
            "Oostenrijkse den",
            "Picea spp",
            "Populier ‘robusta’",
            "Populier spp",
            "Tsuga heterophylla",
            "Ulmus spp",
            "Wilg",
            "Wintereik",
            "Zomereik",
            "Zwarte els"});
            this.uxVerjonging1AndereSoortComboBox.Location = new System.Drawing.Point(112, 46);
            this.uxVerjonging1AndereSoortComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjonging1AndereSoortComboBox.Name = "uxVerjonging1AndereSoortComboBox";
            this.uxVerjonging1AndereSoortComboBox.Size = new System.Drawing.Size(205, 21);
            this.uxVerjonging1AndereSoortComboBox.Sorted = true;
            this.uxVerjonging1AndereSoortComboBox.TabIndex = 25;
            // 
            // uxVerjongingMeerdereSoortenRadioButton
            // 
            this.uxVerjongingMeerdereSoortenRadioButton.AutoSize = true;
            this.uxVerjongingMeerdereSoortenRadioButton.Location = new System.Drawing.Point(7, 71);
            this.uxVerjongingMeerdereSoortenRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingMeerdereSoortenRadioButton.Name = "uxVerjongingMeerdereSoortenRadioButton";
            this.uxVerjongingMeerdereSoortenRadioButton.Size = new System.Drawing.Size(111, 17);
            this.uxVerjongingMeerdereSoortenRadioButton.TabIndex = 24;
            this.uxVerjongingMeerdereSoortenRadioButton.Text = "Meerdere soorten:";
            this.uxVerjongingMeerdereSoortenRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxVerjonging1SoortRadioButton
            // 
            this.uxVerjonging1SoortRadioButton.AutoSize = true;
            this.uxVerjonging1SoortRadioButton.Checked = true;
            this.uxVerjonging1SoortRadioButton.Location = new System.Drawing.Point(7, 46);
            this.uxVerjonging1SoortRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjonging1SoortRadioButton.Name = "uxVerjonging1SoortRadioButton";
            this.uxVerjonging1SoortRadioButton.Size = new System.Drawing.Size(73, 17);
            this.uxVerjonging1SoortRadioButton.TabIndex = 23;
            this.uxVerjonging1SoortRadioButton.TabStop = true;
            this.uxVerjonging1SoortRadioButton.Text = "Eén soort:";
            this.uxVerjonging1SoortRadioButton.UseVisualStyleBackColor = true;
            this.uxVerjonging1SoortRadioButton.CheckedChanged += new System.EventHandler(this.uxVerjonging1SoortRadioButton_CheckedChanged);
            // 
            // uxVerjongingStandStillCheckBox
            // 
            this.uxVerjongingStandStillCheckBox.AutoSize = true;
            this.uxVerjongingStandStillCheckBox.Location = new System.Drawing.Point(228, 22);
            this.uxVerjongingStandStillCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingStandStillCheckBox.Name = "uxVerjongingStandStillCheckBox";
            this.uxVerjongingStandStillCheckBox.Size = new System.Drawing.Size(111, 17);
            this.uxVerjongingStandStillCheckBox.TabIndex = 20;
            this.uxVerjongingStandStillCheckBox.Text = "Stand-still principe";
            this.uxVerjongingStandStillCheckBox.UseVisualStyleBackColor = true;
            this.uxVerjongingStandStillCheckBox.Click += new System.EventHandler(this.uxVerjongingUitsluitenExotenCheckBox_Click);
            // 
            // uxVerjongingUitsluitenExotenCheckBox
            // 
            this.uxVerjongingUitsluitenExotenCheckBox.AutoSize = true;
            this.uxVerjongingUitsluitenExotenCheckBox.Location = new System.Drawing.Point(7, 22);
            this.uxVerjongingUitsluitenExotenCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingUitsluitenExotenCheckBox.Name = "uxVerjongingUitsluitenExotenCheckBox";
            this.uxVerjongingUitsluitenExotenCheckBox.Size = new System.Drawing.Size(125, 17);
            this.uxVerjongingUitsluitenExotenCheckBox.TabIndex = 19;
            this.uxVerjongingUitsluitenExotenCheckBox.Text = "Uitsluiten van exoten";
            this.uxVerjongingUitsluitenExotenCheckBox.UseVisualStyleBackColor = true;
            this.uxVerjongingUitsluitenExotenCheckBox.Click += new System.EventHandler(this.uxVerjongingUitsluitenExotenCheckBox_Click);
            // 
            // uxVerjongingStandaardRadioButton
            // 
            this.uxVerjongingStandaardRadioButton.AutoSize = true;
            this.uxVerjongingStandaardRadioButton.Checked = true;
            this.uxVerjongingStandaardRadioButton.Location = new System.Drawing.Point(8, 23);
            this.uxVerjongingStandaardRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxVerjongingStandaardRadioButton.Name = "uxVerjongingStandaardRadioButton";
            this.uxVerjongingStandaardRadioButton.Size = new System.Drawing.Size(175, 17);
            this.uxVerjongingStandaardRadioButton.TabIndex = 8;
            this.uxVerjongingStandaardRadioButton.TabStop = true;
            this.uxVerjongingStandaardRadioButton.Text = "Zelfde soort als huidige opstand";
            this.uxVerjongingStandaardRadioButton.UseVisualStyleBackColor = true;
            this.uxVerjongingStandaardRadioButton.CheckedChanged += new System.EventHandler(this.uxVerjongingStandaardRadioButton_CheckedChanged);
            // 
            // uxHistorischActueelBeheerGroupBox
            // 
            this.uxHistorischActueelBeheerGroupBox.Controls.Add(this.uxHistorischActueelBeheerListViewButton);
            this.uxHistorischActueelBeheerGroupBox.Controls.Add(this.uxHistorischActueelBeheerClearSelectionButton);
            this.uxHistorischActueelBeheerGroupBox.Controls.Add(this.uxHistorischActueelBeheerWaardenTableLayoutPanel);
            this.uxHistorischActueelBeheerGroupBox.Controls.Add(this.uxHistorischActueelBeheerAangepastRadioButton);
            this.uxHistorischActueelBeheerGroupBox.Controls.Add(this.uxHistorischActueelBeheerStandaardRadioButton);
            this.uxHistorischActueelBeheerGroupBox.Location = new System.Drawing.Point(11, -2);
            this.uxHistorischActueelBeheerGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxHistorischActueelBeheerGroupBox.Name = "uxHistorischActueelBeheerGroupBox";
            this.uxHistorischActueelBeheerGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxHistorischActueelBeheerGroupBox.Size = new System.Drawing.Size(512, 181);
            this.uxHistorischActueelBeheerGroupBox.TabIndex = 35;
            this.uxHistorischActueelBeheerGroupBox.TabStop = false;
            this.uxHistorischActueelBeheerGroupBox.Text = "Beheertype van de huidige opstand";
            // 
            // uxHistorischActueelBeheerListViewButton
            // 
            this.uxHistorischActueelBeheerListViewButton.Image = global::Sim4Tree.Properties.Resources.list_view;
            this.uxHistorischActueelBeheerListViewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxHistorischActueelBeheerListViewButton.Location = new System.Drawing.Point(420, 46);
            this.uxHistorischActueelBeheerListViewButton.Name = "uxHistorischActueelBeheerListViewButton";
            this.uxHistorischActueelBeheerListViewButton.Size = new System.Drawing.Size(24, 23);
            this.uxHistorischActueelBeheerListViewButton.TabIndex = 48;
            this.uxHistorischActueelBeheerListViewButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxHistorischActueelBeheerListViewButton.UseVisualStyleBackColor = true;
            this.uxHistorischActueelBeheerListViewButton.Click += new System.EventHandler(this.uxHistorischActueelBeheerListViewButton_Click);
            // 
            // uxHistorischActueelBeheerClearSelectionButton
            // 
            this.uxHistorischActueelBeheerClearSelectionButton.Image = global::Sim4Tree.Properties.Resources.Edit_UndoHS;
            this.uxHistorischActueelBeheerClearSelectionButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxHistorischActueelBeheerClearSelectionButton.Location = new System.Drawing.Point(444, 46);
            this.uxHistorischActueelBeheerClearSelectionButton.Name = "uxHistorischActueelBeheerClearSelectionButton";
            this.uxHistorischActueelBeheerClearSelectionButton.Size = new System.Drawing.Size(24, 23);
            this.uxHistorischActueelBeheerClearSelectionButton.TabIndex = 46;
            this.uxHistorischActueelBeheerClearSelectionButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxHistorischActueelBeheerClearSelectionButton.UseVisualStyleBackColor = true;
            this.uxHistorischActueelBeheerClearSelectionButton.Click += new System.EventHandler(this.uxHistorischActueelBeheerClearSelectionButton_Click);
            // 
            // uxHistorischActueelBeheerWaardenTableLayoutPanel
            // 
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.AutoScroll = true;
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.ColumnCount = 2;
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 289F));
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.Location = new System.Drawing.Point(25, 71);
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.Name = "uxHistorischActueelBeheerWaardenTableLayoutPanel";
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 28, 0);
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.RowCount = 1;
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.Size = new System.Drawing.Size(471, 106);
            this.uxHistorischActueelBeheerWaardenTableLayoutPanel.TabIndex = 40;
            // 
            // uxHistorischActueelBeheerAangepastRadioButton
            // 
            this.uxHistorischActueelBeheerAangepastRadioButton.AutoSize = true;
            this.uxHistorischActueelBeheerAangepastRadioButton.Location = new System.Drawing.Point(11, 46);
            this.uxHistorischActueelBeheerAangepastRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxHistorischActueelBeheerAangepastRadioButton.Name = "uxHistorischActueelBeheerAangepastRadioButton";
            this.uxHistorischActueelBeheerAangepastRadioButton.Size = new System.Drawing.Size(79, 17);
            this.uxHistorischActueelBeheerAangepastRadioButton.TabIndex = 39;
            this.uxHistorischActueelBeheerAangepastRadioButton.Text = "Aangepast:";
            this.uxHistorischActueelBeheerAangepastRadioButton.UseVisualStyleBackColor = true;
            this.uxHistorischActueelBeheerAangepastRadioButton.CheckedChanged += new System.EventHandler(this.uxHistorischActueelBeheerAangepastRadioButton_CheckedChanged);
            // 
            // uxHistorischActueelBeheerStandaardRadioButton
            // 
            this.uxHistorischActueelBeheerStandaardRadioButton.AutoSize = true;
            this.uxHistorischActueelBeheerStandaardRadioButton.Checked = true;
            this.uxHistorischActueelBeheerStandaardRadioButton.Location = new System.Drawing.Point(11, 23);
            this.uxHistorischActueelBeheerStandaardRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxHistorischActueelBeheerStandaardRadioButton.Name = "uxHistorischActueelBeheerStandaardRadioButton";
            this.uxHistorischActueelBeheerStandaardRadioButton.Size = new System.Drawing.Size(77, 17);
            this.uxHistorischActueelBeheerStandaardRadioButton.TabIndex = 16;
            this.uxHistorischActueelBeheerStandaardRadioButton.TabStop = true;
            this.uxHistorischActueelBeheerStandaardRadioButton.Text = "Standaard:";
            this.uxHistorischActueelBeheerStandaardRadioButton.UseVisualStyleBackColor = true;
            this.uxHistorischActueelBeheerStandaardRadioButton.CheckedChanged += new System.EventHandler(this.uxHistorischActueelBeheerStandaardRadioButton_CheckedChanged);
            // 
            // uxTijdstipKappenGroupBox
            // 
            this.uxTijdstipKappenGroupBox.Controls.Add(this.uxTijdstipKappenVersneldeOmvormingPanel);
            this.uxTijdstipKappenGroupBox.Controls.Add(this.uxDoeldiameterToonGrafiekButton);
            this.uxTijdstipKappenGroupBox.Controls.Add(this.label14);
            this.uxTijdstipKappenGroupBox.Controls.Add(this.label2);
            this.uxTijdstipKappenGroupBox.Controls.Add(this.uxTijdstipKappenDoeldiameterComboBox);
            this.uxTijdstipKappenGroupBox.Controls.Add(this.uxTijdstipKappenAangepasteBedrijfstijdComboBox);
            this.uxTijdstipKappenGroupBox.Controls.Add(this.uxTijdstipKappenDoeldiameterRadioButton);
            this.uxTijdstipKappenGroupBox.Controls.Add(this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton);
            this.uxTijdstipKappenGroupBox.Controls.Add(this.uxTijdstipKappenStandaardBedrijfstijdRadioButton);
            this.uxTijdstipKappenGroupBox.Controls.Add(this.uxTijdstipKappenVersneldeOmvormingRadioButton);
            this.uxTijdstipKappenGroupBox.Location = new System.Drawing.Point(11, 185);
            this.uxTijdstipKappenGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenGroupBox.Name = "uxTijdstipKappenGroupBox";
            this.uxTijdstipKappenGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenGroupBox.Size = new System.Drawing.Size(512, 233);
            this.uxTijdstipKappenGroupBox.TabIndex = 33;
            this.uxTijdstipKappenGroupBox.TabStop = false;
            this.uxTijdstipKappenGroupBox.Text = "Tijdstip eindkap";
            // 
            // uxTijdstipKappenVersneldeOmvormingPanel
            // 
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.label18);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.label16);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.label13);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.label5);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.label4);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.label19);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Controls.Add(this.label1);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Enabled = false;
            this.uxTijdstipKappenVersneldeOmvormingPanel.Location = new System.Drawing.Point(25, 122);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenVersneldeOmvormingPanel.Name = "uxTijdstipKappenVersneldeOmvormingPanel";
            this.uxTijdstipKappenVersneldeOmvormingPanel.Size = new System.Drawing.Size(482, 104);
            this.uxTijdstipKappenVersneldeOmvormingPanel.TabIndex = 49;
            // 
            // uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox
            // 
            this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Location = new System.Drawing.Point(396, 80);
            this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Name = "uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox";
            this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.Size = new System.Drawing.Size(59, 20);
            this.uxTijdstipKappenVersneldeOmvormingMaxOppervlakteTextBox.TabIndex = 49;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(37, 50);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 13);
            this.label18.TabIndex = 47;
            this.label18.Text = "van:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(241, 50);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 13);
            this.label16.TabIndex = 37;
            this.label16.Text = "jaar";
            // 
            // uxTijdstipKappenVersneldeOmvormingJaartalComboBox
            // 
            this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox.FormattingEnabled = true;
            this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox.Location = new System.Drawing.Point(368, 0);
            this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox.Name = "uxTijdstipKappenVersneldeOmvormingJaartalComboBox";
            this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox.Size = new System.Drawing.Size(87, 21);
            this.uxTijdstipKappenVersneldeOmvormingJaartalComboBox.TabIndex = 14;
            // 
            // uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox
            // 
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.FormattingEnabled = true;
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.Location = new System.Drawing.Point(170, 50);
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.Name = "uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox";
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.Size = new System.Drawing.Size(61, 21);
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange2ComboBox.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(140, 50);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 20;
            this.label13.Text = "en:";
            // 
            // uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox
            // 
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.FormattingEnabled = true;
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.Location = new System.Drawing.Point(75, 50);
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.Name = "uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox";
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.Size = new System.Drawing.Size(61, 21);
            this.uxTijdstipKappenVersneldeOmvormingLeeftijdsrange1ComboBox.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 28);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(317, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Leeftijdsrange waarin bestanden niet mogen worden omgevormd: ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(258, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Jaartal waarin versnelde omvorming mag aanvangen:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 80);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(283, 13);
            this.label19.TabIndex = 48;
            this.label19.Text = "Maximale jaarlijkse oppervlakte voor versnelde omvorming:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(456, 80);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "ha";
            // 
            // uxDoeldiameterToonGrafiekButton
            // 
            this.uxDoeldiameterToonGrafiekButton.Image = global::Sim4Tree.Properties.Resources.line_chart1;
            this.uxDoeldiameterToonGrafiekButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxDoeldiameterToonGrafiekButton.Location = new System.Drawing.Point(355, 69);
            this.uxDoeldiameterToonGrafiekButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxDoeldiameterToonGrafiekButton.Name = "uxDoeldiameterToonGrafiekButton";
            this.uxDoeldiameterToonGrafiekButton.Size = new System.Drawing.Size(125, 30);
            this.uxDoeldiameterToonGrafiekButton.TabIndex = 46;
            this.uxDoeldiameterToonGrafiekButton.Text = "Toon grafiek";
            this.uxDoeldiameterToonGrafiekButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxDoeldiameterToonGrafiekButton.UseVisualStyleBackColor = true;
            this.uxDoeldiameterToonGrafiekButton.Click += new System.EventHandler(this.uxDoeldiameterToonGrafiekButton_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(301, 77);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "cm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(301, 51);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "jaar";
            // 
            // uxTijdstipKappenDoeldiameterComboBox
            // 
            this.uxTijdstipKappenDoeldiameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTijdstipKappenDoeldiameterComboBox.Enabled = false;
            this.uxTijdstipKappenDoeldiameterComboBox.FormattingEnabled = true;
            this.uxTijdstipKappenDoeldiameterComboBox.Location = new System.Drawing.Point(205, 74);
            this.uxTijdstipKappenDoeldiameterComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenDoeldiameterComboBox.Name = "uxTijdstipKappenDoeldiameterComboBox";
            this.uxTijdstipKappenDoeldiameterComboBox.Size = new System.Drawing.Size(87, 21);
            this.uxTijdstipKappenDoeldiameterComboBox.TabIndex = 42;
            // 
            // uxTijdstipKappenAangepasteBedrijfstijdComboBox
            // 
            this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.Enabled = false;
            this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.FormattingEnabled = true;
            this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.Location = new System.Drawing.Point(205, 48);
            this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.Name = "uxTijdstipKappenAangepasteBedrijfstijdComboBox";
            this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.Size = new System.Drawing.Size(87, 21);
            this.uxTijdstipKappenAangepasteBedrijfstijdComboBox.TabIndex = 41;
            // 
            // uxTijdstipKappenDoeldiameterRadioButton
            // 
            this.uxTijdstipKappenDoeldiameterRadioButton.AutoSize = true;
            this.uxTijdstipKappenDoeldiameterRadioButton.Location = new System.Drawing.Point(11, 74);
            this.uxTijdstipKappenDoeldiameterRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenDoeldiameterRadioButton.Name = "uxTijdstipKappenDoeldiameterRadioButton";
            this.uxTijdstipKappenDoeldiameterRadioButton.Size = new System.Drawing.Size(149, 17);
            this.uxTijdstipKappenDoeldiameterRadioButton.TabIndex = 40;
            this.uxTijdstipKappenDoeldiameterRadioButton.Text = "Bij bepaalde doeldiameter:";
            this.uxTijdstipKappenDoeldiameterRadioButton.UseVisualStyleBackColor = true;
            this.uxTijdstipKappenDoeldiameterRadioButton.CheckedChanged += new System.EventHandler(this.uxTijdstipKappenStandaardBedrijfstijdRadioButton_CheckedChanged);
            // 
            // uxTijdstipKappenAangepasteBedrijfstijdRadioButton
            // 
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.AutoSize = true;
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.Location = new System.Drawing.Point(11, 48);
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.Name = "uxTijdstipKappenAangepasteBedrijfstijdRadioButton";
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.Size = new System.Drawing.Size(134, 17);
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.TabIndex = 39;
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.Text = "Aangepaste bedrijfstijd:";
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.UseVisualStyleBackColor = true;
            this.uxTijdstipKappenAangepasteBedrijfstijdRadioButton.CheckedChanged += new System.EventHandler(this.uxTijdstipKappenStandaardBedrijfstijdRadioButton_CheckedChanged);
            // 
            // uxTijdstipKappenStandaardBedrijfstijdRadioButton
            // 
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.AutoSize = true;
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.Checked = true;
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.Location = new System.Drawing.Point(12, 23);
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.Name = "uxTijdstipKappenStandaardBedrijfstijdRadioButton";
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.Size = new System.Drawing.Size(245, 17);
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.TabIndex = 16;
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.TabStop = true;
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.Text = "Volgens standaard bedrijfstijd (voor ... = ... jaar)";
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.UseVisualStyleBackColor = true;
            this.uxTijdstipKappenStandaardBedrijfstijdRadioButton.CheckedChanged += new System.EventHandler(this.uxTijdstipKappenStandaardBedrijfstijdRadioButton_CheckedChanged);
            // 
            // uxTijdstipKappenVersneldeOmvormingRadioButton
            // 
            this.uxTijdstipKappenVersneldeOmvormingRadioButton.AutoSize = true;
            this.uxTijdstipKappenVersneldeOmvormingRadioButton.Location = new System.Drawing.Point(11, 100);
            this.uxTijdstipKappenVersneldeOmvormingRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxTijdstipKappenVersneldeOmvormingRadioButton.Name = "uxTijdstipKappenVersneldeOmvormingRadioButton";
            this.uxTijdstipKappenVersneldeOmvormingRadioButton.Size = new System.Drawing.Size(129, 17);
            this.uxTijdstipKappenVersneldeOmvormingRadioButton.TabIndex = 9;
            this.uxTijdstipKappenVersneldeOmvormingRadioButton.Text = "Versnelde omvorming:";
            this.uxTijdstipKappenVersneldeOmvormingRadioButton.UseVisualStyleBackColor = true;
            this.uxTijdstipKappenVersneldeOmvormingRadioButton.CheckedChanged += new System.EventHandler(this.uxTijdstipKappenStandaardBedrijfstijdRadioButton_CheckedChanged);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCancelButton.Image")));
            this.uxCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxCancelButton.Location = new System.Drawing.Point(159, 688);
            this.uxCancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(109, 30);
            this.uxCancelButton.TabIndex = 4;
            this.uxCancelButton.Text = "Annuleren";
            this.uxCancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxCancelButton.UseVisualStyleBackColor = true;
            // 
            // uxOKButton
            // 
            this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOKButton.Image = ((System.Drawing.Image)(resources.GetObject("uxOKButton.Image")));
            this.uxOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxOKButton.Location = new System.Drawing.Point(15, 688);
            this.uxOKButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Size = new System.Drawing.Size(109, 30);
            this.uxOKButton.TabIndex = 3;
            this.uxOKButton.Text = "OK";
            this.uxOKButton.UseVisualStyleBackColor = true;
            this.uxOKButton.Click += new System.EventHandler(this.uxOKButton_Click);
            // 
            // uxInfoToolTip
            // 
            this.uxInfoToolTip.AutoPopDelay = 5000;
            this.uxInfoToolTip.InitialDelay = 100;
            this.uxInfoToolTip.ReshowDelay = 50;
            // 
            // uxHelpButton
            // 
            this.uxHelpButton.Image = global::Sim4Tree.Properties.Resources.Help;
            this.uxHelpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxHelpButton.Location = new System.Drawing.Point(1227, 688);
            this.uxHelpButton.Margin = new System.Windows.Forms.Padding(4);
            this.uxHelpButton.Name = "uxHelpButton";
            this.uxHelpButton.Size = new System.Drawing.Size(109, 30);
            this.uxHelpButton.TabIndex = 31;
            this.uxHelpButton.Text = "Handleiding";
            this.uxHelpButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxHelpButton.UseVisualStyleBackColor = true;
            this.uxHelpButton.Click += new System.EventHandler(this.uxHelpButton_Click);
            // 
            // frmBosBeheer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new System.Drawing.Size(1343, 719);
            this.ControlBox = false;
            this.Controls.Add(this.uxHelpButton);
            this.Controls.Add(this.uxPixelselectieGroupBox);
            this.Controls.Add(this.uxCancelButton);
            this.Controls.Add(this.uxOKButton);
            this.Controls.Add(this.uxKapregimeVerjongingPanel);
            this.Controls.Add(this.uxBeheerToekomstPanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmBosBeheer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Beheer";
            this.uxPixelselectieGroupBox.ResumeLayout(false);
            this.uxPixelselectieGroupBox.PerformLayout();
            this.uxSubregioGroupBox.ResumeLayout(false);
            this.uxSubregioGroupBox.PerformLayout();
            this.uxStatuutGroupBox.ResumeLayout(false);
            this.uxGekozenGroupBox.ResumeLayout(false);
            this.uxGekozenGroupBox.PerformLayout();
            this.uxBeheerToekomstGroupBox.ResumeLayout(false);
            this.uxBeheerToekomstGroupBox.PerformLayout();
            this.uxToekomstigBeheerBedrijfstijdGroupBox.ResumeLayout(false);
            this.uxToekomstigBeheerBedrijfstijdGroupBox.PerformLayout();
            this.uxBeheerToekomstPanel.ResumeLayout(false);
            this.uxKapregimeVerjongingPanel.ResumeLayout(false);
            this.uxVerjongingGroupBox.ResumeLayout(false);
            this.uxVerjongingGroupBox.PerformLayout();
            this.uxBebossingPanel.ResumeLayout(false);
            this.uxBebossingPanel.PerformLayout();
            this.uxVerjongingAangepastPanel.ResumeLayout(false);
            this.uxVerjongingAangepastPanel.PerformLayout();
            this.uxVerjongingAnderLandgebruikGroupBox.ResumeLayout(false);
            this.uxVerjongingAnderLandgebruikGroupBox.PerformLayout();
            this.uxVerjongingHooghoutGroupBox.ResumeLayout(false);
            this.uxVerjongingHooghoutGroupBox.PerformLayout();
            this.uxVerjongingMeerdereSoortenPanel.ResumeLayout(false);
            this.uxVerjongingMeerdereSoortenPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxVerjongingMeerdereSoortenDataGridView)).EndInit();
            this.uxHistorischActueelBeheerGroupBox.ResumeLayout(false);
            this.uxHistorischActueelBeheerGroupBox.PerformLayout();
            this.uxTijdstipKappenGroupBox.ResumeLayout(false);
            this.uxTijdstipKappenGroupBox.PerformLayout();
            this.uxTijdstipKappenVersneldeOmvormingPanel.ResumeLayout(false);
            this.uxTijdstipKappenVersneldeOmvormingPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
